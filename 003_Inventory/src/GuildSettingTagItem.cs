/*
 * Shows one guild setting as a pair of labels: the setting kind's caption and the value text
 * looked up from a message id. Both come from GuildCommonParameterByClient.
 */
using UnityEngine;
using SolteRex;

public class GuildSettingTagItem : MonoBehaviour {

    [SerializeField] private UISysFontLabel _name;
    [SerializeField] private UISysFontLabel _tag;

    //! Constructor
    private void Awake() {
        if (null == _name) {Debug.LogError("_name is null");}
        if (null == _tag) {Debug.LogError("_tag is null");}
    }

    public void Set(e_GuildSettingKind kind, string messageID) {
        GuildCommonParameterByClient paramInstance = GuildCommonParameterByClient.Instance;

        // An empty id falls back to a fixed message id, so the tag label is never looked up with
        // an empty key.
        if(messageID == string.Empty) messageID = "001_005_00200";// 時間だけ設定

        _tag.Text = paramInstance.GetMessage(messageID);

        // Kinds not listed here leave the name label with its previous text.
        switch (kind) {
            case e_GuildSettingKind.Timing:
                _name.Text = paramInstance.GetMessage(GuildUseMessageId.MessageID.TagTiming);
            break;

            case e_GuildSettingKind.Style:
                _name.Text = paramInstance.GetMessage(GuildUseMessageId.MessageID.TagStyle);
            break;

            case e_GuildSettingKind.Pvp:
                _name.Text = paramInstance.GetMessage(GuildUseMessageId.MessageID.TagPvp);
            break;

            case e_GuildSettingKind.Age:
                _name.Text = paramInstance.GetMessage(GuildUseMessageId.MessageID.TagAge);
            break;
        }
    }
}
