/*
 * Asks the player to confirm a synthesis and sends the request to the game server. Awake
 * subscribes to the server's result and abort events, starts loading the guild cache and wires the
 * commit and cancel buttons. OnDestroy removes the two event subscriptions. InstantiateShowAsync
 * waits for that cache before Setup fills in the item names, material count and prices. A commit
 * sends the base item and material unique IDs. A result then updates the model, removes the used
 * materials, closes the dialog and raises OnConfirmed. An abort only pops the darkening and
 * destroys the dialog.
 */
using System;
using System.Collections;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class SynthesisConfirmDialog : MonoBehaviour
{
    /// <summary>
    /// Starts with an empty handler, so OnConfirmed can be raised without a null check even when
    /// nobody subscribed.
    /// </summary>
    public event Action<GmsvRunSynthesisResult, SynthesisModel> OnConfirmed = (_, __) => { };
    private SynthesisModel m_SynthesisModel;
    [SerializeField] private UISysFontLabel m_BaseItemName;
    [SerializeField] private UISysFontLabel m_UseMaterialNum;
    [SerializeField] private UISysFontLabel m_RareItemWarningLabel;
    [SerializeField] private UISysFontLabel m_HasMoney;
    [SerializeField] private UISysFontLabel m_AfterMoney;
    [SerializeField] private UISysFontLabel m_Price;
    [SerializeField] private GameObject m_CommitButton;
    [SerializeField] private GameObject m_CancelButton;
    [SerializeField] private GameObject m_SubMessage;
    [SerializeField] private UISprite m_MoneyIcon;
    [SerializeField] private SuspendForLoadScreen m_Waiter;
    private DarkenStack m_Darken;
    /// <summary>
    /// Set by whichever of commit or cancel is clicked first and never reset here, so each dialog
    /// instance acts on a single choice.
    /// </summary>
    private bool m_isClicked;
    
    /// <summary>
    /// Stays null until GuildCache.Load completes in Awake, and InstantiateShowAsync waits on
    /// exactly that.
    /// </summary>
    GuildCache cache;
    
    public DarkenStack Darken { get { return m_Darken; } }
    public GuildCache Cache { get { return cache; } }
    
    /// <summary>
    /// Clones this prefab under parent and runs the open animation alongside a wait for the clone's
    /// cache. Darken is pushed before the wait and popped right after Setup, so the two calls stay
    /// paired. The task yields the new clone, not this prefab.
    /// </summary>
    public Task<SynthesisConfirmDialog> InstantiateShowAsync(GameObject parent, SynthesisModel model)
    {
        var dialog = this.InstantiateAsChildOf(parent);
        dialog.Darken.Push();
        return Task.WhenAllTask(
            dialog.OpenDialogAsync(-10f),
            Task.Empty()
            .WaitUntil(() => dialog.Cache != null)
            .OnComplete(_ => {
                dialog.Setup(model);
                dialog.Darken.Pop();
            })
        )
        .Select(() => dialog);
    }
    
    private void Setup(SynthesisModel model)
    {
        m_SynthesisModel = model;
        
        // The warning shows as soon as any material's grade is above Common.
        m_RareItemWarningLabel.enabled = 
            m_SynthesisModel.GetItemInstanceInMaterials().Any(x => x.Grade > e_ItemGrade.Common);
        
        var messageData = MessageDataLoader.Instance;
        
        // The ratio falls back to 0 when no guild cache is present.
        float synthesisBonusRatio = 
            (null == cache) ? 0 
                : cache.guildData.guildBonusInfo.synthesize;
        
        var requiredMoney = 
            RequiredPriceCalculator.CalcSynthesisPrice(
                m_SynthesisModel.GetBaseItem(), m_SynthesisModel.GetItemInstanceInMaterials().Count(),
                synthesisBonusRatio
            );
        
        var currentMoney = COwnPlayerData.Instance.Money;
        
        // サブメッセージ
        m_HasMoney.Text = currentMoney.ToString();
        // Not clamped, so the text shows a negative number when the price exceeds the money held.
        m_AfterMoney.Text = (currentMoney - requiredMoney).ToString();
        m_Price.Text = String.Format(messageData.GetString(MessageDataSheetNames.SYSM, new MessageDataId(80, 1, 10)), requiredMoney.ToString());
        
        m_BaseItemName.Text = String.Format(messageData.GetString(MessageDataSheetNames.SYSM, new MessageDataId(80, 1, 2)), m_SynthesisModel.GetBaseItem().SrcData.Name);
        m_UseMaterialNum.Text = String.Format(messageData.GetString(MessageDataSheetNames.SYSM, new MessageDataId(80, 1, 3)), m_SynthesisModel.MaterialsCount.ToString());
        
        // Both coroutines wait a few frames before touching layout, so the labels set above are in
        // place first.
        StartCoroutine(AdjustMoneyIcon());
        StartCoroutine(ShowSubMessage());
        
    }
    
    /// <summary>
    /// Waits two frames before showing the sub message that Awake hid.
    /// </summary>
    private IEnumerator ShowSubMessage()
    {
        yield return 0;
        yield return 0;
        m_SubMessage.SetActive(true);
    }
    
    private void Awake()
    {
        m_SubMessage.SetActive(false);
        
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvRunSynthesisResult += OnRecvGmsvRunSynthesisResult;
        cli.OnRecvGmsvRunSynthesisRequestIsAborted += OnRecvGmsvRunSynthesisRequestIsAborted;
        m_Darken = new DarkenStack(m_Waiter);
        // Sends the request first, then pushes the darkening. That push stays until the result or
        // abort handler pops it.
        UIClickListener.Get(m_CommitButton.gameObject).onClick += delegate
        {
            if (m_isClicked)
                return;
            m_isClicked = true;
            var cli2 = CGmClCli.Instance;
            var request = new GmsvRunSynthesisRequest();
            request.baseItemUID = m_SynthesisModel.GetBaseItem().UniqueId;
            // ToArray snapshots the material IDs at click time, so later model changes do not
            // alter the sent request.
            request.materialItemUIDs = m_SynthesisModel.Materials.ToArray();
            cli2.sendGmsvRunSynthesisRequest(request);
            m_Darken.PushAsync().OnComplete(_ => {
            }).Start(new CoroutineRunner(this));
        };
        
        UIClickListener.Get(m_CancelButton.gameObject).onClick += delegate
        {
            if (m_isClicked)
                return;
            m_isClicked = true;
            // Cancel sends nothing and never raises OnConfirmed; it only plays the close animation
            // and destroys the dialog.
            this.CloseDialogAsync().OnComplete(_ => {
                Destroy(gameObject);
            }).Start(new CoroutineRunner(this));
        };
        
        GuildCache.Load(true).OnComplete(x => {
            cache = x.Result;
        })
        .Start(new CoroutineRunner(this));
    }
    
    private void OnDestroy()
    {
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvRunSynthesisResult -= OnRecvGmsvRunSynthesisResult;
        cli.OnRecvGmsvRunSynthesisRequestIsAborted -= OnRecvGmsvRunSynthesisRequestIsAborted;
    }
    
    /// <summary>
    /// Waits three frames, then puts the icon left of the held-money label: x = label x − label
    /// scale/2 − icon scale/2 − 10. For example, label x 100, label scale 40 and icon scale 20 give
    /// 100 − 20 − 10 − 10 = 60.
    /// </summary>
    private IEnumerator AdjustMoneyIcon()
    {
        yield return 0;
        yield return 0;
        yield return 0;
        
        var afterpos = m_MoneyIcon.transform.localPosition;
        var offset = 10f;
        var iconsize = m_MoneyIcon.transform.localScale.x;
        afterpos.x = m_HasMoney.transform.localPosition.x - m_HasMoney.transform.localScale.x / 2.0f - iconsize / 2.0f - offset;
        m_MoneyIcon.transform.localPosition = afterpos;
    }
    
    private void OnRecvGmsvRunSynthesisResult(GmsvRunSynthesisResult param)
    {
        var baseItem = m_SynthesisModel.GetBaseItem();
        if (baseItem != null)
        {
            // Copies the current slot number onto the returned item so the updated base item keeps
            // its place. When there is no base item, the received slot number is left as is.
            param.targetItemData.m_slotNo = baseItem.SlotNo;
        }
        
        m_SynthesisModel.UpdateBaseItem(param.targetItemData);
        m_SynthesisModel.DestroyMaterialsFromHavingItems();
        
        // Fade, pop and close run strictly in sequence. OnConfirmed fires only after the close
        // animation and just before Destroy, with the model already updated.
        m_Darken.FadeAsync().OnComplete(_ => {
            m_Darken.PopAsync().OnComplete(__ => {
                StartCoroutine(
                    this.CloseDialogAsync()
                    .OnComplete(___ => {
                        OnConfirmed(param, m_SynthesisModel);
                        Destroy(this.gameObject);
                    })
                );
            }).Start(new CoroutineRunner(this));
        }).Start(new CoroutineRunner(this));
    }
    
    /// <summary>
    /// Pops the darkening pushed by the commit click and destroys the dialog without the close
    /// animation or OnConfirmed.
    /// </summary>
    private void OnRecvGmsvRunSynthesisRequestIsAborted(GmsvRunSynthesisRequestIsAborted param)
    {
        m_Darken.PopAsync().OnComplete(_ =>
        {
            Destroy(gameObject);
        }).Start(new CoroutineRunner(this));
    }
}
