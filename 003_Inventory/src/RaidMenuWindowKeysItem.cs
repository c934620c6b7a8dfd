/*
 * Drives one row of the raid keys list. SetUIs fills in the key's name and icon from its data.
 * Clicking the use button hides the new icon, reports the click through OnClickUseKey and opens a
 * confirmation dialog. Confirming calls SendUseKey with the key id, and the dialog's temporary
 * anchor is destroyed once the dialog itself is destroyed.
 */
using UnityEngine;
using SolteRex;
using System;
using Aiming.IteratorTasks;

public class RaidMenuWindowKeysItem : MonoBehaviour
{
    [SerializeField]
    private UIIconSprite icon;
    [SerializeField]
    private UISysFontLabel nameLabel;
    [SerializeField]
    private UIImageLabelButton useButton;
    [SerializeField]
    private RaidKeyUseConfirmWindow confirmWindowPrefab;
    [SerializeField]
    private UISlicedSprite newIcon;

    private RaidKeyData keyData;

    /// <summary>
    /// Both callbacks default to empty lambdas so they can be invoked before RaidMenuWindowKeys
    /// assigns them.
    /// </summary>
    public System.Action<RaidKeyId> SendUseKey = id => { };
    public System.Action<RaidMenuWindowKeysItem> OnClickUseKey = item => { };

    public RaidMenuWindowKeys Parent { get; private set; }

    /// <summary>
    /// Usability lives only in the button's enabled state, and the setter writes only when the
    /// value changes.
    /// </summary>
    public bool EnabledToUse
    {
        get
        {
            return useButton.isEnabled;
        }

        set
        {
            if (value != useButton.isEnabled)
            {
                useButton.isEnabled = value;
            }
        }
    }

    public bool RecentlyGotItem
    {
        get
        {
            return newIcon.gameObject.activeSelf;
        }

        set
        {
            if (value != newIcon.gameObject.activeSelf)
            {
                newIcon.gameObject.SetActive(value);
            }
        }
    }

    void Awake()
    {
        UIClickListener.Get(useButton.gameObject).onClick =
        _ =>
        {
            RecentlyGotItem = false;

            OnClickUseKey(this);
            OpenWindow();
        };
    }

    public void SetUIs(RaidMenuWindowKeys parent, RaidKeyData keyData)
    {
        Parent = parent;
        this.keyData = keyData;

        nameLabel.Text = CommodityName.GetName(SolteRex.e_CommodityCategory.RaidKey, (uint)keyData.keyId, 1);

        icon.FallbackAtlas = IconDataLoader.Instance.GetAtlas(e_IconType.Item, new MulId(keyData.iconId.ToString()));
        icon.FallbackSpriteName = keyData.iconId.ToString();
        icon.SetIcon(e_IconType.Item, new MulId(keyData.iconId.ToString()));
    }

    void OpenWindow()
    {
        // A fresh anchor is made on each click under the RaidMenuWindow that owns the list, then
        // offset by -100 on z.
        GameObject anchor = NGUITools.AddChild(Parent.Parent.gameObject);
        anchor.name = "DialogAnchor";
        anchor.transform.localPosition += new Vector3(0, 0, -100);

        confirmWindowPrefab.InstantiateShowAsync(anchor, nameLabel.Text, keyData)
            .OnComplete(t =>
            {
                // The confirm handler is attached once the dialog finishes creating, and the chain
                // then waits for the dialog's destruction before removing the anchor.
                t.Result.onComfirmButtonClicked += () =>
                {
                    this.SendUseKey(keyData.keyId);
                };
            })
            .ContinueWithTask(w => TaskExtension.WaitDestroy(Task.Empty(), w))
            .OnComplete(t =>
            {
                UnityEngine.Object.Destroy((UnityEngine.Object)anchor);
            })
            .Start(new CoroutineRunner(this));
    }
}
