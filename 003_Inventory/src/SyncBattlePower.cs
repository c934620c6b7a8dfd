/*
 * Shows the player's battle power and, while an item is being tried on, the battle power that item
 * would give. Requests go to the game server through CGmClCli. Each send pushes a dimming stack
 * and the matching result handler pops it, so one reply per request is expected. The label shows
 * the try-equip value when one is held, otherwise the current value, coloured by UpDownColor
 * against the current value.
 */
using SolteRex;
using UnityEngine;

public class SyncBattlePower : MonoBehaviour {

    [SerializeField]
    private UISysFontLabel battlePowerLabel;
    [SerializeField]
    private SuspendForLoadScreen battlePowerWaiter;

    private DarkenStack battlePowerDarken;

    /// <summary>
    /// Starts at zero, so the label reads that until the first reply. The try-equip value is null
    /// whenever no preview is active.
    /// </summary>
    BattlePower _battlePowerNow = new BattlePower(0);
    BattlePower _battlePowerTryEquip = null;

    void Awake () {
        if (battlePowerLabel == null)
            Debug.LogError ("battlePowerLabel == null");

        // A dimming stack of its own, driven through battlePowerWaiter.
        battlePowerDarken = new DarkenStack (battlePowerWaiter);

        // Handlers stay subscribed until OnDestroy, so replies are applied even while the object
        // is inactive.
        if (CGmClCli.Instance != null) {
            CGmClCli.Instance.OnRecvGmsvBattlePowerResult += ReceiveResultBattlePower;
            CGmClCli.Instance.OnRecvGmsvTryEquipBattlePowerResult += ReceiveResultTryEquipBattlePower;
        }
    }

    void OnDisable () {
        // Disabling drops the preview and shows the current value in white.
        _battlePowerTryEquip = null;
        battlePowerLabel.Text = _battlePowerNow.ToString ();
        battlePowerLabel.color = Color.white;
    }

    void OnDestroy () {
        if (CGmClCli.Instance != null) {
            CGmClCli.Instance.OnRecvGmsvBattlePowerResult -= ReceiveResultBattlePower;
            CGmClCli.Instance.OnRecvGmsvTryEquipBattlePowerResult -= ReceiveResultTryEquipBattlePower;
        }
    }

    /// <summary>
    /// 戦闘力更新を試みる。
    /// 通常の表示の場合はソフトルールの通信となる。
    /// </summary>
    public void updateBattlePower () {
        // Nothing is sent while inactive, so no darken is pushed either.
        if (!gameObject.activeSelf) return;

        SendRequestBattlePower ();
    }

    /// <summary>
    /// 装備試行時の戦闘力更新を試みる。
    /// nullを指定すると通常の戦闘力の表示となる。
    /// </summary>
    public void updateBattlePowerForTryEquip (ItemInstance selectedItem) {
        if (!gameObject.activeSelf) return;

        if (selectedItem == null)
            BattlePowerTryEquip = null;
        else
            SendRequestTryEquipBattlePower (selectedItem);
    }


    /// <summary>
    /// ソフトルール通信、戦闘力取得を行う。
    /// </summary>
    void SendRequestBattlePower () {
        CGmClCli.Instance.sendGmsvBattlePowerRequest (new GmsvBattlePowerRequest ());

        battlePowerDarken.Push ();
    }

    /// <summary>
    /// 戦闘力取得結果を受け取る
    /// </summary>
    void ReceiveResultBattlePower (GmsvBattlePowerResult param) {
        battlePowerDarken.Pop ();

        BattlePowerNow = param.battlePower;
    }

    /// <summary>
    /// ハードルール通信、装備試行の戦闘力取得を行う。
    /// </summary>
    void SendRequestTryEquipBattlePower (ItemInstance selectedItem) {
        if (selectedItem == null) {
            return;
        }

        GmsvTryEquipBattlePowerRequest request = new GmsvTryEquipBattlePowerRequest ();
        request.itemUid = selectedItem.UniqueId;
        request.boxType = selectedItem.SrcData.BoxType;
        // 本来は対象装備位置を表すフィールドだが、
        // 装備試行の場合、BoxType + Uidで検索をかけるため、指定しなくて良い。
        // (本来の意味で指定する場合、装備試行の為、現行の装備位置情報は指定しない。)
        request.equipType = -1;

        CGmClCli.Instance.sendGmsvTryEquipBattlePowerRequest (request);

        battlePowerDarken.Push ();
    }

    /// <summary>
    /// 装備試行時の戦闘力取得結果を受け取る
    /// </summary>
    void ReceiveResultTryEquipBattlePower (GmsvTryEquipBattlePowerResult param) {
        battlePowerDarken.Pop ();

        BattlePowerTryEquip = param.battlePower;
    }

    BattlePower BattlePowerNow {
        set {
            _battlePowerNow = value;
            UpdateBattlePowerLabelColor();
        }
    }
    BattlePower BattlePowerTryEquip {
        set {
            _battlePowerTryEquip = value;
            UpdateBattlePowerLabelColor();
        }
    }
    void UpdateBattlePowerLabelColor() {
        // With no preview, both colour arguments are the current value, so the label is white.
        battlePowerLabel.Text = (_battlePowerTryEquip ?? _battlePowerNow).ToString ();
        battlePowerLabel.color = StatusInfo.UpDownColor (_battlePowerNow, _battlePowerTryEquip ?? _battlePowerNow);
    }
}
