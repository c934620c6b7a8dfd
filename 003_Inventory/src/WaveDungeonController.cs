/*
 * Drives the wave dungeon's on-screen windows: wave banners, the resurrection window and a
 * countdown come from server messages, while the game-over and result windows are shown on
 * request. Awake registers the single instance and subscribes the CGmClCli handlers that OnDestroy
 * removes. The resurrection and game-over windows are kept in fields so they never stack. Banners
 * and resurrection requests are ignored while either window is open, game over closes the
 * resurrection window, and the result window closes both. SetDungeonData must be called before
 * banners, game-over or result windows appear, because they read the wave and death limits from
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

public sealed class WaveDungeonController : MonoBehaviour
{
    [SerializeField]
    private WaveDungeonResurrectionWindow resurrectionWindowPrefab;

    [SerializeField]
    private DungeonResultWindow.WaveDungeonResultWindow resultWindowPrefab;

    [SerializeField]
    private WaveBanner waveBannerPrefab;

    [SerializeField]
    private PvPCountDown pvpCountDownPrefab;

    private BasicDialog gameOverWindow;

    private WaveDungeonResurrectionWindow resurrectionWindow;

    private DungeonInfoSrcData dungeonData;

    public static WaveDungeonController Instance { get; private set; }

    private void Awake()
    {
        // A second controller throws instead of replacing the registered one.
        if (null != Instance)
        {
            throw new DuplicatedSingletonInstanceException();
        }
        Instance = this;
        CGmClCli.Instance.OnRecvGmsvShowDungeonWaveBanner += ShowDungeonWaveBanner;
        CGmClCli.Instance.OnRecvGmsvOpenWaveDungeonResurrectionWindow += ShowWaveDungeonResurrectionWindow;
        CGmClCli.Instance.OnRecvGmsvOccur += OnRecvOccur;
        CGmClCli.Instance.OnRecvGmsvStartCountdown += ShowCountDown;
    }

    private void OnDestroy()
    {
        CGmClCli.Instance.OnRecvGmsvShowDungeonWaveBanner -= ShowDungeonWaveBanner;
        CGmClCli.Instance.OnRecvGmsvOpenWaveDungeonResurrectionWindow -= ShowWaveDungeonResurrectionWindow;
        CGmClCli.Instance.OnRecvGmsvOccur -= OnRecvOccur;
        CGmClCli.Instance.OnRecvGmsvStartCountdown -= ShowCountDown;
    }

    public void SetDungeonData(DungeonInfoSrcData data)
    {
        this.dungeonData = data;
    }

    public void ShowWaveDungeonResurrectionWindow(GmsvOpenWaveDungeonResurrectionWindow param)
    {
        // Allows only one resurrection window at a time, and none over the game-over dialog.
        if (null != this.gameOverWindow || null != this.resurrectionWindow)
        {
            return;
        }

        this.resurrectionWindow =
            this.resurrectionWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor.gameObject);
        this.resurrectionWindow.transform.localPosition = new Vector3(0.0f, 0.0f, -100f);
        this.resurrectionWindow.InitWith(param);
        // Clearing the field when the window closes itself lets a later request open a new one.
        this.resurrectionWindow.OnClose += () => { this.resurrectionWindow = (WaveDungeonResurrectionWindow)null; };
    }

    /// <summary>
    /// Does nothing if a game-over dialog is already up. The body text is formatted with the
    /// dungeon's MaxDeaths, and the button runs onCloseDialog, if one was given, before closing the
    /// dialog.
    /// </summary>
    public void ShowGameOverWindow(System.Action onCloseDialog)
    {
        if (null != this.gameOverWindow)
        {
            return;
        }
        if (null != this.resurrectionWindow)
        {
            this.CloseResurrectionWindow();
        }
        string format = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(35U, 2U, 1U));
        string content = string.Format(format, (object)this.dungeonData.MaxDeaths);
        this.gameOverWindow = BasicDialog.Instantiate(500f);
        this.gameOverWindow.Setup(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(35U, 2U, 0U)), content, MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(35U, 2U, 2U)), (UIClickListener.VoidDelegate)(_ =>
                                                                                                                              {
                                                                                                                                  if (onCloseDialog != null)
                                                                                                                                  {
                                                                                                                                      onCloseDialog();
                                                                                                                                  }
                                                                                                                                  this.CloseGameOverWindow();
                                                                                                                              }), SysFont.Alignment.UpperCenter);
    }

    /// <summary>
    /// Closes any open game-over or resurrection window first. Result windows are not tracked, so
    /// each call creates a new one.
    /// </summary>
    public void ShowResultWindow(DroppedTreasureBoxCache droppedBox, GmsvResultInfo info)
    {
        if (null != this.gameOverWindow)
        {
            this.CloseGameOverWindow();
        }
        if (null != this.resurrectionWindow)
        {
            this.CloseResurrectionWindow();
        }
        DungeonResultWindow.WaveDungeonResultWindow dungeonResultWindow = this.resultWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor.gameObject);
        dungeonResultWindow.transform.localPosition = new Vector3(0.0f, 0.0f, -100f);
        dungeonResultWindow.showResult(droppedBox, info, this.dungeonData.MaxWaveCount);
    }

    /// <summary>
    /// Returns quietly when no window is open. Clearing the field afterwards allows a new window to
    /// open.
    /// </summary>
    private void CloseResurrectionWindow()
    {
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.resurrectionWindow)
        {
            return;
        }
        this.resurrectionWindow.CloseWindow();
        this.resurrectionWindow = (WaveDungeonResurrectionWindow)null;
    }

    private void CloseGameOverWindow()
    {
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.gameOverWindow)
        {
            return;
        }
        this.gameOverWindow.Close();
        this.gameOverWindow = (BasicDialog)null;
    }

    private void ShowDungeonWaveBanner(GmsvShowDungeonWaveBanner param)
    {
        if (null != this.gameOverWindow || null != this.resurrectionWindow)
        {
            return;
        }
        var banner = this.waveBannerPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor.gameObject);
        banner.InitWith(param, this.dungeonData.MaxWaveCount);
    }

    /// <summary>
    /// These two trigger state flags close an open resurrection window; any other flag is ignored.
    /// </summary>
    private void OnRecvOccur(GmsvOccur param)
    {
        if (param.m_triggerStateFlag == 32U || param.m_triggerStateFlag == 2048U)
        {
            this.CloseResurrectionWindow();
        }
    }

    /// <summary>
    /// param.duration is taken as milliseconds, so 3500 becomes 3.5 seconds.
    /// </summary>
    private void ShowCountDown(GmsvStartCountdown param)
    {
        var pvpCountDownObj = this.pvpCountDownPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor.gameObject);
        StartCoroutine(this.CountDownTime(pvpCountDownObj, new TimeSpan(0, 0, 0, 0, (int)param.duration)));
    }

    /// <summary>
    /// Counts down against the wall clock, subtracting the real time elapsed since the previous
    /// frame. The number shown is the whole-seconds part of what remains and is updated only when
    /// it changes. From 3.5 s it shows 3, then 2, then 1. Once under one second, Seconds reads 0
    /// and the loop stops, so 0 is never shown and the object is destroyed.
    /// </summary>
    private IEnumerator CountDownTime(PvPCountDown countDownObj, TimeSpan countDownTime)
    {
        var timer = countDownTime;
        DateTime lastUpdateCountDownTime = DateTime.Now;
        int lastShowNumber = 0;

        while (TimeSpan.Zero < timer)
        {
            TimeSpan elaspedTime = DateTime.Now - lastUpdateCountDownTime;
            lastUpdateCountDownTime = DateTime.Now;
            timer -= elaspedTime;

            if (0 >= timer.Seconds)
            {
                break;
            }

            if (lastShowNumber != timer.Seconds)
            {
                lastShowNumber = timer.Seconds;

                countDownObj.SetNumber(timer.Seconds);
            }

            yield return 0;
        }

        Destroy(countDownObj.gameObject);
    }
}
