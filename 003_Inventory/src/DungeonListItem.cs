/*
 * Shows one dungeon group as a list row: its name, new-icon flag, a banner image downloaded from a
 * URL, a time-limit label, and in town a lobby count. Awake decides once whether the lobby counter
 * is used, and only in town does it look up the label that SetLobbyCount writes to. Setup copies
 * the group's data into the labels and starts the banner download coroutine, which passes the
 * downloaded texture to SetTexture when the request succeeds.
 */
using UnityEngine;
using System.Collections;
using SolteRex;

public class DungeonListItem : MonoBehaviour
{

    [SerializeField]
    GameObject newIcon;
    [SerializeField]
    UISysFontLabel dungeonNameLabel;
    [SerializeField]
    UISysFontLabel timeLimitLabel;
    [SerializeField]
    UISlicedSprite timeLimitSprite;
    [SerializeField]
    UISprite banner;
    [SerializeField]
    GameObject lobby;

    DungeonList.Group groupOne;

    UISysFontLabel lobbyCount;

    bool isActiveLobbyList;

    void Awake()
    {
        // Checked once per instance, so a row created outside town keeps its lobby hidden for its
        // whole life.
        isActiveLobbyList = MainScene.IsTown();
        if (isActiveLobbyList)
        {
            // The label is found by the child name "LobbyNum"; outside town lobbyCount stays
            // unassigned, so SetLobbyCount expects this branch to have run.
            lobbyCount = lobby.transform.FindChild("LobbyNum").GetComponent<UISysFontLabel>();
        }
        else
        {
            lobby.SetActive(false);
        }
    }

    public void Setup(DungeonList.Group _groupOne)
    {
        groupOne = _groupOne;
        dungeonNameLabel.Text = _groupOne.name;
        newIcon.GetComponent<UISprite>().enabled = groupOne.newIcon;
        // Only an exactly empty URL skips the download; on success the banner is replaced whenever
        // the coroutine finishes, after Setup has returned.
        if (string.Empty != groupOne.imageUrl)
        {
            StartCoroutine(GetTexture(groupOne.imageUrl));
        }

        // Returns schedule data, or null if the group has none; when it is null, the time-limit
        // label and sprite keep whatever state the prefab gave them.
        DungeonScheduleInfoSrcData scheduleInfo = AreaMapDataLoader.Instance.IsSittingDungeon(groupOne.groupId);
        if (scheduleInfo != null)
        {
            timeLimitLabel.Text = scheduleInfo.TimeLimitDisplay;
            // The clock sprite is shown only when the schedule supplies non-empty text.
            timeLimitSprite.enabled = timeLimitLabel.Text != string.Empty ? true : false;
        }
    }

    public void SetLobbyCount(uint Count)
    {
        if (Count > 999)
        {
            // Counts are capped for display, e.g. 999 shows "999" while 1000 or 1500 shows "999+".
            lobbyCount.Text = string.Format("{0}{1}", 999.ToString(), "+");
        }
        else
        {
            lobbyCount.Text = Count.ToString();
        }
    }

    IEnumerator GetTexture(string url)
    {
        using (var www = new WWW(url))
        {
            // Waits for the request to finish; the using block disposes the request on both exits,
            // including the yield break.
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError(www.error);
                // On failure the error is logged and the banner keeps its current texture.
                yield break;
            }
            SetTexture(www.texture);
        }
    }

    void SetTexture(Texture2D texture)
    {
        // The banner texture is fitted to a 396 by 128 area.
        banner.SetTextureAsBanner(texture, new Vector3(396f, 128f));
    }

    /// <summary>
    /// Allday and unknown values both return an empty string; only unknown values log an error.
    /// </summary>
    static string GetDayOfWeekToString(e_DayOfWeek dayOfWeek)
    {
        string str = string.Empty;
        switch (dayOfWeek)
        {
            case e_DayOfWeek.Allday:
                return str;
            case e_DayOfWeek.Monday:
                str = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.DayOfWeekLabel_Monday);
                break;
            case e_DayOfWeek.Tuesday:
                str = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.DayOfWeekLabel_Tuesday);
                break;
            case e_DayOfWeek.Wednesday:
                str = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.DayOfWeekLabel_Wednesday);
                break;
            case e_DayOfWeek.Thursday:
                str = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.DayOfWeekLabel_Thursday);
                break;
            case e_DayOfWeek.Friday:
                str = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.DayOfWeekLabel_Friday);
                break;
            case e_DayOfWeek.Saturday:
                str = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.DayOfWeekLabel_Saturday);
                break;
            case e_DayOfWeek.Sunday:
                str = DungeonMessageId.GetMessage(DungeonMessageId.MessageID.DayOfWeekLabel_Sunday);
                break;
            default:
                Debug.LogError("day of week is error");
                break;
        }
        return str;
    }
}
