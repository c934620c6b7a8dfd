/*
 * Fills one row of a guild list with a member's name, level, class label and icon, a relative
 * time, a message, and assent and reject buttons. Awake sets the two button captions from the GILD
 * message sheet and hooks each button's click to a private handler, which raises the matching
 * public event. Each event carries the UID stored by setMotionPlayer, and the assent and reject
 * events also carry the name label text. The setters are independent of each other, but
 * setMotionPlayer should run before any click, or the events carry the UID built from 0.
 */
using System;
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

/// <summary>
/// 賛同団員一行
/// </summary>
public class GuildMotionMessageOneUI : MonoBehaviour
{
    #region InspectorParam
    /// <summary>
    /// プレイヤーボタン
    /// </summary>
    [SerializeField]
    private GameObject motionPlayerButton = null;

    /// <summary>
    /// 賛同ボタン
    /// </summary>
    [SerializeField]
    private GameObject assentButton = null;

    /// <summary>
    /// 拒否ボタン
    /// </summary>
    [SerializeField]
    private GameObject rejectButton = null;

    /// <summary>
    /// レベルテキスト
    /// </summary>
    [SerializeField]
    private UISysFontLabel levelLabel = null;

    /// <summary>
    /// 職ラベル
    /// </summary>
    [SerializeField]
    private UISysFontLabel classLabel = null;

    /// <summary>
    /// 職アイコン
    /// </summary>
    [SerializeField]
    private ClassIcon classIcon = null;

    /// <summary>
    /// 賛同日
    /// </summary>
    [SerializeField]
    private UISysFontLabel motionDate = null;

    /// <summary>
    /// 賛同日ラベルs
    /// </summary>
    [SerializeField]
    private UISysFontLabel motionDateLabel = null;

    /// <summary>
    ///  メッセージ
    /// </summary>
    [SerializeField]
    private UISysFontLabel motionMessage = null;
    #endregion
    
    /// <summary>
    /// プレイヤーUID
    /// </summary>
    private CharacterUID motionPlayerUID = new CharacterUID(0ul);
    /// <summary>
    ///  メッセージIDs
    /// </summary>
    private static readonly Dictionary<message, MessageDataId> messageIds = new Dictionary<message, MessageDataId>()
    {
        { message.Level, new MessageDataId(1u, 4u, 1u) },
        { message.MotionDate, new MessageDataId(1u, 4u, 1013u) },
        { message.AssentButton, new MessageDataId(0u, 4u, 15u) },
        { message.RejectButton, new MessageDataId(0u, 4u, 16u) },
    };

    /// <summary>
    /// 賛同団員の情報ボタンのCallBack
    /// </summary>
    public event Action<CharacterUID> onMotionPlayerButton = delegate { };

    /// <summary>
    /// 賛同ボタンのCallBack
    /// </summary>
    public event Action<CharacterUID, string> onAssentButton = delegate { };

    /// <summary>
    /// 拒否ボタンのCallBack
    /// </summary>
    public event Action<CharacterUID, string> onRejectButton = delegate { };

    /// <summary>
    /// 初期化
    /// </summary>
    private void Awake()
    {
        // 安全チェック
        if (null == motionPlayerButton)
        {
            Debug.LogError("motionPlayerButton is null");
        }

        if (null == assentButton)
        {
            Debug.LogError("assentButton is null");
        }

        if (null == rejectButton)
        {
            Debug.LogError("rejectButton is null");
        }

        if (null == levelLabel)
        {
            Debug.LogError("levelLabel is null");
        }

        if (null == classLabel)
        {
            Debug.LogError("classLabel is null");
        }

        if (null == motionDate)
        {
            Debug.LogError("motionDate is null");
        }

        if (null == motionDateLabel)
        {
            Debug.LogError("motionDateLabel is null");
        }

        if (null == motionMessage)
        {
            Debug.LogError("motionMessage is null");
        }
        
        // 賛同ボタン
        {
            // Both captioned buttons need a child named "Label" that carries a UISysFontLabel, or
            // GetComponent returns null and the Text assignment throws.
            var label = assentButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
            label.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.AssentButton]);   //"賛同"

            // The lambda calls the private handler, so the UID is read when the click happens
            // rather than when Awake ran; a later setMotionPlayer call is therefore still
            // reflected.
            UIClickListener.Get(assentButton.gameObject).onClick += (_) =>
            {
                onAssentButton_();
            };
        }

        // 拒否ボタン
        {
            var label = rejectButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
            label.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.RejectButton]); //"拒否"

            UIClickListener.Get(rejectButton.gameObject).onClick += (_) =>
            {
                onRejectButton_();
            };
        }
        
        // 団員情報ボタン
        {
            // The player button gets no caption here; its label text is written by
            // setMotionPlayer.
            UIClickListener.Get(motionPlayerButton.gameObject).onClick += (_) =>
            {
                onMotionPlayerButton_();
            };
        }
    }

    /// <summary>
    /// プレイヤー情報の設定
    /// </summary>
    /// <param name="name">プレイヤー名</param>
    /// <param name="uid">プレイヤーUID</param>
    public void setMotionPlayer(string name, CharacterUID uid)
    {
        // This is the same "Label" child that the assent and reject handlers read back.
        var label = motionPlayerButton.FindChildAs<UISysFontLabel>("Label");


        // Names longer than 8 characters keep only their first 8, so "ABCDEFGHIJ" shows as
        // "ABCDEFGH"; a null name throws, because Length is read.
        label.Text = (name.Length > 8) ? name.Substring(0, 8) : name;
        // This UID is what all three public events pass to their subscribers.
        motionPlayerUID = uid;
    }

    /// <summary>
    /// プレイヤーのレベル情報の設定
    /// </summary>
    /// <param name="level">レベル</param>
    public void setMotionPlayerLevel(ushort level)
    {
        // The sheet string is the format and the level is argument {0}; a string with a
        // placeholder above {0} would make string.Format throw a FormatException.
        levelLabel.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Level]), level); //"Lv{0}";
    }

    /// <summary>
    /// プレイヤーの職情報の設定
    /// </summary>
    /// <param name="class_">職</param>
    public void setMotionPlayerClass(e_Class class_)
    {
        // The label and the icon are both driven by the same class value, so they stay consistent.
        classLabel.Text = class_.ToDisplayName();

        classIcon.ClassType = class_;
    }

    /// <summary>
    ///  プレイヤー情報のカラーの設定
    /// </summary>
    /// <param name="isSameGuild">自分の団と同じ団か</param>
    /// <param name="isFriend">自分の友達か</param>
    public void changePlayerNameColor(bool isSameGuild, bool isFriend)
    {
        // Both colours are fetched on every call, even though at most one of them is used.
        Color freindColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend);
        Color sameGuildColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildMember);
        Color outcomeColor = Color.white;

        // Guild membership wins over friendship: guild and friend gives the guild colour, friend
        // only gives the friend colour, and neither gives white.
        if (isSameGuild)
        {
            outcomeColor = sameGuildColor;
        }
        else
        {
            if (isFriend)
            {
                outcomeColor = freindColor;
            }
        }

        // Unity's Color times float scales all four channels, alpha included, so white (1,1,1,1)
        // becomes (0.7,0.7,0.7,0.7).
        Color pressedColor = outcomeColor * 0.7f;

        changeButtonColor(motionPlayerButton, outcomeColor, pressedColor);
    }

    /// <summary>
    /// 賛同日の設定
    /// </summary>
    /// <param name="date">賛同日</param>
    public void setMotionDate(DateTime date)
    {
        // The time-ago text is computed once, at the moment of this call; this component does not
        // refresh it afterwards.
        motionDateLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.MotionDate]); //"至急賛同をしました";
        motionDate.Text = MainSystem.Instance.ClockSynchronizer.ToDisplayStringTimeAgo(date);
    }

    /// <summary>
    /// 至急メッセージの設定
    /// </summary>
    /// <param name="message">メッセージ</param>
    public void setMotionMessage(string message)
    {
        // Messages longer than 30 characters keep only their first 30, so a 45-character message
        // loses its last 15; a null message throws.
        int MessageMaxLength = 30;
        motionMessage.Text = (message.Length > MessageMaxLength) ? message.Substring(0, MessageMaxLength) : message;
    }

    /// <summary>
    /// 賛同ボタンの有効・無効を切り替える
    /// </summary>
    /// <param name="enabled">有効か</param>
    public void setAssentButtonEnabled(bool enabled)
    {
        // The assent button object must carry a UILabelButton for this to work.
        assentButton.GetComponent<UILabelButton>().isEnabled = enabled;
    }

    /// <summary>
    /// プレイヤー情報のカラーの設定　セット(ハイライトが表示されないときがあった時に使用しています)
    /// </summary>
    /// <param name="nameColor">ネームカラー</param>
    public void changePlayerNameColor(Color nameColor)
    {
        // Unlike the overload taking two flags, this overload applies the given colour as it is,
        // with no guild or friend choice; the pressed colour is the same 0.7 scale.
        UISysFontLabel label = motionPlayerButton.FindChildAs<UISysFontLabel>("Label");
        label.color = nameColor;

        UILabelButton button = motionPlayerButton.GetComponent<UILabelButton>();
        button.labelDefaultColor = nameColor;
        button.labelHoverColor = nameColor;
        button.labelPressedColor = nameColor * 0.7f;
    }

    /// <summary>
    /// 拒否ボタンの有効・無効を切り替える
    /// </summary>
    /// <param name="enabled">有効か</param>
    public void setRejectButtonEnabled(bool enabled)
    {
        rejectButton.GetComponent<UILabelButton>().isEnabled = enabled;
    }

    /// <summary>
    ///  団員情報を選択した時のCallBack
    /// </summary>
    private void onMotionPlayerButton_()
    {
        // All three events start with an empty delegate, so raising them with no subscribers does
        // nothing rather than throwing.
        onMotionPlayerButton(motionPlayerUID);
    }

    /// <summary>
    /// 賛同ボタンを選択した時のCallBack
    /// </summary>
    private void onAssentButton_()
    {
        // The name sent is the displayed label text, so it is the truncated form of at most 8
        // characters, not the full string given to setMotionPlayer.
        onAssentButton(motionPlayerUID, motionPlayerButton.FindChildAs<UISysFontLabel>("Label").Text);
    }

    /// <summary>
    /// 拒否ボタンを選択した時のCallBack
    /// </summary>
    private void onRejectButton_()
    {
        onRejectButton(motionPlayerUID, motionPlayerButton.FindChildAs<UISysFontLabel>("Label").Text);
    }

    /// <summary>
    /// ボタンカラーの変更
    /// </summary>
    /// <param name="button">ボタン</param>
    /// <param name="defaultLabelColor">デフォルトの色</param>
    /// <param name="pressedLabelColor">押下時の色</param>
    private void changeButtonColor(GameObject button, Color defaultLabelColor, Color pressedLabelColor)
    {
        // Setting the label colour directly makes it show at once; the UILabelButton colours keep
        // it through state changes, and hover uses the same colour as default.
        button.FindChildAs<UISysFontLabel>("Label").color = defaultLabelColor;

        button.GetComponent<UILabelButton>().labelDefaultColor = defaultLabelColor;
        button.GetComponent<UILabelButton>().labelHoverColor = defaultLabelColor;
        button.GetComponent<UILabelButton>().labelPressedColor = pressedLabelColor;
    }

    /// <summary>
    /// メッセージID
    /// </summary>
    private enum message
    {
        /// <summary>
        /// Each member is a key into messageIds; a member with no entry there would make the lookup
        /// throw KeyNotFoundException.
        /// </summary>
        Level,
        MotionDate,
        AssentButton,
        RejectButton,
    }
}
