/*
 * Fills one character search-result row with a name, level, comment, class icon and class name,
 * and binds the name button to open a my-page window for that character. One SetUIs overload takes
 * every value from the caller. The other takes only the character's UID and fetches the data
 * through chained tasks: it fetches the my-page data first, then relations, then the guild cache,
 * and the name colour is chosen only once all three have arrived. Awake only logs serialized
 * references that were left unassigned.
 */
using UnityEngine;
using System.Collections.Generic;
using SolteRex;
using System;
using Aiming.IteratorTasks;

public class CharaSearchResultItem : MonoBehaviour {

		[SerializeField]
		private GameObject nameButton;

		[SerializeField]
		private UISysFontLabel nameLabel;

		[SerializeField]
		private UISysFontLabel message;

		[SerializeField]
		private UISysFontLabel level;

		[SerializeField]
		private UISysFontLabel className;

		[SerializeField]
		private UIStateSprite classIcon;

		[SerializeField]
		private MypageWindow mypageWindow;

		private GuildCommonParameterByClient Common
		{
			get
			{
				return GuildCommonParameterByClient.Instance;
			}
		}

		private Color FriendColor
		{
			get
			{
				return CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend);
			}
		}

		private Color GuildColor
		{
			get
			{
				return CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildMember);
			}
		}

		private void Awake()
		{
			if (null == classIcon)
			{
				Debug.LogError("classIcon is null");
			}
			if (null == className)
			{
				Debug.LogError("className is null");
			}
			if (null == nameButton)
			{
				Debug.LogError("nameButton is null");
			}
			if (null == nameLabel)
			{
				Debug.LogError("nameLabel is null");
			}
			if (null == message)
			{
				Debug.LogError("message is null");
			}
			if (null == level)
			{
				Debug.LogError("level is null");
			}
			if (null == mypageWindow)
			{
				Debug.LogError("mypageWindow is null");
			}
		}

		private void Delete()
		{
			Destroy(gameObject);
			Destroy(this);
		}

		public void SetUIs(CharacterUID _characterUID, string _name, Color _color, CharacterLevel _level, string _message, e_Class _class, Action<MypageWindow> _close = null)
		{
			nameLabel.Text = _name;
			nameLabel.color = _color;
			// The name label's parent is expected to carry a UILabelButton; its default and hover
			// colours stay equal to the name colour.
			nameLabel.transform.parent.GetComponent<UILabelButton>().labelDefaultColor = _color;
			nameLabel.transform.parent.GetComponent<UILabelButton>().labelHoverColor = _color;
			// Unity multiplies all four channels, so white (1,1,1,1) becomes (0.7,0.7,0.7,0.7)
			// when pressed.
			nameLabel.transform.parent.GetComponent<UILabelButton>().labelPressedColor = _color * 0.7f;
			// The level goes through a message template here, while the UID overload shows the
			// bare number.
			level.Text = string.Format(Common.GetMessage(GuildUseMessageId.MessageID.TextLevel), _level.ToString());
			message.Text = _message;
			classIcon.State = CharStatusExtensions.classIconNo[_class];
			className.Text = _class.ToDisplayName();
			// Assigning onClick replaces any earlier handler, so reusing the row rebinds it to the
			// new UID.
			UIClickListener.Get(nameButton).onClick = delegate(GameObject x)
			{
				MypageWindowCreator mypageWindowCreator = new MypageWindowCreator(mypageWindow);
				mypageWindowCreator.ShowMyPage(_characterUID, _close);
			};
		}

		public void SetUIs(CharacterUID characterUID, Action<MypageWindow> close = null)
		{
			MyPageData.Instance.FetchMypageDataAsync(characterUID).OnComplete(delegate(Task<t_MypageData> mr)
			{
				MyPageData.Instance.FetchRelationsAsync(characterUID).OnComplete(delegate(Task<Dictionary<CharacterUID, Relation>> r)
				{
					GuildCache.Load(false).OnComplete(delegate(Task<GuildCache> x)
					{
						// Starts white, and a friendship relation switches it to the friend
						// colour. A guild match found later in the loop overrides that.
						Color color = Color.white;
						if (r.Result.GetOr(characterUID, default(Relation)) == Relation.friendship)
						{
							color = FriendColor;
						}
						foreach (t_GuildMemberInfo guildMember in x.Result.guildData.getGuildMemberList())
						{
							// The own player is skipped, so viewing yourself never gets the guild
							// colour.
							if (guildMember.characterUID == COwnPlayerData.Instance.Uid)
							{
								continue;
							}

							if (guildMember.characterUID == characterUID)
							{
								color = GuildColor;
							}
						}
						nameLabel.color = color;
					}).Start(new CoroutineRunner(this));
				}).Start(new CoroutineRunner(this));
				// These run right after the relations task is started, so the text appears before
				// the colour is resolved.
				nameLabel.Text = mr.Result.m_name;
				level.Text = mr.Result.m_level.ToString();
				message.Text = mr.Result.m_comment;
				classIcon.State = CharStatusExtensions.classIconNo[(e_Class)mr.Result.m_class];
				className.Text = ((e_Class)mr.Result.m_class).ToDisplayName();
			}).Start(new CoroutineRunner(this));
			// Bound immediately, before any fetched data arrives.
			UIClickListener.Get(nameButton).onClick = delegate(GameObject x)
			{
				MypageWindowCreator mypageWindowCreator = new MypageWindowCreator(mypageWindow);
				mypageWindowCreator.ShowMyPage(characterUID, close);
			};
		}
}
