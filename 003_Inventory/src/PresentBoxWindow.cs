/*
 * Runs the present box screen: it asks the game server for a page of presents, shows them in a
 * list or a detail view, and sends requests to receive one present or every present on the page.
 * Each request pushes onto a shared DarkenStack, and the matching reply pops it. The close button
 * is ignored while any request is still pending, and a timeout returns the game to the title.
 * After any receive reply, the current page is requested again, and the receive result is shown
 * either as a dialog or as a result window listing what was received.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using Garvoria;
using Aiming.IteratorTasks;
using System;

public class PresentBoxWindow : MonoBehaviour
{
    /// <summary>
    /// Inspector references. The list view and detail view are toggled against each other, and
    /// m_Waiter backs both the darken stack and the detail view's own refresh overlay.
    /// </summary>
    [SerializeField]
    private PresentBoxList m_PresentBoxListView;
    [SerializeField]
    private PresentBoxDetail m_DetailView;
    [SerializeField]
    private UIButton m_CloseButton;
    [SerializeField]
    private SuspendForLoadScreen m_Waiter;
    [SerializeField]
    private ReceiveFullPresentInPageResultWindow m_ResultWindow;
    /// <summary>
    /// Created in Start and null until then. Its Count is the number of requests still waiting for
    /// a reply.
    /// </summary>
    private DarkenStack m_Darken = null;

    private enum PresentBoxUILabelType
    {
        Confirm,
        ReceivePresent,
        NotPresent,
        FilledItemBox,
        UpperLimitOnPoint,
        UpperLimitOnTicket,
        AlreadyHaveRaidKey,
    }

    /// <summary>
    /// Message sheet ids for each label. The AlreadyHaveRaidKey entry is read from the RAID sheet
    /// and all the others from SYSM, so a new entry must be looked up in the right sheet.
    /// </summary>
    private static Dictionary<ValueWrapper<PresentBoxUILabelType>, MessageDataId> m_PresentBoxUILabel = new Dictionary<ValueWrapper<PresentBoxUILabelType>, MessageDataId>()
    {
        { PresentBoxUILabelType.Confirm, new MessageDataId (1, 1, 0)},
        { PresentBoxUILabelType.ReceivePresent, new MessageDataId (190, 1, 0)},
        { PresentBoxUILabelType.NotPresent, new MessageDataId (190, 1, 2)},
        { PresentBoxUILabelType.FilledItemBox, new MessageDataId (190, 1, 3 )},
        { PresentBoxUILabelType.UpperLimitOnPoint, new MessageDataId (190, 1, 4 )},
        { PresentBoxUILabelType.UpperLimitOnTicket, new MessageDataId (190, 1, 5 )},
        { PresentBoxUILabelType.AlreadyHaveRaidKey, new MessageDataId (1, 0, 7 )},
    };

    /// <summary>
    /// Maps each receive-result bit to its message for the receive-all reply.
    /// GetReceiveFullPresentInPageResultMessage tests each key as a flag against the reply's
    /// result.
    /// </summary>
    private static readonly Dictionary<PresentReceiveResult, MessageDataId> m_ReceiveFullPresentInPageResultMessageList =
        new Dictionary<PresentReceiveResult, MessageDataId>()
    {
        { PresentReceiveResult.FilledItemBox, new MessageDataId(190, 1, 6) },
        { PresentReceiveResult.UpperLimitOnPoint, new MessageDataId(190, 1, 7) },
        { PresentReceiveResult.UpperLimitOnTicket, new MessageDataId(190, 1, 8) },
        { PresentReceiveResult.AlreadyHaveRaidKey, new MessageDataId(1, 0, 10) },
    };
    /// <summary>
    /// At most this many flag messages are joined when the receive-all reply actually delivered
    /// items.
    /// </summary>
    private static readonly int m_MaxDisplayReceiveFullPresentInPageResultMessage = 2;

    void Awake ()
    {
        // The close button responds to clicks and the Android back key. It does nothing before
        // Start has run or while a server reply is pending, so the window cannot be destroyed
        // mid-request.
        UIMixedEventListener.Get (m_CloseButton.gameObject).SetClickOrAndroidback ((GameObject _) => {
            if (m_Darken == null || m_Darken.Count > 0) {
                return;
            }
            MainScene.Instance.MainMenu.GetGuide().GuideCheck(SolteRex.e_GuideKind.Present, false);
            Destroy (gameObject);
        });
    }

    void Start ()
    {
        m_Darken = new DarkenStack (m_Waiter);
        // A request that gets no reply in time sends the player back to the title.
        m_Darken.OnTimeout += _ => {
            MainSystem.Instance.ReturnTitleByTimeouted ();
        };

        // The reply handlers are attached before the first request is sent, so the page-1 reply
        // reaches RecvPresentList, which pops this Push.
        CGmClCli.Instance.OnRecvGmsvReplyUsePresentBox += RecvPresentList;
        CGmClCli.Instance.OnRecvGmsvReplyReceivePresent += RecvReplyReceivePresent;
        CGmClCli.Instance.OnRecvGmsvReplyReceiveFullPresentInPage += RecvReplyReceiveFullPresentInPage;
        GmsvRefreshPresentList param = new GmsvRefreshPresentList () {
            currentPageNum = 1,
        };
        CGmClCli.Instance.sendGmsvRefreshPresentList (param);
        m_Darken.Push ();

        ShowPresentBoxListView ();
        m_PresentBoxListView.OnClickDetailButton += OnClickDetailButton;
        m_PresentBoxListView.OnClickOpenButton += OnClickOpenButton;
        m_PresentBoxListView.OnClickOpenAllButton += OnClickOpenAllButton;
        m_PresentBoxListView.OnClickPageChangeButton += OnClickChangePageButton;
        m_DetailView.OnClickBackButton += ShowPresentBoxListView;
        m_DetailView.OnClickOpenButton += OnClickOpenButton;
        // The detail view's own refresh darkens m_Waiter directly, outside the counted stack, so
        // it does not block the close button.
        m_DetailView.OnRefreshStart += () =>
        {
            m_Waiter.DarkenImmediate();
        };
        m_DetailView.OnRefreshComplete += () =>
        {
            m_Waiter.ClearImmediate();
        };

        // The menu's present-box balloon is destroyed once this window has opened.
        var balloon = transform.parent.FindChildObject("MainMenu/PresentBoxBalloon");
        Destroy(balloon);
    }

    private void OnDestroy()
    {
        // CGmClCli is a singleton that outlives this window, so the handlers must be removed here
        // or later replies would reach a destroyed object.
        CGmClCli.Instance.OnRecvGmsvReplyUsePresentBox -= RecvPresentList;
        CGmClCli.Instance.OnRecvGmsvReplyReceivePresent -= RecvReplyReceivePresent;
        CGmClCli.Instance.OnRecvGmsvReplyReceiveFullPresentInPage -= RecvReplyReceiveFullPresentInPage;
    }

    private void ShowPresentBoxListView()
    {
        m_PresentBoxListView.isEnabled = true;
        m_DetailView.isEnabled = false;
    }

    private void ShowPresentBoxDetailView()
    {
        m_PresentBoxListView.isEnabled = false;
        m_DetailView.isEnabled = true;
    }

    private void OnClickDetailButton (PresentData data)
    {
        ShowPresentBoxDetailView ();
        m_DetailView.Refresh (data);
    }

    /// <summary>
    /// Shared by the list and detail views. The Push is popped only by RecvPresentList, after
    /// RecvReplyReceivePresent has requested the page again.
    /// </summary>
    private void OnClickOpenButton (PresentUID presentUID)
    {
        GmsvRequestReceivePresent param = new GmsvRequestReceivePresent() {
            presentUID = presentUID,
        };
        CGmClCli.Instance.sendGmsvRequestReceivePresent(param);
        m_Darken.Push();
    }

    /// <summary>
    /// Sends every uid the list view passes in one request. As with a single receive, the matching
    /// Pop happens when the follow-up page refresh arrives.
    /// </summary>
    private void OnClickOpenAllButton (PresentUID[] uids)
    {
        GmsvRequestReceiveFullPresentInPage param = new GmsvRequestReceiveFullPresentInPage() {
            presentUIDList = uids
        };
        CGmClCli.Instance.sendGmsvRequestReceiveFullPresentInPage(param);
        m_Darken.Push();
    }

    private void OnClickChangePageButton (UIPageScrollList.PageInformation pageinfo)
    {
        GmsvRefreshPresentList param = new GmsvRefreshPresentList () {
            currentPageNum = (uint)pageinfo.CurrentPage,
        };
        CGmClCli.Instance.sendGmsvRefreshPresentList (param);
        m_Darken.Push();
    }

    /// <summary>
    /// Shows a one-button dialog whose title and button text both use the Confirm label. Clicking
    /// the button closes the dialog and its background.
    /// </summary>
    private void CreateDialogWindow (string message)
    {
        MessageDataSheet sysm = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        var dialog = new CommonWindow.BasicDialogCreateParam()
        {
            parent = gameObject,
            offsetZ = -50.0f,
            title = sysm.GetString(m_PresentBoxUILabel[PresentBoxUILabelType.Confirm]),
            mainText = message,
            buttons = new CommonWindow.ButtonCreateParam[]
            {
                new CommonWindow.ButtonCreateParam ()
                {
                    text = sysm.GetString(m_PresentBoxUILabel[PresentBoxUILabelType.Confirm]),
                    onButtonClicked = w => { w.CloseDestroyDialogBackground(); }
                },
            }.ToList()
        };
        CommonWindow.CreateAsync (dialog).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Used only for a nonzero single-receive result. Unknown codes are logged and no dialog is
    /// shown. The raid-key message is a format string that receives the commodity's name.
    /// </summary>
    private void ShowReceivePresentErrorMessage(GmsvReplyReceivePresent param)
    {
        MessageDataSheet sysm = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        MessageDataSheet raid = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.RAID);
        string message = string.Empty;
        switch (param.result)
        {
            case PresentReceiveResult.FilledItemBox:
                message = sysm.GetString(m_PresentBoxUILabel[PresentBoxUILabelType.FilledItemBox]);
                break;
            case PresentReceiveResult.UpperLimitOnPoint:
                message = sysm.GetString(m_PresentBoxUILabel[PresentBoxUILabelType.UpperLimitOnPoint]);
                break;
            case PresentReceiveResult.UpperLimitOnTicket:
                message = sysm.GetString(m_PresentBoxUILabel[PresentBoxUILabelType.UpperLimitOnTicket]);
                break;
            case PresentReceiveResult.AlreadyHaveRaidKey:
                var raidMessage = raid.GetString(m_PresentBoxUILabel[PresentBoxUILabelType.AlreadyHaveRaidKey]);
                message = string.Format(raidMessage, CommodityName.GetName(param.commodity));
                break;
            default:
                Debug.LogError("PresentReceiveErorr: result[" + param.result + "]");
                return;
        }

        CreateDialogWindow(message);
    }

    /// <summary>
    /// Builds the text for a receive-all reply. If nothing was received but result is nonzero, it
    /// returns the item-box-full message whatever bits are set. Otherwise it joins, with newlines,
    /// the message for each flag in result, in the dictionary's enumeration order, and stops once
    /// maxDisplayMessage messages are collected. For example, if the FilledItemBox and
    /// UpperLimitOnTicket bits are both set, a maximum of 2 yields both lines, and the default of 1
    /// yields only the first one found. A zero result with no items returns an empty string.
    /// </summary>
    private string GetReceiveFullPresentInPageResultMessage(GmsvReplyReceiveFullPresentInPage param, int maxDisplayMessage = 1)
    {
        MessageDataSheet sysm = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        MessageDataSheet raid = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.RAID);

        if (param.commodities.Count() == 0 && param.result != 0U)
        {
            return sysm.GetString(m_PresentBoxUILabel[PresentBoxUILabelType.FilledItemBox]);
        }

        string message = string.Empty;
        int count = 0;
        foreach (var result in m_ReceiveFullPresentInPageResultMessageList)
        {
            if ((param.result & (uint)result.Key) != 0)
            {
                if (message.Length != 0)
                {
                    message += "\n";
                }
                if (result.Key == PresentReceiveResult.AlreadyHaveRaidKey)
                {
                    message += raid.GetString(result.Value);
                }
                else
                {
                    message += sysm.GetString(result.Value);
                }
                count++;
            }
            // This check runs after every entry, not only after a match, so the loop ends as soon
            // as the limit is reached.
            if (maxDisplayMessage <= count)
            {
                break;
            }
        }
        return message;
    }

    private void RecvPresentList (GmsvReplyUsePresentBox param)
    {
        // The refresh reply rebuilds the list from the page's data and the total count, and
        // settles one pending request.
        m_PresentBoxListView.Reset(param.dataList, (int)param.maxCount);
        m_Darken.Pop();
    }

    /// <summary>
    /// No Pop here. The refresh sent below carries this request's pending count until
    /// RecvPresentList pops it.
    /// </summary>
    private void RecvReplyReceivePresent(GmsvReplyReceivePresent param)
    {
        ShowPresentReciveResultWindow(param);

        GmsvRefreshPresentList request = new GmsvRefreshPresentList ()
        {
            currentPageNum = (uint)m_PresentBoxListView.CurrentPage,
        };
        // Receiving the last present on the final page can leave CurrentPage beyond MaxPage. For
        // example, page 3 of 2 is clamped to page 2.
        if (m_PresentBoxListView.CurrentPage > m_PresentBoxListView.MaxPage)
        {
            request.currentPageNum = (uint)m_PresentBoxListView.MaxPage;
        }
        CGmClCli.Instance.sendGmsvRefreshPresentList(request);
        // After a receive made from the detail view, the list is shown again.
        if (m_DetailView.isEnabled)
        {
            ShowPresentBoxListView();
        }
    }

    /// <summary>
    /// The refresh is sent before the result is shown, and it pops the Push made in
    /// OnClickOpenAllButton when it arrives.
    /// </summary>
    private void RecvReplyReceiveFullPresentInPage(GmsvReplyReceiveFullPresentInPage param)
    {
        GmsvRefreshPresentList request = new GmsvRefreshPresentList()
        {
            currentPageNum = (uint)m_PresentBoxListView.CurrentPage,
        };
        if (m_PresentBoxListView.CurrentPage > m_PresentBoxListView.MaxPage)
        {
            request.currentPageNum = (uint)m_PresentBoxListView.MaxPage;
        }
        CGmClCli.Instance.sendGmsvRefreshPresentList(request);

        ShowPresentReciveResultWindow(param);
    }

    /// <summary>
    /// Result handling for a single receive. A nonzero result becomes an error dialog. On success,
    /// the received commodity's name is formatted into the ReceivePresent message.
    /// </summary>
    private void ShowPresentReciveResultWindow(GmsvReplyReceivePresent param)
    {
        if (param.result != 0)
        {
            ShowReceivePresentErrorMessage(param);
        }
        else
        {

            MessageDataSheet sysm = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
            string getPresentName = CommodityName.GetName(param.commodity);
            var dialog = new CommonWindow.BasicDialogCreateParam()
            {
                parent = gameObject,
                offsetZ = -50.0f,
                title = sysm.GetString(m_PresentBoxUILabel[PresentBoxUILabelType.Confirm]),
                mainText = string.Format(sysm.GetString(m_PresentBoxUILabel[PresentBoxUILabelType.ReceivePresent]),
                                         getPresentName),
                buttons = new CommonWindow.ButtonCreateParam[]
                    {
                        new CommonWindow.ButtonCreateParam ()
                        {
                            text = sysm.GetString(m_PresentBoxUILabel[PresentBoxUILabelType.Confirm]),
                            onButtonClicked = w => { w.CloseDestroyDialogBackground(); }
                        },
                    }.ToList()
            };
            CommonWindow.CreateAsync(dialog)
                .OnComplete(w =>
                {
                    // Once the dialog exists, each of its buttons is also bound to the Android
                    // back key, and either input closes the dialog.
                    w.Result.Buttons.ForEach(b => UIMixedEventListener.Get(b).SetClickOrAndroidback((GameObject _) => { w.Result.CloseDestroyDialogBackground(); }));
                })
                .Start(new CoroutineRunner(this));
        }
    }

    /// <summary>
    /// If nothing was received, only one message is shown in a plain dialog. Otherwise the result
    /// window lists the received commodities together with up to two flag messages.
    /// </summary>
    private void ShowPresentReciveResultWindow(GmsvReplyReceiveFullPresentInPage param)
    {
        if (param.commodities.Count() == 0)
        {
            string message = GetReceiveFullPresentInPageResultMessage(param);
            CreateDialogWindow(message);
        }
        else
        {
            string message = GetReceiveFullPresentInPageResultMessage(param, m_MaxDisplayReceiveFullPresentInPageResultMessage);

            var window = m_ResultWindow.InstantiateAsChildOf(gameObject);
            // The window is moved 50 units back along z, matching the dialogs' offsetZ of -50.
            window.transform.localPosition += Vector3.back * 50.0f;
            window.Setup(message, param.commodities);
        }
    }
}
