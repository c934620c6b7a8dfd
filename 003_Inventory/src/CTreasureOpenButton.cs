/*
 * Controls the treasure-box button in the main menu. Awake finds the child sprites and the button,
 * then loads the completed-quest cache asynchronously. When the load finishes, the button is
 * enabled only if the scene is town or lobby and both option flags are set. If the treasure-box
 * quest flag is not yet set, the scene check is replaced by whether the new-player-support quest
 * is completed. A click runs every OnClickTreasure subscriber and then asks the assigned menu to
 * close. The ButtonEnable and Visible setters recompute the enabled state from the two flags.
 */
using UnityEngine;
using System.Linq;
using Garvoria;
using SolteRex;
using System;

public class CTreasureOpenButton : MonoBehaviour
{
    private const string backgroundStr = "background";
    private const string newIconStr = "NewIcon";

    // オプションパラメータ
    private UIPanel panel;
    private bool _ButtonEnable = true;
    private bool _Visible = true;
    /// <summary>
    /// Starts as an empty lambda, so OnClick() can be invoked with no subscribers and never hits a
    /// null delegate.
    /// </summary>
    private System.Action OnClick = () => { };
    public event System.Action OnClickTreasure{
            add{ OnClick += value; }
            remove{ OnClick -= value; }
    }
    public CMainMenu Menu{ get; set; }
    public UISprite Icon{ get; private set; }
    public UISprite NewIcon{ get; private set; }
    public UIButton Button{ get; private set; }

    void Awake()
    {
        Icon = this.gameObject.FindChildAs<UISprite>(backgroundStr);
        NewIcon = this.gameObject.FindChildAs<UISprite>(newIconStr);
        Button = this.gameObject.FindChildAs<UIButton>(backgroundStr);
        panel = this.gameObject.GetComponent<UIPanel>();
        // The callback runs later and reads the current _ButtonEnable and _Visible, so setter
        // calls made before the load finishes are still respected.
        CompletedQuestCache.Load(false).OnComplete(r =>
        {
            var enable = MainScene.IsTown() || MainScene.IsLobby();
            // Without the treasure-box quest flag, the town or lobby result is overwritten rather
            // than combined with the quest check.
            if(!(TutorialFactory.IsPlayerFlag(PlayerFlag.TREASURE_BOX_QUEST_CLEAR)))
                enable = r.Result.CompletedQuestList.Contains(new QuestNo((ushort)QuestDataLoader.e_ID.NewPlayerSupport));
            Button.isEnabled = (_ButtonEnable && _Visible && enable);
        }).Start(new CoroutineRunner(this));

        //宝箱をクリックしたときのイベント
        UIClickListener.Get(this.Button.gameObject).onClick += OnClickButton;
    }
    void OnClickButton(GameObject a)
    {
        OnClick();
        if(Menu != null)
        {
            Menu.RequestClose();
        }
    }


    // オプション設定用
    public bool ButtonEnable
    {
        get { return _ButtonEnable; }
        // Setters dereference NewIcon and Button, so they need Awake to have run first.
        set
        {
            // ボタンを無効化した場合はピカピカアイコンを消す。
            _ButtonEnable = value;
            if(!value && NewIcon.enabled)
            {
                NewIcon.enabled = false;
            }
            // Only the two flags are used here, so this replaces whatever the quest check in Awake
            // decided.
            Button.isEnabled = (_ButtonEnable && _Visible);
        }
    }
    public bool Visible
    {
        set
        {
            _Visible = value;
            // Disabling the UIPanel stops it drawing its widgets, in addition to disabling the
            // button.
            this.panel.enabled = value;
            Button.isEnabled = (_ButtonEnable && _Visible);
        }
    }

    public void SetNewIcon(bool flag)
    {
        NewIcon.enabled = flag;
    }
}
