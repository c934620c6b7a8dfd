/*
 * Shows one class as a selectable model: icon, English name, position state, button caption, and a
 * model image loaded from Resources. OnSelectItem reports the class stored by the latest Setup, so
 * Setup must run before clicks mean anything. The select button is optional. Without it, no click
 * handler is attached and no caption is set.
 */
using System;
using SolteRex;
using System.Collections.Generic;
using UnityEngine;

public class ClassUpModelItem : MonoBehaviour
{
	private const string labelStr = "Label";
	[SerializeField]
	private ClassIcon _classIcon;
	[SerializeField]
	private UISysFontLabel _className;
	[SerializeField]
	private UIStatePositionAdjuster _positionAdjuster;
	[SerializeField]
	private UIButton _selectButton;
	[SerializeField]
	private UITexture _modelTexture;

	public event Action<e_Class> OnSelectItem = x => {};

	/// <summary>
	/// Image names under Resources/JobImageSprite for six classes. Any other class makes
	/// SetupTexture log an error and leaves the current texture in place.
	/// </summary>
	private static readonly SortedList<e_Class, string> classTextureNames = new SortedList<e_Class, string>
	{
		{ e_Class.Berserk, "old_l_fighter"	},
		{ e_Class.Knight, "old_l_fighter_f"},
		{ e_Class.Hunter, "old_l_rogue_f"	},
		{ e_Class.Assassin, "old_l_rogue"	},
		{ e_Class.Summoner, "old_l_mage"		},
		{ e_Class.Archmage, "old_l_mage_f"	}
	};

	private e_Class _classType;

	private void Awake()
	{
		if (_selectButton != null)
		{
			UIClickListener.Get(_selectButton.gameObject).onClick += (o) => 
			{
				OnSelectItem(_classType);
			};
		}
	}

	/// <summary>
	/// 転職用モデルアイテムのセットアップ処理、転職元と転職後のクラスを設定できる
	/// </summary>
	/// <param name="classType"> ここにクラスタイプを設定した場合は転職元のクラスです </param>
	public void Setup(e_Class classType)
	{
		_classType = classType;
		_classIcon.ClassType = classType;
		// The position state is looked up by class in CharStatusExtensions.classIconNo.
		_positionAdjuster.State = CharStatusExtensions.classIconNo.GetOrDefault(_classType);
		_className.Text = classType.ToDisplayNameEnglish();

		if (null != _selectButton)
		{
			var label = _selectButton.FindChildAs<UISysFontLabel>(labelStr);
			label.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(71, 0, 2)), classType.ToDisplayName());
		}

		// The image loads asynchronously, so it appears after Setup has returned.
		StartCoroutine(SetupTexture(classType));
	}

	/// <summary>	モデルテクスチャモデルテクスチャをクラスタイプ別に設定する	</summary>
	private System.Collections.IEnumerator SetupTexture(e_Class classType)
	{
		string name;
		if (!classTextureNames.TryGetValue(classType, out name))
		{
			Debug.LogError("provided invalid class type:" + classType);
			yield break;
		}
		var request = Resources.LoadAsync("JobImageSprite/" + name);
		// Yields on the request until it is done, then reads the asset.
		while (!request.isDone)
		{
			yield return request;
		}
		// The asset is cast to Texture2D, and MakePixelPerfect resizes the widget to match it.
		_modelTexture.mainTexture = (Texture2D)request.asset;
		_modelTexture.MakePixelPerfect();
	}
}
