/*
 * Lets the player type a room pass number and search for it, opening a room list on success. Typed
 * text is parsed and clamped into passNum, and a search is ignored while passNum is null.
 * Otherwise the screen is darkened and a request is sent, and the reply handler subscribed in
 * Awake either builds a DungeonRoomList and closes or shows an error. Close unsubscribes that
 * handler and destroys the window.
 */
using SolteRex;
using UnityEngine;

/// <summary>
/// パスワードの入力と検索
/// </summary>
public class InputPassnumberWindow : MonoBehaviour
{
    [SerializeField]
    GameObject closeButton;
    [SerializeField]
    GameObject searchButton;
    [SerializeField]
    UISysFontInput input;
    [SerializeField]
    GameObject dungeonRoomListPrefab;

    /// <summary>
    /// Allowed pass range plus an optional preset value.
    /// </summary>
    struct PASS
    {
        public uint min;
        public uint max;
        public uint? defaultNum;
        public PASS(uint _min, uint _max, uint? _defaultNum)
        {
            min = _min;
            max = _max;
            defaultNum = _defaultNum;
        }
    }

    PASS passRange = new PASS((uint)(0), (uint)(999), null);
    uint? passNum;
    DungeonList dungeonList;

    void Awake()
    {
        // The preset here is null, so a search does nothing until a valid number has been entered.
        passNum = passRange.defaultNum;
        // Closing also reacts to the Android back key, and only once.
        UIMixedEventListener.Get(closeButton.transform.FindChild("Sprite").gameObject).SetClickOrAndroidbackOnce((go) => Close());
        UIEventListener.Get(searchButton.transform.FindChild("Sprite").gameObject).onClick += OnClickSearchButton;
        CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomPassNumber += RecvPassNumber;
    }

    public void SetDungeonList(DungeonList _dungeonList)
    {
        this.dungeonList = _dungeonList;
    }

    /// <summary>
    /// 数値が確定した時に呼び出す
    /// </summary>
    /// <param name="inputStr">入力された数値</param>
    private void OnSubmitPassnumber(string inputStr)
    {
        uint num;
        if (uint.TryParse(inputStr, out num))
        {
            // For example, "1234" is clamped to 999 and shown as "999", while "7" is shown as
            // "007". Text that is empty, non-numeric or negative fails uint parsing and clears
            // both the value and the field.
            passNum = Utility.Clamp(num, passRange.min, passRange.max);
            input.text = string.Format("{0:000}", passNum);
        }
        else
        {
            passNum = null;
            input.text = string.Empty;
        }
    }

    /// <summary>
    /// 検索ボタン押下時
    /// </summary>
    /// <param name="go"></param>
    private void OnClickSearchButton(GameObject go)
    {
        if (passNum == null) return;
        MainScene.Instance.Darken.Push();
        CGmClCli.Instance.sendGmsvRequestDungeonRoomPassNumber(new GmsvRequestDungeonRoomPassNumber() { passnumber = new MatchingPassNumber((uint)passNum) });
    }

    /// <summary>
    /// ダンジョンルームのパスワードを受取
    /// </summary>
    /// <param name="param"></param>
    private void RecvPassNumber(GmsvReplyDungeonRoomPassNumber param)
    {
        switch (param.result)
        {
            case e_ReplyPassNumberDungeonRoom.SUCCESS:
                // The list is created under this window's parent, offset 300 toward the camera on
                // z. It receives the searched pass number, and then this window closes.
                var roomList = UnityExtensions.InstantiateAsChildOf(dungeonRoomListPrefab, gameObject.transform.parent);
                roomList.transform.localPosition = gameObject.transform.position + new Vector3(0f, 0f, -300f);
                var dungeonRoomList = roomList.GetComponent<DungeonRoomList>();
                dungeonRoomList.SetDungeonData((uint)passNum, param.roomInfo, dungeonList);
                Close();
                break;

            case e_ReplyPassNumberDungeonRoom.ERROR_NOT_ROOM:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.NoMatchPasswordError));
                break;

            case e_ReplyPassNumberDungeonRoom.ERROR_NOT_QUALIFIED_LIGHT_LUCK:
            case e_ReplyPassNumberDungeonRoom.ERROR_NOT_QUALIFIED_STATUS:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnqualifiedJoinError));
                break;

            case e_ReplyPassNumberDungeonRoom.ERROR_MEMBER_OBER:
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.FillRoomError));
                break;

            case e_ReplyPassNumberDungeonRoom.ERROR_UNKNOWN: // なんかよくわからない状態
                CreateBasicDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.UnknownError));
                break;
        }

        // The darkening pushed by the search is removed for every result.
        MainScene.Instance.Darken.Pop();
    }

    /// <summary>
    /// ダイアログ作成
    /// </summary>
    /// <param name="body"></param>
    private void CreateBasicDialog(string body)
    {
        // Unlike the room row's dialog, OK here only closes the dialog.
        var dialog = BasicDialog.Instantiate(400);
        dialog.Setup(
            DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionCaution),
            body,
            DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.ButtonOk),
            _ => { dialog.Close(); }
        );
    }

    private void Close()
    {
        CGmClCli.Instance.OnRecvGmsvReplyDungeonRoomPassNumber -= RecvPassNumber;
        Destroy(gameObject);
    }
}
