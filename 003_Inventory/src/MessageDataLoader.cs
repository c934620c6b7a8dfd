/*
 * Holds message text sheets keyed by sheet name and looks up messages by id, passing the shared
 * Empty sheet and Empty message as fallbacks. MessageDataSheet turns the raw sheet array into a
 * dictionary of MessageData. The loader subscribes once to MainSystem's OnBeforeLoadLevel and
 * starts its DoLoad coroutine on the first level load.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using SolteRex;
using Aiming.IteratorTasks;
using UnityEngine;

public sealed class MessageData
{
    const string _emptyString = "該当するメッセージがありません。";

    /// <summary>
    /// Shared fallback message whose id is 0 and whose value is the fixed not-found text.
    /// </summary>
    public static MessageData Empty = new MessageData(new t_MessageDataOne { m_id = new MessageDataId(0u), m_value = _emptyString });

    public MessageData(t_MessageDataOne m)
    {
        this.Id = m.m_id;
        this.Value = m.m_value;
    }

    public MessageDataId Id { get; private set; }
    public string Value { get; private set; }
}

public sealed class MessageDataSheet
{
    public static MessageDataSheet Empty = new MessageDataSheet(new t_MessageDataSheet { m_aContents = new t_MessageDataOne[] { } });

    Dictionary<MessageDataId, MessageData> table;

    public MessageDataSheet(t_MessageDataSheet sheet)
    {
        // ToDictionary throws ArgumentException if two entries share an m_id.
        this.table = sheet.m_aContents.ToDictionary(x => x.m_id, x => new MessageData(x));
    }

    public MessageData FindContent(MessageDataId id)
    {
        return this.table.GetOr(id, MessageData.Empty);
    }

    public string GetString(MessageDataId id)
    {
        // Same fallback as FindContent, but only the text is returned.
        return this.table.GetOr(id, MessageData.Empty).Value;
    }

    public bool Contains(MessageDataId id)
    {
        return this.table.ContainsKey(id);
    }
}



/**
* メッセージデータをアセットバンドルから読み、保持する。
*/
[RequireComponent(typeof(AssetBundleLoader))]
public sealed partial class MessageDataLoader : Loader
{
    public override bool Loading { get { return this.loading; } }

    public static MessageDataLoader Instance { get; private set; }

    // テーブル //
    // 配列からのルックアップ監査を削減するためにDictionaryを使用
    Dictionary<MessageDataSheetName, MessageDataSheet> table = new Dictionary<MessageDataSheetName, MessageDataSheet>();

    bool loading;

    public MessageDataSheet FindSheet(MessageDataSheetName type)
    {
        // The callback logs a warning that names the sheet that could not be found.
        return this.table.GetOrDefault(type, () =>
        {
            Debug.LogWarning("can't find MessageDataSheet:" + type);
        });
    }

    public MessageData FindContent(MessageDataSheetName type, MessageDataId id)
    {
        return this.table
            .GetOr(type, MessageDataSheet.Empty,
                  () =>
                  {
                      // Zero and Invalid ids log nothing, so lookups with a placeholder id stay
                      // quiet even when the sheet is absent.
                      if (id.Value != MulId.Zero.Value && id.Value != MulId.Invalid.Value)
                      {
                          Debug.LogWarning(string.Format("can't find MessageData:type:{0} id:{1}", type, id));
                      }
                  })
            .FindContent(id);
    }

    public string GetString(MessageDataSheetName type, MessageDataId id)
    {
        return this.table
            .GetOr(type, MessageDataSheet.Empty,
                  () =>
                  {
                      if (id.Value != MulId.Zero.Value && id.Value != MulId.Invalid.Value)
                      {
                          Debug.LogWarning(string.Format("can't find MessageString:type:{0} id:{1}", type, id));
                      }
                  }
                  )
            .GetString(id);
    }

    public string GetString(Tuple<MessageDataSheetName, MessageDataId> info)
    {
        return GetString(info.Item1, info.Item2);
    }

    public bool Contains(MessageDataSheetName type)
    {
        return this.table.ContainsKey(type);
    }

    public bool Contains(MessageDataSheetName type, MessageDataId id)
    {
        // The empty callback keeps this existence check from logging.
        return this.table.GetOr(type, MessageDataSheet.Empty, () => { }).Contains(id);
    }

    void Awake()
    {
        if (Instance != null)
        {
            throw new DuplicatedSingletonInstanceException();
        }

        Instance = this;
    }

    void OnDestroy()
    {
        Debug.Log("destroy msgdata");
        // Clearing only when this is the registered instance keeps a rejected duplicate from
        // wiping out the live one when the duplicate is destroyed.
        if (Instance == this)
        {
            Instance = null;
        }
    }

    void Start()
    {
        MainSystem.Instance.OnBeforeLoadLevel += StartLoad;
    }

    void StartLoad(string a)
    {
        // Unsubscribing first means the load starts only on the first OnBeforeLoadLevel; the level
        // name argument is not used.
        MainSystem.Instance.OnBeforeLoadLevel -= StartLoad;
        this.StartCoroutine(this.DoLoad());
    }

    static MulId getCurrentLocaleMessageAssetBundleId()
    {
        // Every language resolves to the Japanese message bundle, and languages other than
        // Japanese also log a warning.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Japanese:
                return new MulId(AssetBundleId.MessageDataJP);
            default:
                Debug.LogWarning(string.Format("Current locale {0} is not implemented. Using JP.", Application.systemLanguage));
                return new MulId(AssetBundleId.MessageDataJP);
        }
    }

}
