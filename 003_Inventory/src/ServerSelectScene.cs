/*
 * Server selection screen. Awake fills the input fields, builds one grid item per address that
 * copies its values into the fields, and wires Connect to store the typed address, fade out and
 * load Title. Start replaces any existing MainSystem, closes a leftover game client and waits for
 * the new system to start. It then either fades in for a manual choice or, when exactly one
 * address is loaded, skips the UI and loads Title. LoadDeviceTokenTask separately fetches the push
 * token and sends it to the game server.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using Garvoria.EffectX;
using SolteRex;
using UnityEngine;

public sealed class ServerSelectScene : MonoBehaviour
{
  [SerializeField] private UIDragPanelContents addressItemPrefab;
  [SerializeField] private UIPanel uiBasePanel;
  [SerializeField] private MainSystem mainSystemPrefab;
  [SerializeField] private Camera uiCamera;

  private MainSystem mainSystem;
  private ServerAddress singleTarget;

  public static ServerAddress LastSelectedAddress { get; set; }

  private void Awake()
  {

    // Connect writes account_name before calling SetNamespace, so clearing the namespace here
    // makes the read below use the same namespace as that write.
    ClientSavedData.ClearNamespace();
    var config = new ClientConfigReader();

    var addressInput = uiBasePanel.FindChildAs<UISysFontInput>("GmConfig", "AddressInput");
    var portInput = uiBasePanel.FindChildAs<UISysFontInput>("GmConfig", "PortInput");
    var purchaseAddressInput = uiBasePanel.FindChildAs<UISysFontInput>("PuConfig", "AddressInput");
    var purchasePortInput = uiBasePanel.FindChildAs<UISysFontInput>("PuConfig", "PortInput");
    var worldInput = uiBasePanel.FindChildAs<UISysFontInput>("GmConfig", "WorldInput");
    var assetInput = uiBasePanel.FindChildAs<UISysFontInput>("AssetConfig", "AddressInput");
    var nameInput = uiBasePanel.FindChildAs<UISysFontInput>("NameInput");
    var scrollPanel = uiBasePanel.transform.parent.FindChildAs<UIDraggablePanel>("ScrollPanel");
    var grid = scrollPanel.FindChildAs<UIGrid>("Grid");

    var addresses = MainSystem.LoadServerAddresses("Addresses");
    // With several addresses, a Default entry is built from config values, each falling back to
    // the first listed address; a config that sets only IP yields that IP with the first entry's
    // port, world and other fields. A single address is used as is.
    var defaultAddress = addresses.Count != 1 ? new ServerAddress(
      "Default",
      config.Get("IP", addresses[0].AuthHost),
      config.Get("PORT", addresses[0].AuthPort),
      config.Get("WORLD", addresses[0].World),
      config.Get("ASSETPATH", addresses[0].Asset),
      config.Get("PURCHASEHOST", addresses[0].PurchaseHost),
      config.Get("PURCHASEPORT", addresses[0].PurchasePort)) : addresses[0];

    addressInput.text = defaultAddress.AuthHost;
    portInput.text = defaultAddress.AuthPort;
    purchaseAddressInput.text = defaultAddress.PurchaseHost;
    purchasePortInput.text = defaultAddress.PurchasePort;
    worldInput.text = defaultAddress.World;
    assetInput.text = defaultAddress.Asset;
    nameInput.text = ClientSavedData.ReadString("account_name") ?? string.Empty;

    // A non-null singleTarget is what makes Start skip this screen.
    if (addresses.Count == 1) singleTarget = defaultAddress;

    // Several addresses get Default prepended, so the list shows Default followed by every loaded
    // entry; a single address is listed alone.
    foreach (var a in (addresses.Count == 1 ? addresses.AsEnumerable() : new[] {defaultAddress}.Concat(addresses).AsEnumerable()))
    {
      var item =
        addressItemPrefab.InstantiateAsChildOf(grid).RemovePanel();
      item.draggablePanel = scrollPanel;
      var text = item.transform.FindChild("Label").GetComponent<UISysFontLabel>();
      text.Text = string.Format("{0}\n{1}:{2}", a.Name, a.AuthHost, a.AuthPort);

      // Copied to a local so each click handler keeps its own address.
      var addr = a;
      UIClickListener.Get(item.gameObject).onClick += go =>
      {
        addressInput.text = addr.AuthHost;
        portInput.text = addr.AuthPort;
        worldInput.text = addr.World;
        assetInput.text = addr.Asset;
        purchaseAddressInput.text = addr.PurchaseHost;
        purchasePortInput.text = addr.PurchasePort;
      };
    }

    // With one fixed address the fields are locked and the UI camera turned off, since Start goes
    // straight to Title.
    if (addresses.Count == 1)
    {
      addressInput.enabled = false;
      portInput.enabled = false;
      worldInput.enabled = false;
      assetInput.enabled = false;
      purchaseAddressInput.enabled = false;
      purchasePortInput.enabled = false;
      uiCamera.enabled = false;
    }

    // Runs after all items are added so the grid layout, scrollbars and scroll position match the
    // final content.
    grid.Reposition();
    scrollPanel.UpdateScrollbars(true);
    scrollPanel.ResetPosition();

    UIClickListener.Get(uiBasePanel.FindChildObject("QuitButton")).onClick += go => Application.Quit();
    UIClickListener.Get(uiBasePanel.FindChildObject("ConnectButton")).onClick += go =>
    {
      AssetBundleLoader.Instance.AssetBasePath = assetInput.text;
      // Built from the field text at click time, so manual edits override whichever grid item was
      // last clicked.
      LastSelectedAddress = new ServerAddress(nameInput.text, addressInput.text, portInput.text, worldInput.text, assetInput.text, purchaseAddressInput.text, purchasePortInput.text);
      // Saving the name, switching namespace and loading Title all wait until the fade-out
      // completes.
      GlobalTaskRunnerContextExtensions.RunInGlobalContext(
        mainSystem.Fader.FadeOutAsync()
          .OnComplete(_ =>
          {
            ClientSavedData.WriteString("account_name", nameInput.text);
            ClientSavedData.SetNamespace(nameInput.text);
            mainSystem.InterSceneParameter = LastSelectedAddress;
            Application.LoadLevelAsync("Title");
          }));
    };
  }

  private IEnumerator Start()
  {
    {
      var o = GameObject.Find("MainSystem");
      // Unity destroys objects at the end of the frame, so the yield lets the old MainSystem
      // disappear before a new one with the same name is created.
      if ((mainSystem = o == null ? null : o.GetComponent<MainSystem>()) != null)
      {
        // 再接続時などでMainSystemが存在する状態で開始された場合は
        // 今から開始する分のシステムのために、破棄して作り直す。
        Destroy(mainSystem.gameObject);
        yield return null;
        mainSystem = mainSystemPrefab.Instantiate();
        mainSystem.name = "MainSystem";
      }
      else
      {
        mainSystem = mainSystemPrefab.Instantiate();
        mainSystem.name = "MainSystem";
      }
    }

    // A game client left over from an earlier session is closed and released, then a full
    // collection is forced.
    if (CGmClCli.Instance != null)
    {
      CGmClCli.Instance.CloseImmediate(null);
      CGmClCli.Instance.ReleaseInstance();
      System.GC.Collect(2);
    }

    // Waits frame by frame until the new MainSystem reports Started before using its fader or
    // sound.
    while(!mainSystem.Started)
    {
      yield return null;
    }

    if (singleTarget == null)
    {
      SoundManager.Instance.PlayDefaultTheme();
      mainSystem.Fader.StartFadeIn();
    }
    else
    {
      // Same steps as Connect, but with an empty namespace, no fade-out and no account_name write.
      AssetBundleLoader.Instance.AssetBasePath = singleTarget.Asset;
      LastSelectedAddress = singleTarget;
      ClientSavedData.SetNamespace(string.Empty);
      mainSystem.InterSceneParameter = singleTarget;
      Application.LoadLevelAsync("Title");
    }
  }

  public static Task LoadDeviceTokenTask()
  {
    {
      // Only a successful load stores and sends the token; on error nothing is sent. The game
      // client instance is read when the load finishes, not when the task is created.
      var task = MainSystem.Instance.PushNotification.LoadAsync()
            .OnComplete(t =>
            {
                if (t.Error == null)
                {
                    Debug.Log("Device Token=" + t.Result);
                    MainSystem.Instance.DeviceToken = t.Result;
                    var instance = CGmClCli.Instance;
                    instance.sendGmsvDeviceToken(new GmsvDeviceToken()
                    {
                        deviceToken = t.Result   
                    });
                }
            });
      return task;
    }
  }
}
