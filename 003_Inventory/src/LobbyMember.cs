/*
 * Shows one lobby member row with a name label, a state icon sprite and a kick button. Awake
 * records the BoxCollider size and calls Clear. Clear empties the name and sends clicks on the
 * kick button and on the row itself to the public delegates. The row's collider stays at zero size
 * until ChangeNameButtonCollider(true) restores the recorded size. The name colour reflects guild,
 * friend and connection status.
 */
using UnityEngine;

using SolteRex;

public sealed class LobbyMember
	: MonoBehaviour
{
	[SerializeField] private UIButton _button;
	[SerializeField] private UISysFontLabel _labelName;
	[SerializeField] private UISprite _spriteState;
	public delegate void OnClickKickDelegate(UIButton button);
	public delegate void OnClickNameDelegate(CharacterUID uid);
	public OnClickNameDelegate OnClickNameButton;
	public OnClickKickDelegate OnClickButton;

	private sealed class MemberStateSprite
	{
		public static string normal = "lobby_ico_normal";
		public static string ready = "lobby_ico_ready";
		public static string disconnect = "lobby_ico_offline";
	}

	public CharacterUID CharacterUid;

	public string Name
	{
		get;
		private set;
	}

	private Vector3 _colliderSize = Vector3.zero;

	void Awake()
	{
		// The cast assumes the collider is a BoxCollider, and any other collider type throws here.
		// Its size is saved before Clear shrinks it to zero.
		BoxCollider c = (BoxCollider)this.GetComponent<Collider>();
		_colliderSize = c.size;
		this.Clear();
	}


	public void Clear()
	{
		_labelName.Text = string.Empty;
		this.Name = string.Empty;

		// Plain assignment replaces any earlier handler, so calling Clear again does not stack
		// handlers. The delegates are read at click time, so they can be set after Clear.
		UIClickListener.Get(_button.gameObject).onClick = delegate(GameObject _)
		{
			if (OnClickButton != null) OnClickButton(_button);
		};

		UIClickListener.Get(this.gameObject).onClick = delegate(GameObject _)
		{
			if (OnClickNameButton != null) OnClickNameButton(CharacterUid);
		};

		ChangeNameButtonCollider(false);
	}

	// プレイヤーの名前をクリックする
	public void ChangeNameButtonCollider(bool isActive)
	{
		BoxCollider c = (BoxCollider)this.GetComponent<Collider>();

		// A zero size makes the name row unclickable while keeping the component. Passing true
		// restores the size captured in Awake.
		c.size = (!isActive) ? Vector3.zero: _colliderSize;
	}

	public void SetKickButtonEnable(bool enable)
	{
		_button.isEnabled = enable;
	}


	public void SetName(string name)
	{
		_labelName.Text = name;
		this.Name = name;
	}
	public void SetLastMapName(string name)
	{
	}

	public void SetState(e_LobbyMemberStatus status)
	{
		changeState(status);
	}
	public void IsLeader(bool isLeader)
	{
		// This only tints when true. changeState resets the icon colour, so call this after
		// SetState.
		if (isLeader)
		{
			_spriteState.color = new Color(1.0f, 0.7f, 0.0f);
		}
	}

	public void SetToBeSameGuildAndFriend(bool isSameGuild, bool isFriend, e_LobbyMemberStatus status)
	{
		Color friend = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_Friend);
		Color sameGuild = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.CharacterNameColor_GuildMember);

		if (status == e_LobbyMemberStatus.Disconnect)
		{
			this.SetLabelColor(Color.red);
		}
		else if (status == e_LobbyMemberStatus.NORMAL)
		{
			if (isSameGuild) this.SetLabelColor(sameGuild);
			else if (isFriend) this.SetLabelColor(friend);
			else this.SetLabelColor(Color.white);
		}
		else if (status == e_LobbyMemberStatus.WARPING)
		{
			this.SetLabelColor(Color.gray);
		}
	}

	private void changeState(e_LobbyMemberStatus st)
	{
		switch (st)
		{
		case e_LobbyMemberStatus.NORMAL:
			_spriteState.spriteName = MemberStateSprite.normal;
			_spriteState.color = Color.white;
			break;

		case e_LobbyMemberStatus.Disconnect:
			_spriteState.spriteName = MemberStateSprite.normal;
			_spriteState.color = Color.red;
			break;

		case e_LobbyMemberStatus.WARPING:
			_spriteState.spriteName = MemberStateSprite.disconnect;
			_spriteState.color = Color.white;
			break;
		}
	}

	void SetLabelColor(Color col)
	{
		_labelName.color = col;

		// This is the row's own UIButton, not the kick button in _button. The pressed tint halves
		// each channel and the disabled tint takes a third: (1, 0.6, 0) gives pressed (0.5, 0.3,
		// 0) and disabled (0.33, 0.2, 0).
		var button = this.GetComponent<UIButton>();
		button.defaultColor = col;
		button.hover = col;
		button.pressed = new Color(col.r / 2.0f, col.g / 2.0f, col.b / 2.0f);
		button.disabledColor = new Color(col.r / 3.0f, col.g / 3.0f, col.b / 3.0f);
	}

	public string GetName() { return Name; }
}
