/*
 * Shows the prizes from a gacha draw as a scrollable list and closes on a confirm click or the
 * Android back key. Setup fills the grid from the prize list and sets the title and subtitle. Each
 * list item's icon click goes to OnClickItemSlot, which either opens an item detail window at once
 * or, for equipment with a nonzero item ID, first asks the server for details and opens the window
 * when OnRecvGmsvEquipmentDetailResult fires. Closing may start a tutorial, refreshes the quest
 * gacha effect on the main scene, raises OnClose and destroys the window.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GachaResultWindow : MonoBehaviour
{
    [SerializeField]
    private UIDraggablePanel                m_ItemList;

    [SerializeField]
    private UIDragPanelContents             m_ListItemPrefab;

    [SerializeField]
    private UISysFontLabel                  m_WindowTitle;

    [SerializeField]
    private UISysFontLabel                  m_SubTilte;

    [SerializeField]
    private ItemDetailWindow                m_itemDetailWindow;

    /// <summary>
    /// Starts with an empty handler so CloseWindow can raise it even when nothing has subscribed.
    /// </summary>
    public event Action                     OnClose = () => { };

    private void Awake()
    {
        System.GC.Collect( 2 );

        // The confirm button is found by its child name "Confirm", and its listener is stored in
        // ConfirmButtonListener, which stays null until Awake runs.
        GameObject buttonConfirm = transform.FindChildObject( "Confirm" );
        ConfirmButtonListener = UIMixedEventListener.Get( buttonConfirm );
        ConfirmButtonListener.SetClickOrAndroidback( _ =>
            {
                CloseWindow();
            } );
    }

    /// <summary>
    /// Only when the tutorial flag is set and the FANG flag is not does closing start the SYNTHESIS
    /// tutorial; in every case the main scene's gacha effect is refreshed before OnClose is raised,
    /// and the window destroys itself last.
    /// </summary>
    private void CloseWindow()
    {
        // チュートリアルフラグゲーチュートリアル中
        if ( !TutorialFactory.IsPlayerFlag( PlayerFlag.TUTORIAL ) )
        {
        }
        // チュートリアルフラグゲー牙の調整をしていない
        else if ( !TutorialFactory.IsPlayerFlag( PlayerFlag.FANG ) )
        {
            // 牙の調整カード
            TutorialFactory.CreateAndRun( TutorialFactory.TutorialID.SYNTHESIS );
        }

        MainScene.Instance.UpdateQuestGachaEffect();

        OnClose();

        Destroy( this.gameObject );
    }

    private void OnClickItemSlot( t_Commodity commodity ,
                                  UInt64 requestItemID )
    {
        // Equipment needs server data only when an item ID came with the prize; a zero ID or any
        // other category shows the commodity's own data with its grade.
        if ( ( commodity.category == e_CommodityCategory.Equip ) &&
             ( requestItemID != 0 ) )
        {
            // The darken overlay stays pushed until OnRecvGmsvEquipmentDetailResult pops it, so
            // the screen stays darkened until the reply arrives.
            MainScene.Instance.Darken.Push();

            var cli = CGmClCli.Instance;
            // The handler removes itself on the reply, so the subscription lasts for one request.
            cli.OnRecvGmsvGachaEquipmentDetailResult += this.OnRecvGmsvEquipmentDetailResult;
            var req = new GmsvGachaEquipmentDetailRequest();
            req.itemUID = requestItemID;
            cli.sendGmsvGachaEquipmentDetailRequest( req );
        }
        else
        {
            var itemDetailWindow = m_itemDetailWindow.InstantiateAsChildOf( MainScene.Instance.Anchor );
            // Places the detail window 30 units along negative z from this window's position.
            itemDetailWindow.transform.localPosition = this.transform.localPosition + Vector3.back * 30.0f;

            itemDetailWindow.SetUI( commodity ,
                                    commodity.grade );
        }
    }

    private void OnRecvGmsvEquipmentDetailResult( GmsvGachaEquipmentDetailResult param )
    {
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvGachaEquipmentDetailResult -= this.OnRecvGmsvEquipmentDetailResult;
        MainScene.Instance.Darken.Pop();

        var itemDetailWindow = m_itemDetailWindow.InstantiateAsChildOf( MainScene.Instance.Anchor );
        itemDetailWindow.transform.localPosition = this.transform.localPosition + Vector3.back * 30.0f;
        itemDetailWindow.SetUI( new ItemInstance( param.itemDetail ) );
    }

    public void Setup( String windowText ,
                       IEnumerable<GachaPrize> prizeList )
    {
        // Prize items are added under the child named "Grid" of the draggable panel.
        UIGrid itemGrid = m_ItemList.FindChildAs<UIGrid>( "Grid" );

        // 結果報酬
        foreach ( var prize in prizeList )
        {
            Debug.Log( string.Format( "{0}, displayId:{1}" ,
                                      prize.commodity.category ,
                                      prize.commodity.iconType ) );
            // RemovePanel is called on each new instance, and the item is bound to m_ItemList so
            // dragging it scrolls the list.
            var dragPanelItem = m_ListItemPrefab.InstantiateAsChildOf( itemGrid ).RemovePanel();
            dragPanelItem.draggablePanel = m_ItemList;
            dragPanelItem.transform.localPosition = Vector3.back;
            var itemInfo = dragPanelItem.GetComponent<NewGachaResultListItem>();
            itemInfo.OnClickIcon += ( x , y ) => OnClickItemSlot( x , y );
            itemInfo.Setup( prize.commodity , prize.itemUID );
        }

        // Runs after the loop so the grid is laid out once with all items, then the scrollbars and
        // scroll position are reset to match the filled grid.
        itemGrid.Reposition();
        m_ItemList.UpdateScrollbars( true );
        m_ItemList.ResetPosition();

        // メッセージ
        m_WindowTitle.Text = MessageDataLoader.Instance.FindSheet( MessageDataSheetNames.SYSM )
                                              .GetString( new MessageDataId( 211 , 0 , 0 ) );
        // The title is the fixed message (211,0,0) from the SYSM sheet, while the caller's text
        // goes in the subtitle.
        m_SubTilte.Text = windowText;
    }

    /// <summary>
    /// Set once in Awake; other code can reach the confirm button's listener through it.
    /// </summary>
    public UIMixedEventListener ConfirmButtonListener { get; private set; }
}
