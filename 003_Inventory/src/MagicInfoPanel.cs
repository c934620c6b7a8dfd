/// <summary>
/// アイテム魔力情報パネル
/// </summary>
using SolteRex;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class MagicInfoPanel : MonoBehaviour
{
    /// <summary>
    /// アイテム魔力情報パネル
    /// </summary>
    [SerializeField]
    private UIPanel magicInfoPanel;

    /// <summary>
    /// アイテム魔力情報プレハブ
    /// </summary>
    [SerializeField]
    private MagicInfo magicInfoPrefab;

    /// <summary>
    /// Gridへの参照
    /// </summary>
    [SerializeField]
    private UIGrid grid;

    /// <summary>
    /// スクロールバーへの参照
    /// </summary>
    [SerializeField]
    private GameObject scrollBar;

    /// <summary>
    /// ドラッグパネルへの参照
    /// </summary>
    [SerializeField]
    private UIDraggablePanel draggablePanel;

    #region namePlate

    /// <summary>
    /// This prefab is cloned once in Awake into namePlate, as a child at namePlatePosition. The
    /// rarity and evolution-level icons below follow the same pattern.
    /// </summary>
    [SerializeField]
    private ItemNamePlate namePlatePrefab;

    [SerializeField]
    private Vector3 namePlatePosition;

    private ItemNamePlate namePlate;

    #endregion namePlate

    #region rarityIcon

    [SerializeField]
    private RarityIcon rarityIconPrefab;

    [SerializeField]
    private Vector3 rarityIconPosition;

    private RarityIcon rarityIcon;

    #endregion rarityIcon

    #region evoLevelIcon

    [SerializeField]
    private EvoFusion.EvoLevelIcon evoLevelIconPrefab;

    [SerializeField]
    private Vector3 evoLevelIconPosition;

    private EvoFusion.EvoLevelIcon evoLevelIcon;

    #endregion evoLevelIcon

    /// <summary>
    /// アイテム
    /// </summary>
    private ItemInstance item;

    /// <summary>
    /// 表示中フラグ
    /// </summary>
    private bool isVisible = true;

    /// <summary>
    /// パネルの初期座標
    /// </summary>
    private Vector3 initLocalPosition = Vector3.zero;

    /// <summary>
    /// ゲームオブジェクトのリスト
    /// </summary>
    private List<MagicInfo> magicInfos = new List<MagicInfo>();

    /// <summary>
    /// The setter refreshes only when a different instance is assigned, so reassigning the same
    /// ItemInstance after its contents changed shows nothing new. Setting null hides the panel.
    /// </summary>
    public ItemInstance Item
    {
        get { return item; }
        set
        {
            if (ReferenceEquals(item, value)) {
                // 変更がなかった
                return;
            }
            item = value;

            // 表示を更新する
            Refresh();
        }
    }

    /// <summary>
    /// 表示中かを設定もしくは取得
    /// </summary>
    public bool IsVisible
    {
        get { return isVisible; }
        // The setter always refreshes, even if the value is unchanged. Refresh then sets the
        // active state again, so IsVisible true with no Item still ends inactive.
        set
        {
            isVisible = value;
            this.gameObject.SetActive(value);
            Refresh();
        }
    }

    /// <summary>
    /// パネルの初期座標
    /// </summary>
    public Vector3 InitLocalPosition
    {
        get { return initLocalPosition; }
        set
        {
            // This moves the object now, and it is also the position Refresh later gives the
            // magicInfoPanel transform.
            initLocalPosition = value;
            this.transform.localPosition = value;
        }
    }

    /// <summary>
    /// Refresh dereferences the three children created here, so Item or IsVisible must not be set
    /// before Awake has run.
    /// </summary>
    private void Awake()
    {
        this.rarityIcon = UnityExtensions.Instantiate(this.rarityIconPrefab);
        this.rarityIcon.transform.parent = transform;
        this.rarityIcon.transform.localPosition = rarityIconPosition;

        this.namePlate = UnityExtensions.Instantiate(this.namePlatePrefab);
        this.namePlate.transform.parent = transform;
        this.namePlate.transform.localPosition = namePlatePosition;

        this.evoLevelIcon = UnityExtensions.Instantiate(this.evoLevelIconPrefab);
        this.evoLevelIcon.transform.parent = transform;
        this.evoLevelIcon.transform.localPosition = evoLevelIconPosition;
    }

    private void Start()
    {
        Refresh();
    }

    /// <summary>
    /// 表示をリフレッシュする
    /// </summary>
    private void Refresh()
    {
        // Old rows are removed first on every path, so repeated refreshes never stack rows.
        Clear();

        // 表示中でない
        if (isVisible == false || Item == null) {
            this.gameObject.SetActive(false);
            namePlate.Item = null;
            return;
        }

        this.gameObject.SetActive(true);
        this.draggablePanel.transform.gameObject.SetActive(true);
        namePlate.Item = this.Item;
        rarityIcon.Rarity = (e_ItemGrade)this.Item.Grade;
        evoLevelIcon.Item = this.Item;

        // パネルの座標を初期位置に
        this.magicInfoPanel.gameObject.transform.localPosition = initLocalPosition;

        // This springs the draggable panel toward local zero with strength 1000, undoing scroll
        // left over from the previous item.
        SpringPanel.Begin(this.draggablePanel.gameObject, Vector3.zero, 1000);

        // With no equipment slots, a single no-effect label replaces the list.
        if (Item.EquipmentSlots.Count() == 0) {
            ShowEffectNothing();
            return;
        }

        // 魔力情報データリスト
        List<EquipmentExplanationGenerator.EffectTextData> effectList = EquipmentExplanationGenerator.GetMagicInfoList(this.Item);

        effectList.ForEach(x =>
        {
            // Each entry becomes one row whose text is the effect and value joined by a space. For
            // example, "Str" and "+5" give "Str +5".
            AddMagicInfo(x.iconName, string.Format("{0} {1}", x.effectText, x.valueText));
        });

        // Lays out all rows added above in one pass.
        grid.Reposition();
    }

    /// <summary>
    /// 魔力情報を追加
    /// </summary>
    /// <param name="iconName">アイコン名</param>
    /// <param name="name">名前</param>
    private void AddMagicInfo(string iconName, string name)
    {
        // Each row is tracked in magicInfos so that Clear can destroy it on the next Refresh.
        MagicInfo obj = magicInfoPrefab.InstantiateAsChildOf(this.grid);
        obj.RemovePanel();
        obj.IconName = iconName;
        obj.Name = name;
        // Shifts the row by +20 on x and -1 on z from its spawn position.
        obj.transform.localPosition += new Vector3(20.0f, 0.0f, -1.0f);
        magicInfos.Add(obj);
    }

    /// <summary>
    /// 魔力情報を全てクリア
    /// </summary>
    private void Clear()
    {
        // Sweeps every UISysFontLabel under the grid, which includes the no-effect label that
        // magicInfos does not track.
        this.grid.GetComponentsInChildren<UISysFontLabel>().ForEach((child) => DestroyLabel(child));

        foreach (MagicInfo child in magicInfos) {
            // Object.Destroy only takes effect at the end of the frame, so detaching first keeps
            // dying rows out of the grid's next Reposition within the same Refresh.
            child.transform.parent = null;
            Destroy(child.gameObject);
        }

        magicInfos.Clear();
    }

    private void ShowEffectNothing()
    {
        // This label is not added to magicInfos; Clear's label sweep is what removes it.
        var obj = NGUITools.AddChild<UISysFontLabel>(this.grid.gameObject);
        obj.FontSize = 20;
        obj.pivot = UIWidget.Pivot.TopLeft;
        obj.Text = EquipmentExplanationGenerator.StatusMessageType.NoEffect.ToDisplayName();
        obj.Alignment = SysFont.Alignment.Left;
        this.grid.Reposition();
    }

    private static void DestroyLabel(UISysFontLabel child)
    {
        child.transform.parent = null;
        Destroy(child.gameObject);
    }
}
