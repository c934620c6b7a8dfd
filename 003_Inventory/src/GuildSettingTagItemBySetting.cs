/*
 * Shows one guild tag row. Set stores the row's kind and message id, titles it by kind and opens a
 * tag selection window when its button is clicked. The chosen id returns through ClickSettingTag
 * to whichever GuildSetting and GuildSearchWindow exist under the scene anchor, and each updates
 * its rows of that kind.
 */
using UnityEngine;
using SolteRex;

/// <summary>
/// ギルド個別タグ設定コンポーネント.
/// </summary>
public class GuildSettingTagItemBySetting : MonoBehaviour
{
	
	/// <summary>
	/// タグ設定画面prefab
	/// </summary>
	[SerializeField]
	private GameObject settingTagWindowPrefab;
	/// <summary>
	/// ボタン
	/// </summary>
	[SerializeField]
	private GameObject button;
	/// <summary>
	/// ギルドタグ設定タイトル
	/// </summary>
	[SerializeField]
	private UISysFontLabel title;
	
	/// <summary>
	/// 共通処理.
	/// </summary>
	private GuildCommonParameterByClient common;

	/// <summary>
	/// 具体的な項目
	/// </summary>
	public e_GuildSettingKind kind { get; private set; }

	/// <summary>
	/// Starts empty; after any set, it holds either a given id or the placeholder.
	/// </summary>
	private string _messageID = string.Empty;
	/// <summary>
	/// 文字要求ID
	/// </summary>
	public string messageID
	{
		get{
			return _messageID;
		}
		set{
			// An empty id is stored as the placeholder, so the label always shows a message;
			// GuildSetting maps the placeholder back to empty when saving.
			if ( string.Empty == value ){
				_messageID = "001_005_00200";
			} else {
				_messageID = value;
			}
			// Uses common from Awake, so the setter must not run before Awake.
			button.FindChildAs<UISysFontLabel>(GameObjectName.TagSetting)
				.Text = common.GetMessage(_messageID);
		}
	}
	/// <summary>
	/// Added to the window's position to move it 200 units along z, in front of the page.
	/// </summary>
	private static readonly Vector3 additionSettingWindowPosition = new Vector3(0f,0f, -200f);

	private void Awake ()
	{
		//チェック
		if(null == settingTagWindowPrefab){
			Debug.LogError("settingTagWindowPrefab is null");
		}
		if(null == button){
			Debug.LogError("button is null");
		}
		if(null == title){
			Debug.LogError("title is null");
		}
		common = GuildCommonParameterByClient.Instance;
	}

	/// <summary>
	/// ギルドタグ設定部分
	/// </summary>
	public void Set(e_GuildSettingKind _kind, string messageid)
	{
		kind = _kind;
		// Runs the setter, which stores the id and refreshes the button label.
		messageID = messageid;

		//タイトル文言
		switch(kind){
		case e_GuildSettingKind.Timing: title.Text = common.GetMessage(GuildUseMessageId.MessageID.TagTiming); break;
		case e_GuildSettingKind.Style: title.Text = common.GetMessage(GuildUseMessageId.MessageID.TagStyle); break;
		case e_GuildSettingKind.Pvp: title.Text = common.GetMessage(GuildUseMessageId.MessageID.TagPvp); break;
		case e_GuildSettingKind.Age: title.Text = common.GetMessage(GuildUseMessageId.MessageID.TagAge); break;
		}

		//イベント
		UIClickListener.Get(button).onClick +=
			(GameObject _) => { OpenSettingWindow(); };
	}

	/// <summary>
	/// タグ設定画面を開く
	/// </summary>
	private void OpenSettingWindow()
	{
		var anchor = MainScene.Instance.Anchor.gameObject;
		var create = settingTagWindowPrefab.InstantiateAsChildOf(anchor);
		
		var script = create.FindChildAs<GuildSettingTagWindow>();
		// Passes the current title, kind and id, with ClickSettingTag as the callback for the
		// chosen tag.
		script.Set(title.Text, kind, messageID, ClickSettingTag, true);
		create.transform.localPosition += additionSettingWindowPosition;
	}
	
	private void ClickSettingTag(string messageid, e_GuildSettingKind kind)
	{
		//クリックした行を反映
		var anchor = MainScene.Instance.Anchor.gameObject;
		// The same row type is used by the search window, so both windows are looked up and either
		// may be absent.
		var component = anchor.GetComponentInChildren<GuildSetting>();
		if(null != component)
		{
			component.UpdateTagItem(kind, messageid);
		}
		//検索画面で設定するのにも使っている
		var component2 = anchor.GetComponentInChildren<GuildSearchWindow>();
		if(null != component2)
		{
			component2.UpdateTagItem(kind, messageid);
		}
	}
}
