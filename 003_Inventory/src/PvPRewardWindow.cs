/*
 * Shows the PvP conclusion: the reward item, money, guild points, result sprite and both teams'
 * points. SetupUI copies these from the server message through write-only properties, each of
 * which updates its labels and icons. The Next button runs OnClose subscribers and then destroys
 * the dialog. An InputBlocker is created in Awake and disposed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class PvPRewardWindow : MonoBehaviour
{
	[SerializeField]
	private ItemIcon rewardItemIcon;

	[SerializeField]
	private UISysFontLabel m_RewardItemName;

	[SerializeField]
	private UISysFontLabel m_RewardMoney;

	[SerializeField]
	private UISysFontLabel m_RewardGuildPoint;

	[SerializeField]
	private Collider m_NextButton;

	[SerializeField]
	private UISlicedSprite resultLabel;

	[SerializeField]
	private UIIconSprite rewardGuildPointIcon;

	[SerializeField]
	private ItemIcon rewardMoneyIcon;

	[SerializeField]
	private UISysFontLabel teamAPointLabel;

	[SerializeField]
	private UISysFontLabel teamBPointLabel;

	private InputBlocker _inputBlocker;

	private Action m_OnClose = delegate
	{
	};

	private static readonly MulId GuildPointIconId = new MulId(100u, 90u, 2010u);

	public t_Commodity RewardCommodity
	{
		set
		{
			m_RewardItemName.Text = CommodityName.GetName(value);
			// An empty commodity name hides the item icon and clears the label; otherwise the icon
			// is built from the commodity.
			rewardItemIcon.gameObject.SetActive(string.Empty != m_RewardItemName.Text);
			if (string.Empty != m_RewardItemName.Text)
			{
				rewardItemIcon.SetByCommodity(value);
			}
			else
			{
				m_RewardItemName.Text = string.Empty;
			}
		}
	}

	public uint RewardMoney
	{
		set
		{
			m_RewardMoney.Text = value.ToString();
			// The money icon is drawn from a money commodity built with the reward amount.
			t_Commodity commodity = new t_Commodity
			{
				category = e_CommodityCategory.Money,
				num = (int)value,
				iconType = new CommodityIconType(1)
			};
			rewardMoneyIcon.SetByCommodity(commodity);
		}
	}

	public GuildPoint RewardGuildPoint
	{
		set
		{
			m_RewardGuildPoint.Text = value.ToString();
		}
	}

	public e_PvPResult Result
	{
		set
		{
			string spriteName = string.Empty;
			// Results missing from CONCLUSION_SPRITE_NAME leave the current sprite unchanged.
			if (PvPController.CONCLUSION_SPRITE_NAME.TryGetValue((ValueWrapper<e_PvPResult>)value, out spriteName))
			{
				resultLabel.spriteName = spriteName;
			}
		}
	}

	public event Action OnClose
	{
		add
		{
			m_OnClose = (Action)Delegate.Combine(m_OnClose, value);
		}
		remove
		{
			m_OnClose = (Action)Delegate.Remove(m_OnClose, value);
		}
	}

	public void SetupUI(GmsvPvPConclusion param)
	{
		// Only the first reward commodity is shown. An empty array leaves the item label and icon
		// as they were.
		if (param.m_rewardCommodity.Length != 0)
		{
			RewardCommodity = param.m_rewardCommodity[0];
		}
		RewardMoney = param.m_rewardMoney;
		RewardGuildPoint = param.m_guildPoint;
		Result = param.m_result;
		teamAPointLabel.Text = param.m_bpResult.team_A_bp.ToString();
		teamAPointLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.PvP_TeamA);
		teamBPointLabel.Text = param.m_bpResult.team_B_bp.ToString();
		teamBPointLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.PvP_TeamB);
	}

	private void Awake()
	{
		rewardGuildPointIcon.SetIcon(e_IconType.Item, GuildPointIconId);
		rewardItemIcon.SetCollider(false);
		rewardMoneyIcon.SetCollider(false);
		UIClickListener.Get(m_NextButton.gameObject).onClick = delegate
		{
			onNextClick();
		};
		_inputBlocker = new InputBlocker(base.gameObject, 0f);
	}

	private void OnDestroy()
	{
		if (_inputBlocker != null)
		{
			_inputBlocker.Dispose();
		}
	}

	private void onNextClick()
	{
		closeWindow();
	}

	private void closeWindow()
	{
		// Subscribers run before the dialog is destroyed.
		m_OnClose();
		this.CloseDestroyDialogBackground();
	}
}
