/*
 * Shows a scrollable list of character-class buttons and reports the chosen one back to a parent
 * search window. Awake only wires the close button, so CreateItems must be called afterwards to
 * fill the grid. Clicking a class button writes that class into the CharaSearchWindow on this
 * object's parent and then destroys this window. The close button or Android back destroys it
 * without changing the selection.
 */
using UnityEngine;
using System;
using Garvoria;
using SolteRex;

public class ClassSelectWindow : MonoBehaviour {

    //
    // Fields
    //
    [SerializeField]
    UISysFontLabel title;
    [SerializeField]
    UIGrid grid;
    [SerializeField]
    UIDraggablePanel scrollList;
    [SerializeField]
    GameObject closeButton;
    [SerializeField]
    GameObject buttonPrefab;

    //
    // MonoBehaviour methods
    //
    void Awake() {

        // 入力チェック
        if( null == title ) {
            Debug.LogError( "title is null" );
        }
        if( null == grid ) {
            Debug.LogError( "grid is null" );
        }
        if( null == closeButton ) {
            Debug.LogError( "closeButton is null" );
        }
        if( null == buttonPrefab ) {
            Debug.LogError( "buttonPrefab is null" );
        }
        if( null == scrollList ) {
            Debug.LogError( "scrollList is null" );
        }

        // クリック時処理設定
        UIMixedEventListener.Get( closeButton ).SetClickOrAndroidback(
            (obj) => {
                Close();
            }
        );
    }

    //
    // Private methods
    //
    void Close() {
        // Both the component and its GameObject are destroyed, so the spawned buttons go with it.
        Destroy( this );
        Destroy( gameObject );
    }

    //
    // Public methods
    //
    public void CreateItems( e_Class selected, string title_ ) {
        // Each call takes the next index, so buttons are named 0_item to 9_item in list order,
        // with All last.
        int n = 0;

        title.Text = title_;

        CreateItem( n++, selected, e_Class.Berserk );
        CreateItem( n++, selected, e_Class.Rogue );
        CreateItem( n++, selected, e_Class.Summoner );
        CreateItem( n++, selected, e_Class.Archmage );
        CreateItem( n++, selected, e_Class.Fighter );
        CreateItem( n++, selected, e_Class.Assassin );
        CreateItem( n++, selected, e_Class.Knight );
        CreateItem( n++, selected, e_Class.Mage );
        CreateItem( n++, selected, e_Class.Hunter );
        CreateItem( n++, selected, e_Class.All );

        // Called after every button exists, so the scroll view starts from the top of the full
        // list.
        scrollList.ResetPosition();
    }

    /// <summary>
    /// The All entry has no display name of its own, so its label comes from the message sheet.
    /// </summary>
    string GetAllClassMessage() {
        var types = MessageDataSheetNames.GILD;
        var uniqueid = new MessageDataId( 1, 5, 200 );
        var id = Tuple.Create( types, uniqueid );
        return MessageDataLoader.Instance.GetString( id );
    }

    void CreateItem( int no, e_Class selected, e_Class _class, bool open = true ) {

        GameObject newButton = buttonPrefab.InstantiateAsChildOf( grid.gameObject );

        var label = newButton.FindChildAs<UISysFontLabel>( "Button", "Label" );

        var background = newButton.FindChildAs<UIStateSprite>( "Button", "Background" );

        var button = newButton.FindChildAs<UILabelButton>( "Button" );

        newButton.gameObject.name = string.Format( "{0}_item", no );

        if( _class == e_Class.All ) {
            label.Text = GetAllClassMessage();
        } else {
            label.Text = _class.ToDisplayName();
        }

        // State 1 marks the current choice; with Rogue selected, only 1_item gets state 1.
        background.State = ( ( _class == selected ) ? 1 : 0 );

        // No caller passes open, so every button is enabled.
        button.isEnabled = open;

        UIClickListener.Get( button.gameObject ).onClick += ( _ ) => {
            // The parent must hold a CharaSearchWindow; _class is captured per call, so each
            // button reports its own class.
            var window = gameObject.transform.parent.gameObject.GetComponent<CharaSearchWindow>();
            window.SelectedClass = _class;
            Close();
        };

        newButton.transform.localPosition = new Vector3( 0, 0, -20f );

        // 子要素のDrawCallを省略する
        newButton.RemovePanel();
    }

}
