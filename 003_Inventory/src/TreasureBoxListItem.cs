/*
 * A row in the treasure box list that shows one box's name, count and icon and opens either the
 * operate window or the contents list window for it. Awake looks up the two labels and wires both
 * window buttons, leaving the name and icon buttons disabled. Setup must run after Awake, because
 * it writes to those labels, and it is what enables the buttons. Both open handlers pass the row's
 * BoxId and DisplayData to the newly opened window.
 */
using System;
using SolteRex;
using UnityEngine;

internal class TreasureBoxListItem : MonoBehaviour
{
    public SolteRex.TreasureBoxId BoxId { get; private set; }
    public TreasureBoxDisplayData DisplayData { get; private set; }

    [SerializeField]
    private OpenWindowButton OperateWindowOpenButton = null;

    [SerializeField]
    private OpenWindowButton ContentsListWindowOpenButton = null;

    [SerializeField]
    private UIIconSprite iconSprite = null;

    [SerializeField]
    private UIImageLabelButton nameButton = null;

    [SerializeField]
    private UIButton iconButton = null;

    private UISysFontLabel NameLabel = null;
    private UISysFontLabel NumberLabel = null;

    private void Awake()
    {
        // Both labels are looked up under the operate button's object, not under nameButton, and a
        // missing one is only logged.
        NameLabel = OperateWindowOpenButton.gameObject.FindChildAs<UISysFontLabel>("Name");
        if (null == NameLabel)
        {
            Debug.LogError(string.Format("Failed to findChild() name\"Name\" in \"{0}\"Object", nameButton.name));
        }

        NumberLabel = OperateWindowOpenButton.gameObject.FindChildAs<UISysFontLabel>("Number");
        if (null == NumberLabel)
        {
            Debug.LogError(string.Format("Failed to findChild() name\"Number\" in \"{0}\"Object", nameButton.name));
        }

        OperateWindowOpenButton.OpenWindow += OperateWindowOpen;
        ContentsListWindowOpenButton.OpenWindow += ContentsListWindowOpen;

        nameButton.enabled = false;
        iconButton.enabled = false;
    }

    private void Start()
    {
        this.RemovePanel();
    }

    public void Setup(SolteRex.TreasureBoxId boxId, TreasureBoxDisplayData displayData)
    {
        DisplayData = displayData;

        // With null data the row returns early, so BoxId keeps its old value and the buttons stay
        // as they were, disabled unless an earlier Setup enabled them.
        if (DisplayData == null) {
            return;
        }

        BoxId = boxId;
        NameLabel.Text = DisplayData.NameWithLv;
        NumberLabel.Text = DisplayData.NumberWithMultiplicationSign;
        iconSprite.SetIcon(e_IconType.TreasureBox, DisplayData.IconID);

        nameButton.enabled = true;
        iconButton.GetComponent<Collider>().enabled = true;
        iconButton.enabled = true;
    }
    
    private void ContentsListWindowOpen(GameObject obj)
    {
        // The opened window is shifted 50 units along negative z, as in OperateWindowOpen, and is
        // then given the row's id and name.
        obj.transform.localPosition += Vector3.back * 50f;

        obj.GetComponent<TreasureBoxContentsListWindow>().SetUp(BoxId, DisplayData.NameWithLv);
    }

    private void OperateWindowOpen(GameObject obj)
    {
        TreasureBoxOperateWindow window = obj.GetComponent<TreasureBoxOperateWindow>();
        window.transform.localPosition += Vector3.back * 50f;
        
        window.Setup(BoxId, DisplayData);
    }
}
