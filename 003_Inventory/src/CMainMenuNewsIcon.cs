/*
 * Shows a new-icon on the news button when the server's last news update is later than the one
 * saved on the device. Awake hides the icon, hooks the click and starts the request. The coroutine
 * fetches the update time as JSON, parses it and compares it with the saved value. A click saves
 * the fetched time, opens the headlines web window and hides the icon.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

using MiniJSON;

public class CMainMenuNewsIcon : MonoBehaviour
{
    [SerializeField]
    private WebWindow webWindowPrefab;
    [SerializeField]
    private UISlicedSprite newIcon;

    private readonly string headlinesUri = "HeadlinesURI";
    private readonly string headlineCaption = "HeadlinesTitleCaption";
    /// <summary>
    /// Holds the server's update time once fetched; until then it is the default DateTime.
    /// </summary>
    private DateTime lastReadedTime = new DateTime();
    private readonly string requestUrl = "CheckUnreadNews";
    private readonly string saveKeyName = "NewsUpdateTime";

    void Awake()
    {
        SetNewIcon(false);

        UIClickListener.Get(this.gameObject).onClick += p =>
        {
            var clock = MainSystem.Instance.ClockSynchronizer;
            var serverTime = clock.ServerClock;
            // Saving the fetched time marks the news as read, so the next check only shows the
            // icon for a later update.
            ClientSavedData.WriteString(saveKeyName, lastReadedTime.ToString());
            Debug.Log("open at " + serverTime);
            this.ShowWebView(BeginMessageDataLoader.Instance.GetMessage(this.headlineCaption), this.headlinesUri);
            this.SetNewIcon(false);
        };

        CheckNewsUpdate();
    }

    private void SetNewIcon(bool isDisplay)
    {
        this.newIcon.enabled = isDisplay;
    }

    private void ShowWebView(string viewtitle, string uriname)
    {
        URIResourceLoader resourceLoader = new URIResourceLoader();
        // uriname is a key that URIResourceLoader resolves to the address to open.
        string uri = resourceLoader.GetURI(uriname, null);
        OpenWebView(viewtitle, uri);
    }
    private void OpenWebView(string windowTitle, string uri)
    {
        Debug.Log(string.Format("open url : {0}", uri));
        var window = this.webWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
        window.Title = windowTitle;
        window.Uri = uri;
        window.transform.localPosition = new Vector3(0f, 0f, -300f);
    }

    private void CheckNewsUpdate()
    {
        var resourceLoader = new URIResourceLoader();
        var url = resourceLoader.GetURI(requestUrl, null);
        StartCoroutine(RequestLastUpdateTime(url));
    }

    private IEnumerator RequestLastUpdateTime(string url)
    {
        var lastUpdateTimeString = ClientSavedData.ReadString(saveKeyName);
        DateTime lastUpdateTime = new DateTime();
        // With nothing saved, the default DateTime is used, so any fetched time counts as newer.
        // DateTime.Parse throws on text it cannot read.
        if (lastUpdateTimeString != null)
        {
            lastUpdateTime = DateTime.Parse(lastUpdateTimeString);
        }

        using (WWW www = new WWW(url))
        {
            yield return www;
            // On a request error the icon stays hidden and nothing is saved.
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError(www.error);
                yield break;
            }

            var updatedAt = ParseJson(www.text);
            lastReadedTime = ParseTime(updatedAt);

            if (lastReadedTime > lastUpdateTime)
            {
                SetNewIcon(true);
            }
            else if (lastReadedTime < lastUpdateTime)
            {
                ClientSavedData.WriteString(saveKeyName, lastReadedTime.ToString());
            }
        }
    }

    private string ParseJson(string text)
    {
        var json = Json.Deserialize(text) as IDictionary;

        // The response must be a JSON object with an "updated_at" field.
        return json["updated_at"].ToString();
    }

    private DateTime ParseTime(string text)
    {
        DateTime dt = new DateTime();
        // The milliseconds and offset are matched as fixed literal text, so only that exact suffix
        // parses; any other text leaves dt as the default DateTime.
        if (DateTime.TryParseExact(
            text,
            "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.000+09:00'",
            DateTimeFormatInfo.InvariantInfo,
            DateTimeStyles.None,
            out dt))
        {
            dt.AddHours(9);
        }
        return dt;
    }
}
