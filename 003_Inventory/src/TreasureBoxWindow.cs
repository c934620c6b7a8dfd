/*
 * Shows the treasure boxes the player holds as a paged list, with a row of category filter buttons
 * and a sort-direction toggle. Start waits for HavingTreasureBoxCache, builds the category buttons
 * and the list, and subscribes to cache updates so the view is rebuilt whenever the held boxes
 * change. In parallel it asks the server about temporary treasure storage and answers with a
 * dialog. Each rebuild fills treasureDataList, sorts it, and redraws it through
 * ShowTreasureBoxList. nowSelectCategoryId and IsAscendingOrder outlive rebuilds, so the filter
 * and the sort direction carry over. The nested tutorial helper reaches into the window's private
 * controls to lock or highlight parts of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using Aiming.IteratorTasks;
using SolteRex;

/// <summary>
/// 宝箱ウィンドウ
/// </summary>
public sealed class TreasureBoxWindow : Window {
    // Property: CloseButtonListener
    public UIMixedEventListener CloseButtonListener { get; private set; }

    // SerializeField ResultWindow
    [SerializeField]
    private OpenTreasureBoxResultWindow ResultWindow;

    // SerializeField TreasureBoxList
    [SerializeField]
    private UIPageScrollList TreasureBoxList;

    // SerializeField CategoryButtonList
    [SerializeField]
    private UIPageScrollList CategoryButtonList;

    // SerializeField TreasureBoxListItemPrefab
    [SerializeField]
    private TreasureBoxListItem TreasureBoxListItemPrefab;

    // SerializeField CategoryButtonPrefab
    [SerializeField]
    private TreasureBoxCategoryButton CategoryButtonPrefab;

    // SerializeField CloseButton
    [SerializeField]
    private UIButton CloseButton;

    // SerializeField LevelSortButton
    [SerializeField]
    private UIImageLabelButton LevelSortButton;

    // UISysFontLabel sortButtonLabel
    private UISysFontLabel sortButtonLabel;

    // HavingTreasureBoxCache havingTreasureBoxCache
    private HavingTreasureBoxCache havingTreasureBoxCache;

    // TreasureBoxCategoryID nowSelectCategoryId
    private TreasureBoxCategoryID nowSelectCategoryId;

    // IsAscendingOrder
    private bool IsAscendingOrder = false;

    // IsTutorialScene
    public bool IsTutorialScene = false;

    /// <summary>
    /// Created on first read of the Tutorial property and kept for the window's lifetime.
    /// </summary>
    private TreasureBoxTutorial tutorial;

    /// <summary>
    /// Working list of (box id, display data) pairs. The show-all and show-category methods fill
    /// it, SortTreasureBoxList replaces it with a reordered copy, and ShowTreasureBoxList turns it
    /// into list items.
    /// </summary>
    private List<Tuple<TreasureBoxId, TreasureBoxDisplayData>> treasureDataList = new List<Tuple<TreasureBoxId, TreasureBoxDisplayData>>();

    // AscendingOrderMessageID
    private static readonly MessageDataId AscendingOrderMessageID = new MessageDataId(27u, 0u, 1u);

    // DescendingOrderMessageID
    private static readonly MessageDataId DescendingOrderMessageID = new MessageDataId(27u, 0u, 2u);

    // Method: Awake
    private void Awake()
    {
        // Starts a cache load as soon as the window wakes, with its result discarded; Start issues
        // its own Load and waits on that one.
        HavingTreasureBoxCache.Load(false).RunInGlobalContext();
        CloseButtonListener = UIMixedEventListener.Get(CloseButton.gameObject);
        // Both a click and the Android back key route to OnClick_CloseButton.
        CloseButtonListener.SetClickOrAndroidback(OnClick_CloseButton);
        UIClickListener.Get(LevelSortButton.gameObject).onClick += OnClick_SortButton;
        // SortTreasureBoxList writes this label, so the child named "TextLabel" must exist before
        // the first sort runs from Start.
        sortButtonLabel = LevelSortButton.FindChildAs<UISysFontLabel>("TextLabel");
        TreasureBoxList.IsPageLoop = true;
    }

    // Method: Start
    private void Start()
    {
        // If the window fails to open, no darken is pushed, no cache subscription is made and no
        // server request is sent.
        if (!WindowOpen())
        {
            return;
        }

        // Each Push has one matching Pop: this one in the load callback, the one at 96 in the
        // storage reply handler; if a callback never fires, its darken layer stays.
        MainScene.Instance.Darken.Push();
        HavingTreasureBoxCache.Load(false).OnComplete(x => {
            BuildTreasureBoxList(x.Result);
            // Subscribed only after the first build; OnDestroy removes this handler again.
            havingTreasureBoxCache.update += BuildTreasureBoxList;
            MainScene.Instance.Darken.Pop();
        }).Start(new CoroutineRunner(this));

        MainScene.Instance.Darken.Push();
        // The handler is attached before the request is sent so that the reply cannot arrive
        // unhandled.
        CGmClCli.Instance.OnRecvGmsvCheckTemporaryTreasureStorageResult += OnRecvGmsvCheckTemporaryTreasureStorageResult;
        CGmClCli.Instance.sendGmsvCheckTemporaryTreasureStorageRequest(new GmsvCheckTemporaryTreasureStorageRequest());
    }

    // Method: OnRecvGmsvCheckTemporaryTreasureStorageResult
    private void OnRecvGmsvCheckTemporaryTreasureStorageResult(GmsvCheckTemporaryTreasureStorageResult result)
    {
        // Detaching first makes the handler run once per request.
        CGmClCli.Instance.OnRecvGmsvCheckTemporaryTreasureStorageResult -= OnRecvGmsvCheckTemporaryTreasureStorageResult;
        MainScene.Instance.Darken.Pop();

        // With nothing stored the dialog is skipped and only the darken is lifted.
        if (!result.storedAnyItems)
        {
            return;
        }

        // Whether any treasures were stored picks both the dialog body text and what its button
        // does.
        Boolean hasGotEquipmentTreasure = result.storedTreasures
            .Any();
        var messageId = hasGotEquipmentTreasure
            ? new MessageDataId(27u, 8u, 2u)
            : new MessageDataId(27u, 8u, 4u);
        var dialog = BasicDialog.Instantiate(40f);
        dialog.Setup(
                MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(27u, 8u, 1u)),
                MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, messageId),
                MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(27u, 8u, 3u)),
                (go) => {
                    // With stored treasures the button opens a result window listing them;
                    // otherwise it sends the check notification to the server instead.
                    if (hasGotEquipmentTreasure)
                    {
                        var resultWindow = ResultWindow.InstantiateAsChildOf(MainScene.Instance.Anchor.gameObject);
                        // Shifts the result window's local z by -75 from where it was created.
                        resultWindow.transform.localPosition += Vector3.back * 75f;
                        var message = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(27u, 3u, 2u));
                        resultWindow.Setup(message, result.storedTreasures);
                    }
                    else
                    {
                        CGmClCli.Instance.sendGmsvCheckTemporaryTreasureStorageNotification(new GmsvCheckTemporaryTreasureStorageNotification());
                    }

                    // The dialog closes after either branch.
                    dialog.Close();
                },
                SysFont.Alignment.CENTER
        );
    }

    // Method: BuildTreasureBoxList
    private void BuildTreasureBoxList(HavingTreasureBoxCache cache)
    {
        // The cache is stored before the player check so that later calls and the unsubscribe in
        // OnDestroy use the newest cache even when the build is skipped.
        havingTreasureBoxCache = cache;
        if (COwnPlayerData.Instance == null)
        {
            return;
        }

        // Both lists are cleared so that repeated cache updates don't stack duplicate buttons or
        // items.
        CategoryButtonList.Clear();
        TreasureBoxList.Clear();

        List<TreasureBoxIconSorter.TreasureBoxIconCount> iconCounts = TreasureBoxIconSorter.TreasureBoxesSortByCategoryForDisplay(cache.havingTreasureBoxes.GetTreasureBoxes());
        // No held boxes: the caution label is shown, sorting is disabled, and both lists stay
        // empty.
        if (iconCounts.Count() == 0)
        {
            transform.FindChild("CoutionLabel").gameObject.SetActive(true);
            LevelSortButton.isEnabled = false;
            return;
        }

        // カテゴリーボタン作成
        IEnumerable<TreasureBoxCategoryID> allCategory = iconCounts
            .Select(x => x.CategoryID)
            .Distinct();

        // One button per distinct category, in the order the sorter returned them.
        foreach (var categoryId in allCategory)
        {
            var categoryButton = CategoryButtonList.AddChild<TreasureBoxCategoryButton>(CategoryButtonPrefab.gameObject);
            // The button is marked when any held box of this category has false in the second item
            // of its confirmed entry; boxes whose data lookup returns null are ignored.
            Boolean isAnyUnchecked = havingTreasureBoxCache.havingTreasureBoxes.GetTreasureBoxesContainsConfirmed().Any(y =>
            {
                var treasureBox = TreasureBoxDataLoader.Instance.Find(y.Key);
                return treasureBox != null && categoryId == treasureBox.m_CategoryID && !y.Value.Item2;
            });
            UInt32 iconId = TreasureBoxDataLoader.Instance.FindCategorySetting(categoryId).IconID;
            categoryButton.SetTreasureBoxIcon(new MulId(iconId), categoryId, isAnyUnchecked);
            // Buttons are recreated on every rebuild, so each new button gets its own handler.
            categoryButton.OnClickFilterButton += (TreasureBoxCategoryID id) =>
            {
                OnClickFilterButton(id);
            };
        }

        if (CategoryButtonList.CurrentItemCount == 0)
        {
            return;
        }

        // The selection is kept only if that category still exists; for example, if the cache
        // update removed the last box of the selected category, the selection becomes null and all
        // boxes are shown.
        nowSelectCategoryId = allCategory.Any(x => x == nowSelectCategoryId) ? nowSelectCategoryId : null;

        if (nowSelectCategoryId == null)
        {
            TreasureBoxShowAll();
        }
        else
        {
            TreasureBoxShowCategory(nowSelectCategoryId);
        }
    }

    // Method: ShowTreasureBoxList
    private void ShowTreasureBoxList()
    {
        // An empty data list leaves the scroll list as it is.
        if (treasureDataList.Count == 0)
        {
            return;
        }

        // The page is read before Clear and restored at 220, clamped to MaxPage; for example, page
        // 5 with a new MaxPage of 3 becomes page 3.
        int page = TreasureBoxList.CurrentPage;
        TreasureBoxList.Clear();
        foreach (var treasureData in treasureDataList)
        {
            var box = TreasureBoxList.AddChild<TreasureBoxListItem>(TreasureBoxListItemPrefab.gameObject);
            if (null == box)
            {
                continue;
            }

            box.Setup(treasureData.Item1, treasureData.Item2);
        }

        TreasureBoxList.CurrentPage = (page >= TreasureBoxList.MaxPage) ? TreasureBoxList.MaxPage : page;
    }

    // Method: TreasureBoxShowAll
    private void TreasureBoxShowAll()
    {
        // Cleared first so the list never mixes results from the previous filter.
        treasureDataList.Clear();
        if (CategoryButtonList.CurrentItemCount == 0)
        {
            return;
        }

        // No category is selected in this view, so every frame is turned off.
        CategoryButtonList.ScrollListItems.ForEach(
            x =>
            {
                x.GetComponent<TreasureBoxCategoryButton>()
                 .SetFrameEnabled(false);
            }
        );

        foreach (var havingTreasureBox in havingTreasureBoxCache.havingTreasureBoxes.GetTreasureBoxes())
        {
            // Boxes with no display data are skipped.
            var displayData = TreasureBoxDisplayData.GenerateTreasureBoxDisplayData(havingTreasureBox.Key, havingTreasureBox.Value);
            if (displayData == null)
            {
                continue;
            }

            treasureDataList.Add(Tuple.Create(havingTreasureBox.Key, displayData));
        }

        SortTreasureBoxList(IsAscendingOrder);
        ShowTreasureBoxList();
    }

    // Method: TreasureBoxShowCategory
    private void TreasureBoxShowCategory(TreasureBoxCategoryID id)
    {
        treasureDataList.Clear();
        if (CategoryButtonList.CurrentItemCount == 0)
        {
            return;
        }

        // Frames are compared with nowSelectCategoryId rather than id; both callers pass
        // nowSelectCategoryId, so the two agree.
        CategoryButtonList.ScrollListItems.ForEach(x => {
            TreasureBoxCategoryButton categoryButton = x.GetComponent<TreasureBoxCategoryButton>();
            categoryButton.SetFrameEnabled(categoryButton.CategoryID == nowSelectCategoryId);
        });

        foreach (var havingTreasureBox in havingTreasureBoxCache.havingTreasureBoxes.GetTreasureBoxes())
        {
            TreasureBoxDisplayData displayData = TreasureBoxDisplayData.GenerateTreasureBoxDisplayData(havingTreasureBox.Key, havingTreasureBox.Value);
            // Only boxes whose display category matches the selection are kept.
            if (displayData == null || displayData.CategoryID != nowSelectCategoryId)
            {
                continue;
            }

            treasureDataList.Add(Tuple.Create(havingTreasureBox.Key, displayData));
        }

        // Sent every time a category is shown, including rebuilds caused by cache updates.
        CGmClCli.Instance.sendGmsvTreasureBoxConfirmedCategory(new GmsvTreasureBoxConfirmedCategory {
            m_categoryId = id
        });

        SortTreasureBoxList(IsAscendingOrder);
        ShowTreasureBoxList();
    }

    // Method: SortTreasureBoxList
    private void SortTreasureBoxList(Boolean isAscending)
    {
        // With an empty list the label is not updated either, so it keeps its previous text.
        if (treasureDataList.Count == 0)
        {
            return;
        }

        sortButtonLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, (isAscending ? AscendingOrderMessageID : DescendingOrderMessageID));
        if (isAscending)
        {
            // LINQ OrderBy is stable and each later call becomes the primary key, so the final
            // order is by SortOrder, then IconID, then Level, then box id. The descending branch
            // applies the same keys in reverse.
            treasureDataList = treasureDataList.OrderBy(x => x.Item1)
                                               .OrderBy(x => x.Item2.Level)
                                               .OrderBy(x => x.Item2.IconID)
                                               .OrderBy(x => x.Item2.SortOrder)
                                               .ToList();
        }
        else
        {
            treasureDataList = treasureDataList.OrderByDescending(x => x.Item1)
                                               .OrderByDescending(x => x.Item2.Level)
                                               .OrderByDescending(x => x.Item2.IconID)
                                               .OrderByDescending(x => x.Item2.SortOrder)
                                               .ToList();
        }
    }

    // Method: OnClickFilterButton
    private void OnClickFilterButton(TreasureBoxCategoryID id)
    {
        // Clicking the already-selected category clears the filter and shows all boxes.
        if (nowSelectCategoryId == id)
        {
            nowSelectCategoryId = null;
            TreasureBoxShowAll();
        }
        else
        {
            nowSelectCategoryId = id;
            TreasureBoxShowCategory(nowSelectCategoryId);
        }
    }

    // Method: OnClick_SortButton
    private void OnClick_SortButton(GameObject go)
    {
        // The field starts false, so the first click switches to ascending.
        IsAscendingOrder = !IsAscendingOrder;
        SortTreasureBoxList(IsAscendingOrder);
        ShowTreasureBoxList();
    }

    // Method: OnDestroy
    protected override void OnDestroy()
    {
        MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.NewTreasureBox, false);
        // Unity's bool conversion skips a null or destroyed cache, which is the case when Start
        // returned early or the load never finished.
        if (havingTreasureBoxCache)
        {
            havingTreasureBoxCache.update -= BuildTreasureBoxList;
        }
        base.OnDestroy();
    }

    // Method: OnClick_CloseButton
    private void OnClick_CloseButton(GameObject go)
    {
        // The load runs on a runner built from MainScene.Instance rather than this window, and
        // Close follows at once without waiting for it.
        HavingTreasureBoxCache.Load(false)
          .OnComplete(cache =>
          {
              // When no boxes remain, the new icon on the main menu's treasure button is cleared.
              if (cache.Result.havingTreasureBoxes.GetTreasureBoxes().Count() < 1)
              {
                  MainScene.Instance.MainMenu.TreasureOpenButton.SetNewIcon(false);
              }
          })
          .Start(new CoroutineRunner(MainScene.Instance));

        Close();
    }

    // Property: Tutorial
    public TreasureBoxTutorial Tutorial
    {
        // Lazily creates the helper on first access and returns the same instance afterwards.
        get
        {
            if (tutorial == null)
            {
                tutorial = new TreasureBoxTutorial(this);
            }

            return tutorial;
        }
    }

    // Class: TreasureBoxTutorial
    public class TreasureBoxTutorial
    {
        /// <summary>
        /// As a nested class the helper can read the window's private serialized controls through
        /// this reference.
        /// </summary>
        private TreasureBoxWindow parent;

        public TreasureBoxTutorial(TreasureBoxWindow parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Applies the same state to every list item's icon and name, and to the sort button.
        /// </summary>
        public void SetTreasureListEnabled(Boolean enabled)
        {
            parent.TreasureBoxList.ScrollListItems.ForEach(
                x => {
                    SetTreasureBoxButtonEnabled(x, enabled, enabled);
                }
            );

            parent.LevelSortButton.isEnabled = enabled;
        }

        public void SetTreasureBoxButtonEnabled(GameObject obj, Boolean iconEnabled, Boolean boxNameEnabled)
        {
            obj.FindChildAs<UIButton>("ItemIcon").isEnabled = iconEnabled;
            obj.FindChildAs<UIImageLabelButton>("TreasureBoxName").isEnabled = boxNameEnabled;
            // The number label is greyed out whenever the name button is disabled.
            obj.FindChildAs<UISysFontLabel>("TreasureBoxName", "Number").color = boxNameEnabled ? Color.white : Color.gray;
        }

        public void CategoryButtonTutorialSetting(Boolean select)
        {
            // Expects at least two category buttons: the first stays clickable and shows Selected
            // or Normal, and the second is locked as Disabled.
            GameObject categoryButtonObj = parent.CategoryButtonList.ScrollListItems[0];
            categoryButtonObj.FindChildAs<UIButton>("icon").isEnabled = true;
            categoryButtonObj.FindChildAs<UIStateSprite>("frame").State = select
                ? (int)TreasureBoxCategoryButton.State.Selected
                : (int)TreasureBoxCategoryButton.State.Normal;

            GameObject confirmedButtonObj = parent.CategoryButtonList.ScrollListItems[1];
            confirmedButtonObj.FindChildAs<UIButton>("icon").isEnabled = false;
            confirmedButtonObj.FindChildAs<UIStateSprite>("frame").State = (int)TreasureBoxCategoryButton.State.Disabled;
        }

        public GameObject GetTopTreasureBoxButton()
        {
            // The first list item gets its icon disabled and its name enabled, and its name object
            // is returned.
            GameObject parentObj = parent.TreasureBoxList.ScrollListItems[0];
            SetTreasureBoxButtonEnabled(parentObj, false, true);
            return parentObj.FindChildObject("TreasureBoxName");
        }

        public UISprite GetSelectCategoryButton()
        {
            return parent.CategoryButtonList.ScrollListItems[0].FindChildAs<UISprite>("icon");
        }

        public GameObject GetCloseButton()
        {
            return parent.CloseButton.gameObject;
        }

        public Boolean IsExistOperateWindow()
        {
            // Looks for an operate window among the children of the main anchor; the check at 444
            // does the same for a result window.
            return null != MainScene.Instance.Anchor.GetComponentInTrueChildren<TreasureBoxOperateWindow>();
        }

        public Boolean IsExistResultWindow()
        {
            return null != MainScene.Instance.Anchor.GetComponentInTrueChildren<OpenTreasureBoxResultWindow>();
        }
    }
}
