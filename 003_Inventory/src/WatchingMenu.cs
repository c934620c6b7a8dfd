/*
 * Provides the watch-mode menu. Its exit button opens a confirm dialog: OK sends a return-to-town
 * request and pushes a darken overlay, and cancel only closes it. When a PvP conclusion arrives,
 * the component destroys its own GameObject. The handler is attached in Start and detached in
 * OnDestroy.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using SolteRex;


public sealed class WatchingMenu : MonoBehaviour
{
    [SerializeField]
    private UILabelButton exitButton = null;
    [SerializeField]
    private SuspendForLoadScreen _waiter;
    DarkenStack darken;

    /// <summary>
    /// Set once Start subscribes, so OnDestroy detaches the handler only if it was attached.
    /// </summary>
    bool addReceiver = false;

    // Use this for initialization
    void Start()
    {
        // Built here, so the exit confirm relies on Start having run.
        darken = new DarkenStack(_waiter);

        UIClickListener.Get(this.exitButton.gameObject).onClick += delegate(GameObject _)
        {
            ExitWatching();

        };


        CGmClCli cli = CGmClCli.Instance;

        cli.OnRecvGmsvPvPConclusion += OnRecvGmsvPvPConclusion;
        addReceiver = true;

    }

    void OnDestroy()
    {
        if (addReceiver)
        {
            CGmClCli cli = CGmClCli.Instance;

            cli.OnRecvGmsvPvPConclusion -= OnRecvGmsvPvPConclusion;
        }

    }


    void ExitWatching()
    {
        // With no scene or message loader the exit button silently does nothing.
        if (MainScene.Instance == null)
        {
            return;
        }
        if (MessageDataLoader.Instance == null)
        {
            return;
        }

        Action run = delegate()
        {
            CGmClCli.Instance.sendGmsvReturnToTownRequest(new GmsvReturnToTownRequest());

            darken.Push();
        };
        CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = -1.0f,
            title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1u, 1u, 0u)),
            mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.PVP_, new MessageDataId(5u, 1u, 1u)),
            buttons = new List<CommonWindow.ButtonCreateParam>
			{
				new CommonWindow.ButtonCreateParam
				{
					text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1u, 0u, 0u)),
					onButtonClicked = delegate(CommonWindow w)
                    {
						run();
						// The request and darken run before the dialog is closed.
						MirrorzExtensions.CloseDestroyDialogBackground(w);
					}
				},
				new CommonWindow.ButtonCreateParam
				{
					text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1u, 0u, 1u)),
					onButtonClicked = delegate(CommonWindow w)
                    {
						MirrorzExtensions.CloseDestroyDialogBackground(w);
					}
				}
			}
        }).Start(new CoroutineRunner(this));
    }

    void OnRecvGmsvPvPConclusion(GmsvPvPConclusion a)
    {
        // Destroying triggers OnDestroy, which detaches this handler.
        Destroy(gameObject);

    }
}
