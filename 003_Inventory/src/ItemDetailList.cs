/*
 * Builds the scrollable detail body for one item inside a grid. It keeps two sets of rows: info
 * text rows and magic effect rows. Only one set is visible at a time, and SwitchInfo toggles
 * between them. The public SetItemInfoUI overloads clear the grid, fill both sets from
 * EquipmentExplanationGenerator, then apply the current choice through RefreshView. Every fill
 * ends in SetScrollPosition, which repositions the grid and resets the scroll bar to 0. While
 * IsAttributeMarkSync is true it also starts a coroutine that places the attribute mark beside the
 * third info row a few frames later.
 */
using SolteRex;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ItemDetailList : MonoBehaviour {
	/// <summary>
	/// スクロール、UI表示サポート
	/// </summary>
	[SerializeField]
	UIGrid grid;
	[SerializeField]
	UIScrollBar scrollBar;

	/// <summary>
	/// 表示用Prefab.
	/// </summary>
	[SerializeField]
	GameObject itemInfoPrefab;
	[SerializeField]
	MagicInfo magicInfoPrefab;
	[SerializeField]
	AttributeMark attributeMarkPrefab;
	[SerializeField]
	UISysFontLabel tempLabel;

	/// <summary>
	/// Gates the delayed attribute-mark placement. When false, SetScrollPosition starts no
	/// coroutine, and a coroutine already waiting gives up after its frame delay.
	/// </summary>
	bool isAttributeMartSync = true;

	/// <summary>
	/// Used for gem effects as name, minimum, maximum; a name with values 5 and 10 gives the name
	/// followed by 5 ～ 10.
	/// </summary>
	const string effectFormat = "{0} {1} ～ {2}";
	/// <summary>
	/// 属性表示
	/// </summary>
	AttributeMark attributeMark;

	/// <summary>
	/// mainの説明は固定
	/// </summary>
	static string itemInfoText;
	/// <summary>
	/// Like itemInfoText, this is static, filled only by the first Awake that finds it null, and
	/// shared by every instance.
	/// </summary>
	static string magicInfoText;

	List<GameObject> itemInfoList = new List<GameObject>();
	List<MagicInfo> magicInfoList = new List<MagicInfo>();
	/// <summary>
	/// Width of this panel's clip range, taken from its z component in Awake. GenerateMagicInfo
	/// compares measured text width against it.
	/// </summary>
	float clipSize;

	public bool IsAttributeMarkSync
	{
		get
		{
			return this.isAttributeMartSync;
		}

		set
		{
			this.isAttributeMartSync = value;
		}
	}

	public bool NowItemInfoState
	{
		get
		{
			// False when there are no rows; otherwise true as long as any info row is active.
			return itemInfoList.Any () && itemInfoList.Any (x => x.activeSelf);
		}
	}
	/// <summary>
	/// True while info rows are shown, false while magic rows are shown. Starts true in Awake and
	/// is kept across later SetItemInfoUI calls.
	/// </summary>
	public bool NowItemInfoDisplay { get; private set; }

	void Awake ()
	{
		NowItemInfoDisplay = true;
		// メッセージID
		if(itemInfoText == null)
		{
			itemInfoText = MessageDataLoader.Instance.GetString (MessageDataSheetNames.SYSM, new MessageDataId (1u, 0u, 6u));
		}
		if(magicInfoText == null)
		{
			magicInfoText = MessageDataLoader.Instance.GetString (MessageDataSheetNames.SYSM, new MessageDataId (1u, 0u, 5u));
		}
		if(attributeMarkPrefab != null)
		{
			// The mark is a child of this object, not of the grid, so Clear's DestroyChildren on
			// the grid leaves it in place across refills.
			attributeMark = attributeMarkPrefab.InstantiateAsChildOf<AttributeMark> (gameObject);
		}

		clipSize = GetComponent<UIPanel> ().clipRange.z;
	}

	void OnEnable()
	{
		// Lays out again and scrolls to the top each time the object is enabled.
		SetScrollPosition ();
	}
	/// <summary>
	/// Info表示を切り替える
	/// </summary>
	/// <param name="label">Label.</param>
	public bool SwitchInfo(UISysFontLabel label)
	{
		// Flips the shown set and moves the rows being hidden back to the origin. The Reposition
		// in SetScrollPosition then lays out the rows now visible. Returns the new state so the
		// caller can adjust its own layout.
		NowItemInfoDisplay = !NowItemInfoDisplay;
		itemInfoList.ForEach (x =>
		{
			x.SetActive (NowItemInfoDisplay);
			if(!NowItemInfoDisplay)
			{
				x.transform.localPosition = Vector3.zero;
			}
		});
		attributeMark.gameObject.SetActive (NowItemInfoDisplay);

		magicInfoList.ForEach (x =>
		{
			x.gameObject.SetActive (!NowItemInfoDisplay);
			if(NowItemInfoDisplay)
			{
				x.transform.localPosition = Vector3.zero;
			}
		});

		// When info rows become visible the label gets magicInfoText, otherwise itemInfoText.
		label.Text = NowItemInfoDisplay ? magicInfoText : itemInfoText;

		SetScrollPosition ();
		return NowItemInfoDisplay;
	}

	/// <summary>
	/// Empties both lists and destroys every grid child. The attribute mark survives because it is
	/// not a grid child.
	/// </summary>
	void Clear()
	{
		itemInfoList.Clear ();
		magicInfoList.Clear ();
		grid.transform.DestroyChildren ();
	}

	public void SetItemInfoUI(ItemSrc itemSrc, e_ItemGrade grade)
	{
		// Both public overloads follow the same order: clear, build info rows, build magic rows,
		// then apply NowItemInfoDisplay to all new rows.
		Clear ();
		List<string> data = EquipmentExplanationGenerator.GetItemInfoList (itemSrc, grade);
		SetItemInfoUI (data);
		SetMagicInfoUI (itemSrc, grade);
		RefreshView (itemSrc);
	}

	public void SetItemInfoUI(ItemInstance item)
	{
		Clear ();
		List<string> data = EquipmentExplanationGenerator.GetItemInfoList (item);
		SetItemInfoUI (data);
		SetMagicInfoUI (item);
		RefreshView (item.SrcData);
	}
	/// <summary>
	/// Applies NowItemInfoDisplay to every row and to the mark, so a refill keeps whichever set was
	/// last chosen.
	/// </summary>
	void RefreshView(ItemSrc src)
	{
		attributeMark.gameObject.SetActive (NowItemInfoDisplay);
		attributeMark.Display (src);
		itemInfoList.ForEach (x => x.SetActive (NowItemInfoDisplay));
		magicInfoList.ForEach (x => x.gameObject.SetActive (!NowItemInfoDisplay));
		SetScrollPosition ();
	}
	/// <summary>
	/// Appends rows without clearing existing ones; ItemDetailWindow calls it directly for plain
	/// text. Empty input returns before any reposition. Each row is named by its index, so index 0
	/// gives Item_0000.
	/// </summary>
	public void SetItemInfoUI(List<string> texts)
	{
		if(!texts.Any ()) return;
		for(var i = 0; i < texts.Count; i++)
		{
			itemInfoList.Add(GenerateItemInfoOne (texts[i], i));
		}
		SetScrollPosition ();
	}

	void SetMagicInfoUI(ItemInstance item)
	{
		// An item with no enabled equipment slots gets one icon-less no-effect row instead of the
		// generated list.
		if(item.EnableEquipmentSlots.Count == 0)
		{
			string name = EquipmentExplanationGenerator.StatusMessageType.NoEffect.ToDisplayName ();
			magicInfoList.Add (GenerateMagicInfoOne (string.Empty, name, 0));
			SetScrollPosition ();
			return;
		}

		List<EquipmentExplanationGenerator.EffectTextData> magicInfoData = EquipmentExplanationGenerator.GetMagicInfoList (item);
		for(var i = 0; i < magicInfoData.Count; i++)
		{
			GenerateMagicInfo (magicInfoData [i].iconName, magicInfoData [i].effectText, magicInfoData [i].valueText, i);
		}

		SetScrollPosition ();
	}
	void SetMagicInfoUI(ItemSrc itemSrc, e_ItemGrade grade)
	{
		List<EquipmentExplanationGenerator.EffectTextData> magicInfoData = EquipmentExplanationGenerator.GetMagicInfoList (itemSrc, grade);

		for(var i = 0; i < magicInfoData.Count; i++)
		{
			GenerateMagicInfo (magicInfoData [i].iconName, magicInfoData [i].effectText, magicInfoData [i].valueText, i);
		}
		SetScrollPosition ();
	}

	/// <summary>
	/// Measures effect and value as one line using tempLabel. If that width plus 50 pixels exceeds
	/// clipSize, effect and value get separate rows numbered count*10 and count*10+1 (the third
	/// effect gives 20 and 21). Otherwise they share one row numbered count*10.
	/// </summary>
	void GenerateMagicInfo(string iconName, string effectText, string valueText, int count)
	{
		tempLabel.Text = effectText + " " + valueText;
		tempLabel.OnUpdate ();

		//表示領域 - icon.width - text不明余白(つまり最大値 - 50 = text領域)
		if(clipSize < (tempLabel.TextWidthPixels + 50))
		{
			magicInfoList.Add (GenerateMagicInfoOne (iconName, effectText, count * 10));
			magicInfoList.Add (GenerateMagicInfoOne (string.Empty, valueText, count * 10 + 1));
		}
		else
		{
			magicInfoList.Add (GenerateMagicInfoOne (iconName, tempLabel.Text, count * 10));
		}
	}

	public void SetGemInfoUI(t_Commodity commodity)
	{
		// First throws if no gem source matches the commodity id.
		var data = GemSourceLoader.Instance.Sources.First (x => new GemId (commodity.commodityId) == x.Key);

		// Looks up one magic effect per gem bonus; each may hold several effect entries.
		var effects = data.Value.gem.effects.Select (x => MagicEffectLoader.Instance.Find (new MagicEffectId (x.bonusId.Value))).ToList ();

		for(var i = 0; i < effects.Count (); i++)
		{
			int k = 0;
			foreach(var item in effects.ElementAt (i).Effects)
			{
				var text = string.Format (effectFormat, item.Name, item.ValueString (item.Min), item.ValueString (item.Max));
				// Only the first entry of each effect carries the bonus icon.
				var iconName = k == 0 ? "inv_ico_bonus" : string.Empty;
				// The row number is i and k joined as digits, so i=1, k=2 gives 12.
				magicInfoList.Add (GenerateMagicInfoOne (iconName, text, int.Parse (""+i+k)));
				k++;
			}
		}
		SetScrollPosition ();
	}
	/// <summary>
	/// Reposion Execute
	/// </summary>
	void SetScrollPosition()
	{
		// Reposition runs first so row positions are settled before the scroll reset and the mark
		// placement read them.
		grid.Reposition ();
		scrollBar.scrollValue = 0;
		DisplayAttributMark ();
	}
	/// <summary>
	/// Attribute図の表示(Async)
	/// </summary>
	void DisplayAttributMark()
	{
		if(!IsAttributeMarkSync)
		{
			return;
		}

		StartCoroutine (AttributeMarkAsync ());
	}
	/// <summary>
	/// Does nothing while the mark is hidden, for example when magic rows are shown. Otherwise it
	/// hides the mark and waits three frames. Then, if there are at least three info rows and
	/// syncing is still on, it shows the mark on the third row (index 2). The mark is shifted right
	/// from that row's label by the measured width of a fixed tab-terminated prefix text. If it
	/// stops after the wait, the mark stays hidden.
	/// </summary>
	IEnumerator AttributeMarkAsync()
	{
		//非表示範囲でSetUIが呼ばれた場合
		if(!attributeMark.gameObject.activeSelf)
		{
			yield break;
		}
		attributeMark.gameObject.SetActive (false);

		yield return null;
		yield return null;
		yield return null;

		if(itemInfoList.Count < 3 || !IsAttributeMarkSync)
		{
			yield break;
		}

		tempLabel.Text = "属性攻撃\t";
		tempLabel.OnUpdate ();

		attributeMark.gameObject.SetActive (true);

		var label = itemInfoList [2].FindChildAs<UISysFontLabel> ("Label");

		var space = tempLabel.TextWidthPixels;
		attributeMark.transform.localPosition = new Vector3 (label.transform.localPosition.x + space, itemInfoList [2].transform.localPosition.y , 0);
	}

	/// <summary>
	/// アイテム詳細の一行を作成
	/// </summary>
	/// <returns>生成したgameObject</returns>
	GameObject GenerateItemInfoOne(string text, int count)
	{
		var createGameObject = itemInfoPrefab.InstantiateAsChildOf (grid.gameObject);
		createGameObject.name = string.Format ("Item_{0:D4}", count);

		var label = createGameObject.FindChildAs<UISysFontLabel> ("Label");
		label.Text = text;

		createGameObject.RemovePanel ();

		return createGameObject;
	}

	/// <summary>
	/// 魔法詳細の一行を作成
	/// </summary>
	/// <returns>生成したgameObject</returns>
	MagicInfo GenerateMagicInfoOne(string iconName, string text, int count)
	{
		var createGameObject = magicInfoPrefab.InstantiateAsChildOf (grid.gameObject);
		// The count becomes a four-digit name suffix, so 21 gives magic_0021. Text and icon are
		// set on the MagicInfo component itself.
		createGameObject.name = string.Format ("magic_{0:D4}", count);

		createGameObject.Name = text;
		createGameObject.IconName = iconName;

		return createGameObject;
	}
}
