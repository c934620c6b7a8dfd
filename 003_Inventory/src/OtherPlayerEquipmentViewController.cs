/*
 * Builds another player's passive-skill list and drives the panels that show that player's
 * equipment, sub-equipment and dressing items. Server replies are pushed into the controller's
 * public receive methods, which cache equipment, dressing items, unlocked sub-slots and
 * sub-equipment; the learned-skills reply is the only one the controller subscribes to itself.
 * When that reply arrives, the static helper keeps the passive skills, appends skills granted by
 * equipment slot bonus effects and raises the bonus level of skills already learned. The result
 * and the cached equipment are then stored in the status seed that the status panel displays.
 */
using SolteRex;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class OtherPlayerEquipmentPassiveSkills
{
    /// <summary>
    /// Raw entries are resolved against the skill tree of the seed's class, so PlayerClass must be
    /// set before calling; non-passive skills are dropped before any bonus effect is applied.
    /// </summary>
    public static List<LearnedSkillInstance> LearnedPassiveSkills(LearnedSkillInstanceRaw[] raws, PlayerStatusSeed statusSeed, EquippingItems items)
    {
        var skills = new List<LearnedSkillInstance>();
        var tree = SkillSrcDataLoader.Instance.GetTree(statusSeed.PlayerClass);
        foreach (var raw in raws)
        {
            var skill = new LearnedSkillInstance(tree, raw);
            if (skill.Type != e_SkillType.Passive)
            {
                continue;
            }
            skills.Add(skill);
        }
        skills = IncludeBonusEffectPassiveSkills(skills, items, statusSeed);
        return skills;
    }

    /// <summary>
    /// Collects one bonus effect per enabled slot of every equipped item, then runs additions
    /// before level-ups.
    /// </summary>
    private static List<LearnedSkillInstance> IncludeBonusEffectPassiveSkills(List<LearnedSkillInstance> skills, EquippingItems items, PlayerStatusSeed statusSeed)
    {
        var bonusEffects = items.Equipments.SelectMany(item => EffectsIncludedItem(item.Value)).ToList();
        // result refers to the caller's list; both helpers add to or replace entries in that same
        // list rather than working on a copy.
        var result = skills;
        result = IncludeBonusEffectAdditonPassiveSkills(result, bonusEffects);
        result = IncludeBonusEffectLevelUpPassiveSkills(result, bonusEffects, statusSeed);
        return result;
    }

    private static List<LearnedSkillInstance> IncludeBonusEffectAdditonPassiveSkills(List<LearnedSkillInstance> skills, List<CMagicEffectOne> effects)
    {
        // Added skills come from the BonusEffectSkillAdd tree, not from the player's class tree.
        var additionTree = SkillSrcDataLoader.Instance.GetTree(e_Class.BonusEffectSkillAdd);
        var result = skills;
        var additionEffects = effects.Where(effect => effect.Effects.Any(magicEffect => magicEffect.Src.Effect == e_MagicEffect.Skill_Add)).ToList();
        foreach (var additionEffect in additionEffects)
        {
            // Every effect of a matching entry is walked, not just the Skill_Add ones, so
            // any other effect whose group id exists in the Addition tree is appended too.
            foreach (var magicEffect in additionEffect.Effects)
            {
                var group = additionTree.Groups.FirstOrDefault(x => x.Id == magicEffect.Src.SkillGroupId);
                if (group == null)
                {
                    continue;
                }
                // The effect's value becomes the skill level, so a value of 3 yields a level-3
                // instance; duplicates are not merged, so two items granting the same group add
                // two entries.
                var instance = new LearnedSkillInstance(group, new SkillLevel((uint)magicEffect.Value));
                if (instance != null && instance.Type == e_SkillType.Passive)
                {
                    result.Add(instance);
                }
            }
        }
        return result;
    }

    private static List<LearnedSkillInstance> IncludeBonusEffectLevelUpPassiveSkills(List<LearnedSkillInstance> skills, List<CMagicEffectOne> effects, PlayerStatusSeed statusSeed)
    {
        // Only groups in the player's own class tree can be levelled up.
        var tree = SkillSrcDataLoader.Instance.GetTree(statusSeed.PlayerClass);
        var result = skills;
        var levelUpEffects = effects.Where(effect => effect.Effects.Any(magicEffect => magicEffect.Src.Effect == e_MagicEffect.LearnSkill_LvUp)).ToList();
        foreach (var levelUpEffect in levelUpEffects)
        {
            // As with additions, every effect of a matching entry is walked, so any effect whose
            // group id is in the class tree raises that skill by its value.
            foreach (var magicEffect in levelUpEffect.Effects)
            {
                var group = tree.Groups.FirstOrDefault(x => x.Id == magicEffect.Src.SkillGroupId);
                if (group == null)
                {
                    continue;
                }
                // A level-up only changes a skill already in the list; a group that has not been
                // learned is skipped rather than added.
                var skillIndex = result.FindIndex(x => x.Id == group.Id);
                if (skillIndex < 0 || result.Count <= skillIndex)
                {
                    continue;
                }
                var existsSkill = result[skillIndex];
                // The raw keeps the base level and stacks the effect on top of the existing bonus:
                // CurrentLevel 5 with BonusLevel 1 and a value of 2 gives level 4 and bonusLevel
                // 3. Because the entry is replaced below, a second effect on the same group builds
                // on the updated bonus.
                var skillRaw = new LearnedSkillInstanceRaw() { level = existsSkill.CurrentLevel - existsSkill.BonusLevel, bonusLevel = existsSkill.BonusLevel + new SkillLevel((uint)magicEffect.Value), skillGroupId = group.Id };
                var instance = new LearnedSkillInstance(tree, skillRaw);
                if (instance != null && instance.Type == e_SkillType.Passive)
                {
                    // If the rebuilt skill is not passive, the existing entry stays unchanged.
                    result[skillIndex] = instance;
                }
            }
        }
        return result;
    }

    private static List<CMagicEffectOne> EffectsIncludedItem(ItemInstance equipment)
    {
        // Only enabled slots contribute, one bonus effect each.
        return equipment.EnableEquipmentSlots.Select(slot => slot.BonusEffect).ToList();
    }
}

/// <summary>
/// Shows another player's equipment in three switchable panels. The caller sets the player's
/// identity with SetStatus, feeds server replies into the public OnRecv methods, then calls
/// UpdateStatus.
/// </summary>
public class OtherPlayerEquipmentViewController : MonoBehaviour
{
    [SerializeField]
    private OtherPlayerEquipmentPanel _equipmentPanel;

    [SerializeField]
    private OtherPlayerSubEquipPanel _subEquipmentPanel;

    [SerializeField]
    private OtherPlayerDressingEquipPanel _dressingEquipmentPanel;

    [SerializeField]
    private SubEquipmentBonusEffectDialog subEquipEffectDialogPrefab;

    [SerializeField]
    private GameObject _itemInfoPanelPlace;

    [SerializeField]
    private SubEquipmentBonusEffectDialog subEquipmentBonusEffectDialogPrefab;

    [SerializeField]
    private OtherPlayerStatusInfoPanel statusPanel;

    [SerializeField]
    private GameObject _toggleEquipButton;

    [SerializeField]
    private GameObject _toggleSubEquipButton;

    [SerializeField]
    private GameObject _toggleDressingButton;

    [SerializeField]
    private UILabelButton _showEffectedBonusListButton;

    [SerializeField]
    private UILabelButton _showStatusButton;

    [SerializeField]
    private ItemInfoPanel _itemInfoPanelPrefab;

    [SerializeField]
    private MagicInfoPanel _magicInfoPanelPrefab;

    [SerializeField]
    private UILabelButton _toggleItemInfoButton;

    /// <summary>
    /// Maps each toggle kind to its button and panel; it is filled once in Awake and walked by
    /// ToggleView.
    /// </summary>
    private Dictionary<ValueWrapper<OtherPlayerEquipmentPanelToggleKind>, OtherPlayerEquipmentPanelToggleButton> _categoryButtons = new Dictionary<ValueWrapper<OtherPlayerEquipmentPanelToggleKind>, OtherPlayerEquipmentPanelToggleButton>();

    /// <summary>
    /// Kind of the panel currently shown; ToggleView compares against it to ignore a click on the
    /// active button.
    /// </summary>
    private OtherPlayerEquipmentPanelToggleKind _currentView;
    private EquippingItems _otherPlayerEquipments = new EquippingItems();
    private OtherPlayerDressingEquipData _otherPlayerDressingEquip = new OtherPlayerDressingEquipData();
    /// <summary>
    /// Stays null until the sub-equipment reply arrives, and is passed to panels, dialogs and the
    /// seed as it is.
    /// </summary>
    private SubEquipmentHolder _otherPlayerSubEquipmentHolder;
    private List<SubSlotPlace> _unlockedSubEquipmentSlots = new List<SubSlotPlace>();
    private PlayerStatusSeed _statusSeed = new PlayerStatusSeed();
    private ItemInfoPanel _itemInfoPanel;
    private MagicInfoPanel _magicInfoPanel;

    /// <summary>
    /// Shared local position given to both info panels, so they sit in the same place.
    /// </summary>
    private readonly Vector3 infoPanelPosition = new Vector3(-96f, 0f, -1f);
    private string playerName;
    private CharacterUID _targetCharacterUID;
    public uint PlayerLevel;

    /// <summary>
    /// Start and end fire around the learned-skills request; the empty default handlers let both be
    /// invoked without null checks.
    /// </summary>
    public event System.Action OnRefreshStart = () => { };

    public event System.Action OnRefreshEnd = () => { };

    private void OnDestroy()
    {
        // Pairs with the subscription in Awake, so the client singleton stops calling into a
        // destroyed controller.
        CGmClCli.Instance.OnRecvGmsvReplyOtherPlayerLearnedSkills -= OnRecvGmsvReplyOtherPlayerLearnedSkills;
    }

    public bool IsEnabled
    {
        get
        {
            return gameObject.activeSelf;
        }
        set
        {
            gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// SetStatus must come first, because the request uses the stored UID and the reply handler
    /// uses the stored class.
    /// </summary>
    public void UpdateStatus()
    {
        ShowEquipmentView();
        RequestLearnedSkills();
    }

    public void SetStatus(CharacterUID uid, string name, CharacterLevel level, e_Class playerClass)
    {
        // Level and class go into the seed that the status panel later shows; the class also
        // selects the skill tree.
        _statusSeed.Level = (uint)level;
        _statusSeed.PlayerClass = playerClass;
        _targetCharacterUID = uid;
        playerName = name;
    }

    private void RequestLearnedSkills()
    {
        var cli = CGmClCli.Instance;
        var param = new GmsvRequestOtherPlayerLearnedSkills();
        param.targetUID = _targetCharacterUID;
        cli.sendGmsvRequestOtherPlayerLearnedSkills(param);
        // OnRefreshStart fires after sending; the matching OnRefreshEnd comes from the reply
        // handler.
        OnRefreshStart();
    }

    public void OnRecvGmsvReplyOtherPlayerEquipment(GmsvReplyOtherPlayerEquipment param)
    {
        // Must arrive before the learned-skills reply, because that reply reads this cache to
        // apply equipment bonus effects.
        _otherPlayerEquipments.OnSync(param.equipItemList);
    }

    public void OnRecvGmsvReplyOtherPlayerDressingEquipment(GmsvReplyOtherPlayerDressingEquipment param)
    {
        _otherPlayerDressingEquip.OnRecvGmsvReplyOtherPlayerDressingEquipment(param);
    }

    public void OnRecvGmsvReplyOtherPlayerSubEquipmentUnlockSlots(GmsvReplyOtherPlayerSubEquipmentUnlockSlots param)
    {
        _unlockedSubEquipmentSlots = param.subSlotPlaceList.ToList();
    }

    public void OnRecvGmsvReplyOtherPlayerSubEquipment(GmsvReplyOtherPlayerSubEquipment param)
    {
        _otherPlayerSubEquipmentHolder = new SubEquipmentHolder(param.subEquipItemList.ToList());
    }

    private void OnRecvGmsvReplyOtherPlayerLearnedSkills(GmsvReplyOtherPlayerLearnedSkills param)
    {
        if (param.result == RequestOtherPlayerLearnedSkillsResult.Success)
        {
            // Skills are rebuilt and the equipment and sub-equipment caches are stored in the seed
            // only on success; on failure the seed keeps its previous contents.
            _statusSeed.LearnedSkills = OtherPlayerEquipmentPassiveSkills.LearnedPassiveSkills(param.learnts, _statusSeed, _otherPlayerEquipments);
            _statusSeed.EquippingItems = _otherPlayerEquipments;
            _statusSeed.SubEquipmentHolder = _otherPlayerSubEquipmentHolder;
        }
        // Fires whatever the result, so listeners can always leave their refresh state.
        OnRefreshEnd();
    }

    void Awake()
    {
        // Each entry ties a toggle kind, wrapped for the dictionary key type, to its item box
        // category, button and panel.
        _categoryButtons.Add(
            (ValueWrapper<OtherPlayerEquipmentPanelToggleKind>)OtherPlayerEquipmentPanelToggleKind.Dressing,
            new OtherPlayerEquipmentPanelToggleButton(
                e_ItemBoxType.Dressing, _toggleDressingButton, _dressingEquipmentPanel.gameObject));

        _categoryButtons.Add(
            (ValueWrapper<OtherPlayerEquipmentPanelToggleKind>)OtherPlayerEquipmentPanelToggleKind.SubEquip,
            new OtherPlayerEquipmentPanelToggleButton(
                e_ItemBoxType.SubEquipment, _toggleSubEquipButton, _subEquipmentPanel.gameObject));

        _categoryButtons.Add(
            (ValueWrapper<OtherPlayerEquipmentPanelToggleKind>)OtherPlayerEquipmentPanelToggleKind.Equipment,
            new OtherPlayerEquipmentPanelToggleButton(
                e_ItemBoxType.Equip, _toggleEquipButton, _equipmentPanel.gameObject));

        UIClickListener.Get(_toggleEquipButton).onClick += obj => ShowEquipmentView();
        UIClickListener.Get(_toggleSubEquipButton).onClick += obj => ShowSubEquipmentView();
        UIClickListener.Get(_toggleDressingButton).onClick += obj => ShowDressingEquipmentView();

        // Both info panels are created once under the same parent; the magic panel starts hidden.
        _itemInfoPanel = _itemInfoPanelPrefab.InstantiateAsChildOf(_itemInfoPanelPlace);
        _itemInfoPanel.InitLocalPosition = infoPanelPosition;
        _magicInfoPanel = _magicInfoPanelPrefab.InstantiateAsChildOf(_itemInfoPanelPlace);
        _magicInfoPanel.InitLocalPosition = infoPanelPosition;
        _magicInfoPanel.IsVisible = false;
        UIClickListener.Get(_toggleItemInfoButton.gameObject).onClick += delegate
        {
            var magicLabel = _toggleItemInfoButton.FindChildAs<UISysFontLabel>("MagicLabel");
            var itemLabel = _toggleItemInfoButton.FindChildAs<UISysFontLabel>("ItemLabel");
            // Each click flips both panels. The magic label's enabled state follows the item
            // panel's visibility and the item label's follows the magic panel's. The button's
            // label is then set to whichever label is enabled, checking the magic label first.
            _itemInfoPanel.IsVisible = magicLabel.enabled = !_itemInfoPanel.IsVisible;
            _magicInfoPanel.IsVisible = itemLabel.enabled = !_magicInfoPanel.IsVisible;
            if (magicLabel.enabled)
            {
                _toggleItemInfoButton.label = magicLabel.gameObject;
            }
            else
            {
                _toggleItemInfoButton.label = itemLabel.gameObject;
            }
        };

        UIClickListener.Get(_showEffectedBonusListButton.gameObject).onClick += OnClickShowEffectedBonusListButton;
        UIClickListener.Get(_showStatusButton.gameObject).onClick += OnClickStatusButton;
        
        // All three panels share one click handler, which feeds both info panels.
        _subEquipmentPanel.OnClickItemSlot += OnClickItem;
        _equipmentPanel.OnClickItemSlot += OnClickItem;
        _dressingEquipmentPanel.OnClickItemSlot += OnClickItem;

        // Subscribed here and removed in OnDestroy.
        CGmClCli.Instance.OnRecvGmsvReplyOtherPlayerLearnedSkills += OnRecvGmsvReplyOtherPlayerLearnedSkills;
    }

    private void ShowEquipmentView()
    {
        // Returns early when Equipment is already shown, so a repeated click does not refresh the
        // icons.
        if (!ToggleView(OtherPlayerEquipmentPanelToggleKind.Equipment))
        {
            return;
        }
        _equipmentPanel.RefreshIcons(_otherPlayerEquipments.Equipments);
    }

    private void ShowSubEquipmentView()
    {
        if (!ToggleView(OtherPlayerEquipmentPanelToggleKind.SubEquip))
        {
            return;
        }
        // Unlocked slots are set before the items are assigned, using whatever the last replies
        // cached.
        _subEquipmentPanel.SetUnlockedSlotList(_unlockedSubEquipmentSlots);
        _subEquipmentPanel.AssignSubEquipments(_otherPlayerSubEquipmentHolder);
    }

    private void ShowDressingEquipmentView()
    {
        if (!ToggleView(OtherPlayerEquipmentPanelToggleKind.Dressing))
        {
            return;
        }
        // The dressing panel also receives the regular equipment.
        _dressingEquipmentPanel.RefreshIcons(_otherPlayerDressingEquip.Equipments, _otherPlayerEquipments);
    }

    private bool ToggleView(OtherPlayerEquipmentPanelToggleKind type)
    {
        // Re-selecting the current kind does nothing and returns false, so callers skip their
        // refresh.
        if (type == _currentView)
        {
            return false;
        }
        _categoryButtons.ForEach(b =>
        {
            var on = (OtherPlayerEquipmentPanelToggleKind)b.Key == type;
            // The selected button's sprite gets state 0 and its panel is activated; every other
            // button gets state 1 and its panel is hidden.
            b.Value.sprite.State = on ? 0 : 1;
            b.Value.panel.SetActive(on);
        });
        _currentView = type;
        // Switching panels clears the selected item from each enabled info panel.
        if (_itemInfoPanel.enabled)
        {
            _itemInfoPanel.Item = null;
        }
        if (_magicInfoPanel.enabled)
        {
            _magicInfoPanel.Item = null;
        }
        return true;
    }

    private void OnClickItem(ItemSlot itemSlot)
    {
        // Both panels receive the item, so toggling between them shows the same selection.
        _itemInfoPanel.Item = itemSlot.Item;
        _magicInfoPanel.Item = itemSlot.Item;
    }

    private void OnClickShowEffectedBonusListButton(GameObject a)
    {
        // The dialog is created and shown asynchronously under this object, with the equipment and
        // a sub-equipment holder that may still be null.
        StartCoroutine(subEquipmentBonusEffectDialogPrefab.InstantiateShowAsync(gameObject, -100, _otherPlayerEquipments, _otherPlayerSubEquipmentHolder));
    }

    private void OnClickStatusButton(GameObject a)
    {
        // A new panel is created on each click; its skills are filled only after a successful
        // learned-skills reply.
        var panel = statusPanel.InstantiateAsChildOfKeepTransform(gameObject);
        panel.Setup(playerName, _statusSeed, _otherPlayerEquipments);
    }

    /// <summary>
    /// Groups a toggle button with the panel it reveals; the state sprite is looked up once from
    /// the button's Background child.
    /// </summary>
    private class OtherPlayerEquipmentPanelToggleButton
    {
        public e_ItemBoxType category;
        public GameObject gameObject;
        public GameObject panel;
        public UIStateSprite sprite;

        public OtherPlayerEquipmentPanelToggleButton(e_ItemBoxType c, GameObject o, GameObject p)
        {
            category = c;
            gameObject = o;
            panel = p;
            sprite = gameObject.FindChildAs<UIStateSprite>("Background");
        }
    }
}
