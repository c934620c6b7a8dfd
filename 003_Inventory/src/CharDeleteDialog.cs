/*
 * Runs a two-stage confirmation dialog for deleting the character given to ShowModal. Stage one's
 * OK button sends a permission check to the game server and darkens the screen until the reply
 * arrives. On success, a coroutine fills stage one's progress slider over TimeToPrepareDelete
 * seconds and then plays both stage tweeners to reveal stage two. Stage two's OK raises OnCommit.
 * Either Cancel button, or any non-success reply, raises OnCancel. The two flags and startTime are
 * shared across these callbacks and are reset each time ShowModal opens the dialog.
 */
using System;
using System.Collections;
using UnityEngine;
using SolteRex;
using Aiming.IteratorTasks;

public sealed class CharDeleteDialog : MonoBehaviour
{
    /// <summary>
    /// Seconds the progress slider takes to fill; at zero or below the fill loop never runs and the
    /// stages switch on the first frame.
    /// </summary>
    public float TimeToPrepareDelete = 5f;

    private const string ProgressStr = "Progress";

    private const string Stage1Str = "Stage1";

    private const string Stage2Str = "Stage2";

    private const string CancelStr = "Cancel";

    private const string OKStr = "OK";

    /// <summary>
    /// Handlers start as empty lambdas, so the dialog can invoke them with no subscriber and
    /// without a null check.
    /// </summary>
    public event System.Action OnCommit = () => { };

    public event System.Action OnCancel = () => { };

    public event System.Action<bool> ShowDarken = (showing) => { };

    private SolteRex.CharacterUID CUID { get; set; }

    /// <summary>
    /// True only while a server permission check is pending; it blocks both Cancel and repeat OK
    /// clicks until the reply arrives.
    /// </summary>
    private bool checkingToAllowDeletion = false;

    /// <summary>
    /// Set when stage one's OK is accepted and cleared only by ShowModal, cancel or commit, so
    /// later OK clicks on stage one are ignored.
    /// </summary>
    private bool executing = false;

    /// <summary>
    /// Zero means no progress run has started; DoSwitchToStage2 uses it both as a start guard and
    /// as an abort signal.
    /// </summary>
    private float startTime = 0f;

    private GameObject stage1;

    private GameObject stage2;

    private static class MessageID
    {
        public static readonly MessageDataId notEmptyStorageTitle = new MessageDataId(30, 0, 100);

        public static readonly MessageDataId notEmptyStorageMessage = new MessageDataId(30, 0, 101);

        public static readonly MessageDataId notEmptyStorageButton = new MessageDataId(30, 0, 102);
    }


    public void ShowModal(CharacterUID cuid)
    {
        CUID = cuid;

        checkingToAllowDeletion = false;
        executing = false;
        GetComponent<UITweener>().Play(false);
        stage1.GetComponent<UITweener>().Play(true);
        stage2.GetComponent<UITweener>().Play(true);

        var progress = stage1.FindChildAs<UISlider>(new string[] { ProgressStr });
        progress.sliderValue = 0f;

        // Clearing startTime lets a new progress run start and makes a run still looping from an
        // earlier show quit on its next frame.
        startTime = 0f;
    }

    private void DoCancel()
    {
        if (checkingToAllowDeletion)
        {
            return;
        }

        executing = false;
        // Stops a progress run in flight, so it cannot switch the stages after the dialog has been
        // cancelled.
        StopAllCoroutines();
        GetComponent<UITweener>().Play(true);
        OnCancel();
    }

    private void SwitchToStage2()
    {
        StartCoroutine(DoSwitchToStage2());
    }

    private IEnumerator DoSwitchToStage2()
    {
        if (startTime != 0f)
        {
            yield break;
        }

        var progress = stage1.FindChildAs<UISlider>(new string[] { ProgressStr });

        startTime = Time.time;
        float endTime = startTime + TimeToPrepareDelete;
        while (Time.time < endTime)
        {
            // Fraction of the wait elapsed; with 5 seconds, a reading 2 seconds in gives 0.4.
            progress.sliderValue = (Time.time - startTime) / TimeToPrepareDelete;

            if (startTime == 0)
            {
                yield break;
            }

            yield return null;
        }

        stage1.GetComponent<UITweener>().Play(false);
        stage2.GetComponent<UITweener>().Play(false);
    }

    private void DoCommit()
    {
        executing = false;
        GetComponent<UITweener>().Play(true);
        OnCommit();
    }

    private void Awake()
    {
        stage1 = gameObject.transform.FindChildObject(new string[] { Stage1Str });
        stage2 = gameObject.transform.FindChildObject(new string[] { Stage2Str });
        {
            UIMixedEventListener.Get(stage1.transform.FindChildObject(new string[] { CancelStr })).SetClickOrAndroidback(SetDoCancel);
            UIMixedEventListener.Get(stage2.transform.FindChildObject(new string[] { CancelStr })).SetClickOrAndroidback(SetDoCancel);
            UIClickListener.Get(stage1.transform.FindChildObject(new string[] { OKStr })).onClick += CheckToAllowDeletingCharacter;
            UIClickListener.Get(stage2.transform.FindChildObject(new string[] { OKStr })).onClick += ClickToDoCommit;
        }
    }

    private void SetDoCancel(GameObject obj)
    {
        DoCancel();
    }

    private void CheckToAllowDeletingCharacter(GameObject obj)
    {
        if (checkingToAllowDeletion || executing)
        {
            return;
        }

        executing = true;

        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.sendGmsvCheckToAllowCharDelete(new GmsvCheckToAllowCharDelete
            {
                cuid = CUID
            });
            // The handler removes itself on the first reply, so each accepted OK click handles
            // exactly one result.
            CGmClCli.Instance.OnRecvGmsvResultOfCheckingToAllowCharDelete += ReceiveResultOfCheckingToAllowDeletingCharacter;
            checkingToAllowDeletion = true;
            ShowDarken(true);
        }
    }

    private void ReceiveResultOfCheckingToAllowDeletingCharacter(GmsvResultOfCheckingToAllowCharDelete param)
    {
        CGmClCli.Instance.OnRecvGmsvResultOfCheckingToAllowCharDelete -= ReceiveResultOfCheckingToAllowDeletingCharacter;
        checkingToAllowDeletion = false;
        ShowDarken(false);

        // The pending flag was cleared above so that DoCancel is not ignored here; only Success
        // moves on to the timed stage.
        switch (param.result)
        {
            case CheckingToAllowCharDeleteResult.Success:
                SwitchToStage2();
                break;
            case CheckingToAllowCharDeleteResult.FAILED:
                DoCancel();
                break;
            default:
                DoCancel();
                break;
        }
    }

    private void ClickToDoCommit(GameObject obj)
    {
        DoCommit();
    }
}
