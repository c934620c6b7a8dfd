/*
 * Fills the requester part of a raid row. The name colour is chosen at once from the battle's
 * guild and friend flags, and the requester's own name stays white. Name, level, class icon and
 * the click that opens the requester's page fill in later, when an asynchronous page-data fetch
 * completes.
 */
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

namespace Raid
{
    class EntryableRaidBattleRequester : MonoBehaviour
    {
        [SerializeField]
        UISysFontLabel requesterName;

        [SerializeField]
        UIImageButton nameButton;

        [SerializeField]
        UISysFontLabel level;

        [SerializeField]
        UIStateSprite classIcon;

        static class RaidMessage
        {
            static MessageDataId level = new MessageDataId(1, 1, 53);

            static string GetMessage(MessageDataId id) { return MessageDataLoader.Instance.GetString(MessageDataSheetNames.RAID, id); }
            public static string Level { get { return GetMessage(level); } }
        }

        public void Initialize(EntryableRaidBattle battle, System.Action<CharacterUID> showingMypage)
        {
            // The fetch runs on a coroutine runner bound to this component. A null result leaves
            // the labels and click handler unset.
            MyPageData.Instance.FetchMypageDataAsync(battle.requester).OnComplete(mr =>
            {
                if (null == mr.Result) { return; }

                requesterName.Text = mr.Result.m_name;
                level.Text = string.Format(RaidMessage.Level, mr.Result.m_level.Value);

                if (!classIcon.gameObject.activeSelf) { classIcon.gameObject.SetActive(true); }
                // The class value goes through int and e_Class casts to look up the icon state
                // index.
                classIcon.State = CharStatusExtensions.classIconNo[(ValueWrapper<e_Class>)(e_Class)(int)mr.Result.m_class];

                UIClickListener.Get(nameButton.gameObject).onClick = x => showingMypage(mr.Result.m_cuid);
            }).Start(new CoroutineRunner(this));

            var defaultColor = Color.white;
            var sameGuildColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildMember);
            var friendColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend);
            // Guild membership takes precedence over friendship, e.g. a guild member who is also a
            // friend gets the guild colour.
            var nameColor = battle.isSameGuild ? sameGuildColor : battle.isFriend ? friendColor : defaultColor;
            if (battle.requester == COwnPlayerData.Instance.Uid) { nameColor = defaultColor; }

            requesterName.color = nameColor;

            var labelButton = nameButton.GetComponent<UILabelButton>();
            labelButton.labelDefaultColor = nameColor;
            labelButton.labelHoverColor = nameColor;
            // Color multiplication scales alpha too, so white pressed becomes (0.7, 0.7, 0.7,
            // 0.7).
            labelButton.labelPressedColor = nameColor * 0.7f;
        }
    }
}
