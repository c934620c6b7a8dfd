/*
 * Detail panel for changing class. Refresh, building on the base refresh, switches the panel
 * between two states. When the selected class is the current one, it shows the cannot-change label
 * and disables OK. Otherwise it shows the price and confirm text. It also clears the price and
 * required-purchase texts, so the Show methods that fill in point, ticket or required-purchase
 * costs must run after Refresh or their text is wiped.
 */
using SolteRex;
using UnityEngine;

public class ClassChangeDetailView : ClassUpDetailView
{
    const string labelStr = "Label";

    [SerializeField]
    private UISysFontLabel _cantChangedClass;
    [SerializeField]
    private UISysFontLabel _priceLabel;
    [SerializeField]
    private UISysFontLabel _requiredPurchaseLabel;
    
    public override void Refresh(e_Class selectedClass)
    {
        base.Refresh(selectedClass);

        // Every toggle below comes from this one comparison with the player's current class.
        bool ownClass = COwnPlayerData.Instance.PlayerClass == selectedClass;

        //check whether the selected class is the current one
        _cantChangedClass.enabled = ownClass;

        //change price text
        _priceLabel.enabled = !ownClass;
        _priceLabel.Text = string.Empty;

        _buttonOK.isEnabled = !ownClass;

        //change confirm text
        _confirmText.enabled = !ownClass;

        //required purchase
        _requiredPurchaseLabel.enabled = ownClass;
        _requiredPurchaseLabel.Text = string.Empty;

        // Same text that SetConfirmTextLabel produces, filled with the selected class's display
        // name.
        _confirmText.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(72, 0, 1)),selectedClass.ToDisplayName());
    }

    protected override void SetConfirmTextLabel(e_Class selectedClass)
    {
        _confirmText.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(72, 0, 1)),selectedClass.ToDisplayName());
    }

    protected override void Awake()
    {
        base.Awake();
    }
    
    protected override void ActivePanel()
    {
        base.ActivePanel();
    }

    /// <summary>
    /// Required points fill {0} and held points fill {1}. The OK button's label is switched to a
    /// different message id.
    /// </summary>
    public void ShowVLPoint(VLPoint havingPoint, VLPoint requirePoint){
        if(COwnPlayerData.Instance.PlayerClass != _selectedClass){
            _confirmText.enabled = true;
        }
        _requiredPurchaseLabel.enabled = false;
        _priceLabel.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(72, 0, 10)), requirePoint, havingPoint);
        _buttonOK.FindChildAs<SysFontLabelMessageDataReader>(labelStr).TextId = new MessageDataId(1,0,3);
    }

    public void ShowTicket(int ticketNum){
        if(COwnPlayerData.Instance.PlayerClass != _selectedClass){
            _confirmText.enabled = true;
        }
        _requiredPurchaseLabel.enabled = false;
        _priceLabel.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(72, 0, 11)), ticketNum);
        _buttonOK.FindChildAs<SysFontLabelMessageDataReader>(labelStr).TextId = new MessageDataId(1,0,3);
    }

    /// <summary>
    /// Hides the confirm text and shows the shortfall only when the selected class differs from the
    /// current one. The OK button gets a different label id from the other two payment modes.
    /// </summary>
    public void ShowRequiredPurchase(VLPoint havingPoint, VLPoint requirePoint){
        _priceLabel.Text = string.Empty;
        if(COwnPlayerData.Instance.PlayerClass != _selectedClass){
            _confirmText.enabled = false;
        }
        _requiredPurchaseLabel.Text = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(72, 0, 12)), requirePoint, havingPoint);
        _requiredPurchaseLabel.enabled = COwnPlayerData.Instance.PlayerClass != _selectedClass;
        _buttonOK.FindChildAs<SysFontLabelMessageDataReader>(labelStr).TextId = new MessageDataId(133,0,2);
    }
}
