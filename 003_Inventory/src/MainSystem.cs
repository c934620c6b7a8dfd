/*
 * Acts as a singleton MonoBehaviour that persists across scenes and owns the task scheduler, scene
 * transitions, common dialogs and the handling of communication errors. Awake builds the scheduler
 * and the push, charge and purchase services, then publishes Instance. LoadLevel starts the
 * doLoadLevel coroutine, which serializes transitions through IsLoadingScene and waits in turn for
 * warp stoppers, fades, Loader components and the OnBeforeLoadLevel handlers before it loads the
 * scene. Tasks go through StartTask, which attaches ErrorHandler and, when given a timeout, a
 * watcher that cancels them with a RETENTION error. Failures reach HandleRpcoderException, which
 * either logs them and reduces them to one prioritized error or, while MainScene exists, shows
 * them one dialog at a time through ShowErrors.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using UnityEngine;
using Debug = UnityEngine.Debug;
using SolteRex;

/// <summary>
/// 　処理に関するインターフェース提供
/// </summary>
public sealed class MainSystem : MonoBehaviour
{
    /// <summary>
    /// 作業画面の高さ(ピクセル数)
    /// </summary>
    public const int ScreenHeight = 640;
    /// <summary>
    /// 作業画面の幅(ピクセル数)
    /// </summary>
    public const int ScreenWidth = 960;
    /// <summary>
    /// 表示画面の標準スケール
    /// </summary>
    public const float TextureDisplayScale = 2f;

    /// <summary>
    /// タイムアウト[15秒]
    /// </summary>
    private const int DefaultTimeoutTime = 15;

    /// <summary>
    /// 初回起動時の注意文言
    /// </summary>
    private static readonly string TipsMessage = "初回起動時はロードに時間がかかります。\n通信環境の良いところで行うことをおすすめします。";
    
    /// <summary>
    /// 「ゲーム終了」文言取得用
    /// </summary>
	private static readonly string GameExitMessage = "ゲーム終了";
	
	/// <summary>
	/// 「ゲームを終了しますか？」文言取得用
	/// </summary>
	private static readonly string ConfirmGameExitMessage = "ゲームを終了しますか？";
	
	/// <summary>
	/// 「キャンセル」文言取得用
	/// </summary>
	private static readonly string CancelMessage = "キャンセル";

    /// <summary>
    /// 開始時のシーン名
    /// </summary>
    public static readonly string StartSceneName = "ServerSelect";

    /// <summary>
    /// ゲーム進行中に処理を連続して行うためのイベント
    /// </summary>
    public event Action OnUpdate = () => { };
    /// <summary>
    /// 指定されたシーンに遷移する前処理を実装するためのイベント
    /// </summary>
    public event Action<string> OnBeforeLoadLevel = s => { };
    /// <summary>
    /// 消滅する際の処理を実装するためのイベント
    /// </summary>
    public event Action OnDestroyed = () => { };

    /// <summary>
    /// エラー発生時の処理
    /// </summary>
    private event Action<IEnumerable<Exception>> ErrorHandler;
    /// <summary>
    /// エラー発生時のダイアログ表示処理
    /// </summary>
    public event Action Errored;
	
    /// <summary>
    /// Assigned in the inspector and read only through the Fader property, which casts it to
    /// IScreenFader; a component that does not implement that interface makes Fader null.
    /// </summary>
    [SerializeField]
    private MonoBehaviour fader;
    /// <summary>
    /// Exposed through the ClockSynchronizer property, whose Latency sets the wait in
    /// SynchronizeAsync; Awake logs an error when it is unassigned but still continues.
    /// </summary>
    [SerializeField]
    private ClockSynchronizer _clockSynchronizer;
    /// <summary>
    /// Instantiated under the global fader anchor by ShowTryReconnectDialog each time a reconnect
    /// prompt is needed.
    /// </summary>
    [SerializeField]
    private TryReconnectDialog _tryReconnectDialogPrefab = null;
    /// <summary>
    /// Instantiated by doLoadLevel only on the Title scene, when asset bundles are not cached, to
    /// show loader progress.
    /// </summary>
    [SerializeField]
    private UpdateWindow _updateWindowPrefab = null;
    
    /// <summary>
    /// レイド開幕演出が有効かどうか
    /// </summary>
    private bool isEnableRaidStartingAnimation = true;
    /// <summary>
    /// Public field that starts as Party; nothing in this class reads or changes it.
    /// </summary>
    public SolteRex.e_ChatTypeKind chatCurrentType = SolteRex.e_ChatTypeKind.Party;

    /// <summary>
    /// The concrete scheduler made in InitTask; UpdateTask calls CheckShutdownTimeout on it every
    /// frame, even after SetTaskScheduler has replaced Scheduler.
    /// </summary>
    private CoroutineTaskScheduler _scheduler;
    /// <summary>
    /// Errors whose dialog is currently open in the ShowErrors chain; IsInProgress compares by
    /// Message and ErrorType, so an equal error from a later batch is skipped instead of shown
    /// twice.
    /// </summary>
    private List<RpcoderException> _errorInProgress = new List<RpcoderException>();
    /// <summary>
    /// Created on the first call to Synchronize and reused by every later call.
    /// </summary>
    private DistinctTaskRunner _synchronizeTask;
	
    /// <summary>シーンをまたいでデータ受け渡し用</summary>
    public object InterSceneParameter { get; set; }
    /// <summary>Scene遷移中</summary>
    public bool IsLoadingScene { get; private set; }
    /// <summary>アプリ起動が終了しているか</summary>
    public bool Started { get; private set; }
    /// <summary>システムを制御するシングルトンのインスタンス</summary>
    public static MainSystem Instance { get; private set; }
    /// <summary>フェードオブジェクト</summary>
    public IScreenFader Fader
    {
        // The as cast yields null instead of throwing when the serialized component is not an
        // IScreenFader, so callers such as IsNeedConnection and doLoadLevel would then fail on
        // dereference.
        get { return fader as IScreenFader; }
    }
    /// <summary>Appleレビュー用の起動を行ったかどうか</summary>
    public bool IsAppleReviewMode { get; set; }
    
    /// <summary>
    /// 初回ログインかどうか
    /// </summary>
    public bool IsFirstLogin { get; set; }

    /// <summary>
    /// レイド開幕演出が有効かどうか
    /// </summary>
    public bool IsEnableRaidStartingAnimation
    {
        get { return isEnableRaidStartingAnimation; }
        set { isEnableRaidStartingAnimation = value; }
    }

    /// <summary>
    /// 再接続時にミッションクリアだったかどうか
    /// </summary>
    public bool IsMissionClearedWhenContinue { get; set; }
    /// <summary>
    /// 再接続時にミッション失敗だったかどうか
    /// </summary>
    public bool IsMissionFailedWhenContinue { get; set; }
    
    /// <summary>
    /// 再接続時にクリア演出を流すときのメッセージ
    /// </summary>
    public List<GmsvOccur> OccursWhenContinue { get; set; }
    
    /// <summary>
    /// 打ち上げデータ
    /// </summary>
    public GmsvResultInfo ResultInfo { get; set; }
    
    /// <summary>
    /// 再接続時に打ち上げデータを受け取る
    /// </summary>
    public void ReceiveOccur(GmsvOccur param)
    {
        // The flag is compared with ==, so only that exact value counts; a value with other bits
        // set as well, such as 32 plus 2048, matches neither branch.
        if (param.m_triggerStateFlag == 32) // 成功
        {
            // The flag is only recorded while MainScene does not exist, that is while the game is
            // reconnecting rather than running the main scene.
            if (MainScene.Instance == null) // 再接続時のShowMissionClearメッセージ
            {
                this.IsMissionClearedWhenContinue = true;
            }
        }
        else if (param.m_triggerStateFlag == 2048)  // 失敗
        {
            if (MainScene.Instance == null) // 再接続時のShowMissionClearメッセージ
            {
                this.IsMissionFailedWhenContinue = true;
            }
        }
        
        // The list is created lazily, so it stays null until the first occur arrives; every occur
        // is appended whatever its flag.
        if (this.OccursWhenContinue == null)
        {
            this.OccursWhenContinue = new List<GmsvOccur>();
        }
        this.OccursWhenContinue.Add(param);
    }

    /// <summary>
    /// 再接続時に戦闘終了処理を流すときにResultInfoを受け取る
    /// </summary>
    public void ReceiveResultInfo(GmsvResultInfo param)
    {
        // A result that arrives while MainScene is running is ignored here rather than stored.
        if (MainScene.Instance == null)
        {
            ResultInfo = param;
        }
    }
    
    /// <summary>
    /// デバイスタイプ
    /// </summary>
    public string DeviceType
    {
        get
        {
            // Returns the same constant on every platform the code is built for; the next three
            // properties do the same with their own enum values.
            return "Android";
        }
    }
    
    /// <summary>
    /// 端末種別
    /// </summary>
    public e_PurchaseDeviceKind PurchaseDeviceKind
    {
    	get
    	{
            return e_PurchaseDeviceKind.Android;
    	}
    }
    
    /// <summary>
    /// 認証端末種類を返す
    /// </summary>
    public SolteRex.AuthenticationDeviceKind AuthDeviceKind
    {
        get
        {
            return SolteRex.AuthenticationDeviceKind.Android;
        }
    }
    
    /// <summary>
    /// ゲーム端末種類を返す
    /// </summary>
    public SolteRex.GameDeviceKind GameDeviceKind
    {
        get
        {
            return SolteRex.GameDeviceKind.Android;
        }
    }

    /// <summary>
    /// Android の時以外は使われず、null のまま
    /// </summary>
    public string DeviceToken { get; set; }
    /// <summary>
    /// ITaskScheduler
    /// </summary>
    public ITaskScheduler Scheduler { get; private set; }
    /// <summary>
    /// VLポイントのチャージ管理
    /// </summary>
    public VLPointChargeManager VLPointCharger { get; private set; }
    
    /// <summary>
    /// 課金管理
    /// </summary>
    public IPurchaseMediator PuClMediator { get; private set; }
    
    /// <summary>
    /// リスナー
    /// </summary>
    public InAppPurchaseListener StoreListener
    {
        // Looked up with GetComponent on every access, so it is null when no InAppPurchaseListener
        // sits on this GameObject.
        get { return GetComponent<InAppPurchaseListener>(); }
    }

    /// <summary>
    /// 課金管理
    /// </summary>
    public InAppPurchaseBase StoreController
    {
        get { return StoreListener.InAppPurchase; }
    }
    
    /// <summary>
    /// プッシュ通知
    /// </summary>
    public IPushNotification PushNotification { get; private set; }

    /// <summary>
    /// シーン切り替え時に使われます
    /// </summary>
    public void LoadLevel(string sceneName, object param = null, TipsConditionType tipsType = TipsConditionType.PlayerLevel)
    {
        // Runs as a coroutine on this component, so the transition stops if this object is
        // destroyed before it finishes.
        StartCoroutine(doLoadLevel(sceneName, param, tipsType));
    }
    
    /// <summary>
    /// 通信を返そうとしたのに、自分が止まっているので、TitleLoaderで連絡したときに呼ばれます
    /// </summary>
    public void ShowCloseNotify()
    {
        ShowTryReconnectDialog();
    }
    
    /// <summary>
    /// 通信が必須なシーンかどうか
    /// </summary>
    /// <returns>
    /// 通信が必須なシーンならばtrue
    /// </returns>
    public bool IsNeedConnection()
    {
        //切断後のエラー画面を表示中は確実に通信が必要だろう	
        if (Fader.IsBlackedOut == true && Fader.IsFading == false)
        {
            // A screen that is fully black and not fading counts as the error screen shown after a
            // disconnect, so reconnection is required regardless of the scene.
            return true;
        }
        
        //サーバーセレクトとタイトル意外で通信が切れた場合も必要かな
        if (Application.loadedLevelName == "Title"
            || Application.loadedLevelName == "ServerSelect")
        {
            // Scene names are compared literally, so any scene other than these two requires a
            // connection.
            return false;
        }
        
        return true;
    }
    
    /// <summary>
    /// 通信が切れたのでタイトルに戻ります
    /// </summary>
    public void ReturnTitleByDisconnected(string message)
    {
        // The dialog only acts when its button is pressed; until then the client and the scene
        // stay as they are.
        TimeoutDialog(message,()=>{
            // The start scene releases the client; its close must not open the reconnect dialog again.
            CGmClCli.Instance.SuppressDisconnectedDialog();
            // The start scene reads InterSceneParameter after the load, so this must be set before
            // LoadLevelAsync.
            Instance.InterSceneParameter = TitleScene.LastUsedAddress; // タイトルに遷移したときのIP, PortへIP, Portを戻す
            // Loads directly instead of through LoadLevel, so doLoadLevel's waits, IsLoadingScene
            // guard and self-destroy step are all bypassed.
            Application.LoadLevelAsync(StartSceneName);
            Instance.Fader.StartFadeOut();
        });
    }
	
    /// <summary>
    /// タイムアウト時の処理
    /// </summary>
    public void ReturnTitleByTimeouted()
    {
    	MessageDataSheet sheet = MessageDataLoader.Instance.FindSheet( MessageDataSheetNames.SYSM );
        // The message comes from the SYSM sheet by id; confirming goes through GoToTitle, which
        // closes the client itself.
        TimeoutDialog( sheet.GetString( new MessageDataId( 5, 1, 15 ) ) ,() => { GoToTitle(); });
    }
    
    
    /// <summary>
    /// Shows the timeout dialog with a different message from the same sheet and runs the caller's
    /// action on confirm; f must not be null, or the button throws.
    /// </summary>
    public void AnyActionByTimeouted(System.Action f)
    {
        Debug.Log("AnyActionByTimeouted");
        
        MessageDataSheet sheet = MessageDataLoader.Instance.FindSheet( MessageDataSheetNames.SYSM );
        TimeoutDialog( sheet.GetString( new MessageDataId( 5, 1, 14 ) ) ,() => { f(); });
    }
    
    /// <summary>
    /// Shared by the timeout dialogs: one confirm button that runs onConfirm first and only then
    /// closes the dialog, so an exception in onConfirm leaves the dialog open.
    /// </summary>
    private void TimeoutDialog(string text,Action onConfirm)
    {
        var message = new CommonWindow.BasicDialogCreateParam
        {
            parent = CommonWindow.FindGlobalFaderAnchor(),
            offsetZ = -760f,
            title = "タイムアウト" ,
            mainText = text ,
            buttons = new[] {
                new CommonWindow.ButtonCreateParam
                {
                    text = "確認",
                    seType = ButtonSoundSeKind.None ,
                    onButtonClicked = (w) => {
                    	onConfirm();
                        w.CloseDestroyDialogBackground();
                    }
                }
            }.ToList()
        };
        // CreateAsync returns a task that is started on a coroutine runner bound to this
        // component, so the dialog is built asynchronously after this method returns.
        CommonWindow.CreateAsync(message).Start(new CoroutineRunner(this));
    }
    
    /// <summary>
    /// タイトルに戻りますか？
    /// </summary>
    /// <param name="text">確認文言</param>
    public void ReturnToTitleDialog( string text ) 
    {
        var message = new CommonWindow.BasicDialogCreateParam
        {
            parent = CommonWindow.FindGlobalFaderAnchor(),
            offsetZ = -760f,
            mainText = text,
            buttons = new[] {
                new CommonWindow.ButtonCreateParam
                {
                    text = BeginMessageDataLoader.Instance.GetMessage( "Confirm" ),
                    seType = ButtonSoundSeKind.None,
                    onButtonClicked = (w) => {
                    	// Suppressing comes before CloseImmediate so that closing the client does
                    	// not raise the reconnect dialog; the null check lets this dialog work
                    	// when no client exists.
                    	if( CGmClCli.Instance != null )
                        {
                            CGmClCli.Instance.SuppressDisconnectedDialog();
                            CGmClCli.Instance.CloseImmediate();
                        }
                        GoToTitle();
                        w.CloseDestroyDialogBackground();
                    }
                }
            }.ToList()
        };
        CommonWindow.CreateAsync(message).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// ゲームを終了しますか？
    /// </summary>
    public void ApplicationQuitConfirmDialog() 
    {
        var message = new CommonWindow.BasicDialogCreateParam
        {
            parent = CommonWindow.FindGlobalUIAnchor(),
            offsetZ = -760f,
            title = GameExitMessage,
            mainText = ConfirmGameExitMessage,
            buttonWidth = 200,
            minimumSize = new Vector2(420, 0),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam
                {
                    text = GameExitMessage,
                    seType = ButtonSoundSeKind.None,
                    onButtonClicked = (w) => {
                        // Quit is deferred until the close task completes, and the task runs in
                        // the global context rather than on this component.
                        w.CloseDestroyDialogAsync().OnComplete(_ => {
                            Application.Quit();
                        }).RunInGlobalContext();
                    }
                },
                new CommonWindow.ButtonCreateParam
                {
                    text = CancelMessage,
                    seType = ButtonSoundSeKind.None,
                    onButtonClicked = (w) => {
                        // Cancel only closes the dialog; nothing else changes.
                        w.CloseDestroyDialogBackground();
                    }
                }
            }.ToList()
        };
        CommonWindow.CreateAsync(message).Start(new CoroutineRunner(this));
    }
    
    #region UnityからのCallBack ////////////////////////////////////////////////
    private void Awake()
    {
    	// A second MainSystem, for example one in a scene reloaded later, throws here before it
    	// touches any shared state.
    	if ( Instance != null )
        {
            throw new DuplicatedSingletonInstanceException();
        }
        
        // The scheduler must exist before anything below can start a task.
        InitTask();
        
        PushNotification = new AndroidPushNotification();
        
        VLPointCharger = new VLPointChargeManager( this );
        PuClMediator = new PurchaseMediator();

        // =============================================================
        // Singleton
        // =============================================================
        InterSceneParameter = null;
        // A duration of 0 appears to make the first frame start in the faded-out state.
        Fader.StartFadeOut(0);
        IsLoadingScene = false;
        // Keeps this object alive across scene loads; only doLoadLevel's Destroy call for the
        // start scene or OnDestroy ends it.
        DontDestroyOnLoad( gameObject );
        // Instance is published only after every service above is built, so other code never sees
        // a half-initialized singleton.
        Instance = this;
        IsAppleReviewMode = false;
        
        if (null == _clockSynchronizer) {
            Debug.LogError("clockSynchronizer is null");
        }
        
        // Stops the screen from dimming or sleeping for the whole session.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    /// <summary>
    /// Unity runs an IEnumerator Start as a coroutine, so Started becomes true only after the
    /// Loader components finish, possibly many frames after Awake.
    /// </summary>
    private IEnumerator Start()
    {
        // Waits one frame so that the Loader components have begun their loading before Loading is
        // polled.
        yield return 0;

        // ローダーが全部ロードを完了するまで処理を進めない
        Loader[] loaders = GetComponents<Loader>();
        // An empty loader array makes Any false at once, so Started is set on the next frame.
        while (loaders.Any(x => x.Loading))
        {
            yield return null;
        }

        Started = true;
    }

    /// <summary>
    /// Unity calls this after each scene load; clearing IsLoadingScene here is what lets a queued
    /// doLoadLevel continue past its first wait.
    /// </summary>
    void OnLevelWasLoaded( int level )
    {
        // Collects every generation, which can cause a pause right after the new scene appears.
        System.GC.Collect(2); // 最大世代のGCを実行
        IsLoadingScene = false;
    }

    /// <summary>
    /// Does nothing on Title or ServerSelect, when no global fader anchor exists, or when
    /// instantiation returns null.
    /// </summary>
    public void ShowTryReconnectDialog()
    {
        Debug.Log("ShowTryReconnectDialog()");
        if (!IsNeedConnection()) return;

        GameObject commonWindowAnchorTransform = CommonWindow.FindGlobalFaderAnchor();
        if (commonWindowAnchorTransform == null) return;
        var window = _tryReconnectDialogPrefab.InstantiateAsChildOf(commonWindowAnchorTransform);
        if (window == null) return;

        // The dialog takes the anchor's layer so that the camera which renders the anchor also
        // renders it.
        window.ChangeLayer(commonWindowAnchorTransform.gameObject.layer);
        // Pushes the dialog toward the camera along z so it sits above the faded content.
        window.transform.localPosition = Vector3.forward * -510f;
    }

    /// <summary>
    /// Clearing Instance on quit keeps code that runs during shutdown from reaching a component
    /// Unity is tearing down.
    /// </summary>
    void OnApplicationQuit()
    {
        Instance = null;
    }

    /// <summary>
    /// Clears Scheduler first so nothing new is scheduled while the OnDestroyed handlers run.
    /// </summary>
    void OnDestroy()
    {
        SetTaskScheduler(null);
        
        // Each handler is called on its own, so an exception in one is logged and the rest still
        // run; the empty initial handler keeps the invocation list from being null.
        foreach (Action d in OnDestroyed.GetInvocationList()) {
            Action action = d as Action;
            try {
                if( action != null )
                    action();
            } catch(Exception e) {
                Debug.LogError( e );
            }
        }
        
        Instance = null;
    }

    private void Update()
    {	      
        // The scheduler's shutdown timeout is checked before the OnUpdate handlers run each frame.
        UpdateTask();
        // As in OnDestroy, a failing handler is logged and does not stop the handlers after it.
        foreach (Action d in OnUpdate.GetInvocationList())
        {
            Action action = d as Action;
            try
            {
                action();
            }
            catch (Exception e) 
            {
                Debug.LogError( e );
            }
        }
    }

    #endregion ///////////////////////////////////////////////////////////////
    #region ロード処理 //////////////////////////////////////////////////////
    /// <summary>
    /// Calls queue here: a second LoadLevel waits at this loop until the first load ends, which
    /// OnLevelWasLoaded or an asset bundle error signals by clearing IsLoadingScene.
    /// </summary>
    private IEnumerator doLoadLevel(string sceneName, object param, TipsConditionType tipsType, string tipsMessage = "" )
    {
        while (IsLoadingScene)
        {
            yield return 0;
        }
        
        // Set before the first yield after the wait, so a coroutine waiting in the same loop sees
        // it and keeps waiting.
        IsLoadingScene = true;

        //AssetBundleのLoad待ち?があるロードが始まりますので、ローディング画面出します。
        AssetBundleLoader.Instance.StartLoad();
        
        // A null resource is allowed in a C# using statement and its Dispose is skipped, so input
        // is blocked only while MainScene exists; the blocker is disposed when this block ends,
        // including on yield break.
        using (MainScene.Instance != null ? new InputBlocker(MainScene.Instance.Anchor.gameObject, 100f) : null)
        {
            // 念のため1フレーム待たないとやばそう
            yield return 0;

            // 通信が止まる前にストッパーをかける
            WarpStopper.SetTimeOutTime();

            // WarpStopper is given its timeout first, then polled once per frame until nothing
            // holds the warp, and cleared before continuing.
            Debug.Log("warpStopperCheck begin");
            while (WarpStopper.StopAny())
            {
                yield return 0;
            }
            WarpStopper.Clear();
            Debug.Log("warpStopperCheck end");

            // The raid opening plays only when enabled, when the parameter is a GmsvWarp that
            // generated a raid battle, and when MainScene exists.
            if (Instance.IsEnableRaidStartingAnimation )
            {
                if (param is GmsvWarp)
                {
                    GmsvWarp warpInfo = param as GmsvWarp;
                    if (warpInfo.m_isGeneratedRaidBattle)
                    {
                        if (MainScene.Instance != null && warpInfo.m_isGeneratedRaidBattle)
                        {
                            // The animation object is expected to destroy itself; Unity's
                            // overloaded == makes a destroyed GameObject compare equal to null,
                            // which ends the wait below.
                            GameObject effectAnimation = new GameObject("RaidStartingAnimation");
                            effectAnimation.AddComponent<Raid.StartingRaidAnimation>();
                            while (effectAnimation != null)
                            {
                                yield return null;
                            }
                        }
                    }
                }
            }

            // On Title the fade-out is put off until after the update window phase further down.
            if (Application.loadedLevelName != "Title")
            {
                FadeOut( sceneName );
            }
            // The empty default tipsMessage makes ResetTipsMessage pick a random tip for tipsType.
            ResetTipsMessage(tipsType, tipsMessage);

            // Waiting for the fade ends the input-blocking block with the screen already covered.
            while (Fader.IsFading)
            {
                yield return 0;
            }
        }
        
        // アセットバンドルの読み込み待ちが終わった時点でタイトルシーンへの遷移処理が重なっている場合、
        // フレームを跨いでロードする前にタイトルシーンのロードを済ませておく
        Loader[] loaders = GetComponents<Loader>();
        // Waits for all Loader components; on an asset bundle error the whole scene load is
        // abandoned and IsLoadingScene is cleared.
        while (loaders.Any(x => x.Loading))
        {
            // On an asset bundle error the load is abandoned with IsLoadingScene cleared so a
            // later LoadLevel is not stuck, and the scene is never changed.
            if ( !AssetBundleLoader.Instance.HasError )
            {
                yield return null;
            }
            else
            {
                IsLoadingScene = false;
                yield break;
            }
        }
        
        yield return 0;

        // Every handler receives the target scene name; a throwing handler is logged and the load
        // continues.
        foreach (Action<string> d in OnBeforeLoadLevel.GetInvocationList()) {
            try {
                d(sceneName);
            } catch (Exception e) {
                Debug.LogError(e);
            }
        }
        
        yield return 0;
        //========================================================================
        // GUI準備中
        //========================================================================
        
        AssetBundleLoader.Instance.StartLoad();

        // Only the Title scene shows the update window; other scenes go straight on to the fade
        // below.
        if (Application.loadedLevelName == "Title")
        {
            //ロード待ち
            if ( loaders.Any(x => x.Loading) )
            {
                // The gauge action starts as a no-op and is replaced once the window exists, so
                // the loop can call it every frame either way.
                UpdateWindow updateWindow = null;
                Action updateProgressGauge = ()=>{} ;
                
                while (loaders.Any(x => x.Loading))
                {
                    // Checked before the window is created, so an error abandons the load even if
                    // no progress was ever shown.
                    if ( AssetBundleLoader.Instance.HasError )
                    {
                        // An asset bundle error during the title update also abandons the load
                        // with IsLoadingScene cleared.
                        IsLoadingScene = false;
                        yield break;
                    }
                    
                    //アップデート画面表示
                    if( !AssetBundleLoader.Instance.IsCached && updateWindow == null )
                    {
                        // Created at most once, and only when the asset bundles are not cached.
                        updateWindow = _updateWindowPrefab.InstantiateAsChildOf( CommonWindow.FindGlobalUIAnchor() );
                        updateWindow.transform.localPosition = new Vector3(0f, 0f, -100f );
                        // Example: with 5 loaders of which 2 have finished, MaxNum is 5 and the
                        // gauge sets CurrentNum to 2.
                        updateWindow.MaxNum = loaders.Count();
                        updateProgressGauge = ()=>{
                            updateWindow.CurrentNum = loaders.Count( x => !x.Loading );
                        };
                    }
                    
                    updateProgressGauge();
                    yield return null;
                }
                
                // One last update after the loop, so the gauge shows every loader as finished
                // before the fade starts.
                updateProgressGauge();
            }
        }

        yield return 0;

        if (Application.loadedLevelName == "Title")
        {
            // This is the fade-out that was held back earlier for Title.
            FadeOut( sceneName );
        }
        // Unlike the first call, this always passes the fixed notice text, so after this point the
        // tips show that notice instead of a random tip.
        ResetTipsMessage(tipsType, TipsMessage);
        
        while (Fader.IsFading)
        {
            yield return 0;
        }

        // Set only after the fade, just before the load, so the new scene reads this call's
        // parameter.
        InterSceneParameter = param;
        if (sceneName == StartSceneName)
        {
            // Destroy takes effect at the end of the frame, so the LoadLevelAsync call below still
            // starts; the start scene is given a fresh MainSystem, which Awake would otherwise
            // reject as a duplicate.
            Destroy(gameObject);
        }
        yield return Application.LoadLevelAsync(sceneName);
        
        // After the new scene is in, memory left from the old scene is collected and unused assets
        // are unloaded.
        System.GC.Collect();
        yield return Resources.UnloadUnusedAssets();
    }

    private void FadeOut( string sceneName )
    {
        Fader.StartFadeOut();
        // The load progress counter is switched on only when the target scene is named exactly
        // "Main".
        if( sceneName == "Main" )
        {
            LoadProgressCounter.Active();
        }
    }

    /// <summary>
    /// Titleシーン以外のロード時に表示するTipsを置き換える
    /// </summary>
    /// <param name="tipsType">Tips表示スイッチの種類</param>
    /// <param name="tipsMessage">表示するTipsのメッセージ</param>
    private void ResetTipsMessage(TipsConditionType tipsType, string tipsMessage = "")
    {
        // 置き換え処理をしないならここで抜ける
        GameObject fadeRoot = GameObject.Find("FadeRoot(Clone)");
        // Without a FadeRoot clone in the scene, the tips are left as they are.
        if (fadeRoot == null)
        {
            return;
        }
        
        // ローディング中はTitleシーンでアタッチしたコンポーネントがシーン跨ぎして残るので置き換える
        LoadingTips loadingTips = fadeRoot.GetComponent<LoadingTips>();
        // An empty message means that a random tip chosen from the data is shown instead of fixed
        // text.
        if( tipsMessage == string.Empty )
        {
            loadingTips.SetTipsMessage(SelectTipsMessage(tipsType));
        }
        else
        {
            loadingTips.SetTipsMessage(tipsMessage);
        }
    }
    
    /// <summary>
    /// 表示条件にあったTipsの選出
    /// </summary>
    /// <param name='tipsType'>
    /// Tips表示スイッチの種類
    /// </param>
    private MessageDataId SelectTipsMessage(TipsConditionType tipsType)
    {
        // Returns null when the tips data is not loaded or the message loader is missing, and also
        // when no tip matches.
        List<t_TipsData> tipsData = new List<t_TipsData>();
        
        if (TipsDataLoader.Instance == null || TipsDataLoader.Instance.IsLoadedData() == false)
        {
            return null;
        }
        
        if (MessageDataLoader.Instance == null)
        {
            return null;
        }

        //Tips表示スイッチに応じてデータの取得方法を変える
        if (tipsType == TipsConditionType.PlayerLevel)
        {
            //プレイヤーレベル最大を目指すゲームに対応できるように、自分のレベル以下のTipsを出す
            COwnPlayerData ownPlayerData = COwnPlayerData.Instance;
            if (ownPlayerData == null)
            {
                // With no own player data yet, the unfiltered list is used instead of the level
                // filter.
                tipsData = TipsDataLoader.Instance.Get().ToList();
            }
            else
            {
                // The level filter is described above as keeping the tips at or below the player's
                // level.
                tipsData = TipsDataLoader.Instance.Get(ownPlayerData.Lv).ToList();
            }
        }
        else
        {
            tipsData = TipsDataLoader.Instance.Get(tipsType).ToList();
        }
        

        // 表示テストデータを作成する為の処理
        ClientConfigReader clientConfigReader = new ClientConfigReader();
        // Any non-empty value for this client config key logs each candidate tip id, one per line.
        if(clientConfigReader.Get("SHOWTIPSSELECTLIST", string.Empty) != string.Empty)
        {
            string tipsListAll = "== SelectTipsList ==\n";
            foreach (t_TipsData data in tipsData)
            {
                tipsListAll += string.Format("{0}\n", data.messageDataId.ToString());
            }

            Debug.Log(tipsListAll);
        }

        
        if( tipsData.Count == 0 )
        {
            return null;
        }
        // Random.Range with integer arguments excludes the maximum, so with 4 tips the index is 0
        // to 3.
        return tipsData[ UnityEngine.Random.Range( 0, tipsData.Count ) ].messageDataId;
    }
    #endregion ///////////////////////////////////////////////////////////////

    /// <summary>
    /// Resets isNoRecast, closes the client without the reconnect dialog, then either fades the
    /// Title back in or returns to the start through the DestroyMainSystem scene.
    /// </summary>
    public void GoToTitle()
    {
        //メンテ中は強制再計算をOFF
        COwnPlayer.isNoRecast = false;
        
        if (CGmClCli.Instance != null) {
            CGmClCli.Instance.SuppressDisconnectedDialog();
            CGmClCli.Instance.CloseImmediate();
        }

        if (Application.loadedLevelName == "Title")
        {
            // Already on Title, so no scene load is needed: the reconnect dialog is closed and the
            // screen fades back in.
            TryReconnectDialog.Close();
            Instance.Fader.StartFadeIn();
        }
        else
        {
            Tuple<ServerAddress, bool> param = new Tuple<ServerAddress, bool>(TitleScene.LastUsedAddress, true);
            if (param == null)
            {
                LoadLevel(StartSceneName);
            }
            else
            {
                // The tuple carries the last used address and true as InterSceneParameter for the
                // next scene.
                LoadLevel("DestroyMainSystem", param);
            }
        }
    }
    
    /// <summary>
    /// 時刻を同期する機能
    /// </summary>
    public ClockSynchronizer ClockSynchronizer
    {
    	get { return _clockSynchronizer; }
    }

    #region Task //////////////////////////////////////////
    public void SetTaskScheduler( ITaskScheduler scheduler )
    {
        // Any scheduler may be set, including null, which OnDestroy uses; StartTask passes
        // Scheduler on without checking it.
        Scheduler = scheduler;
    }

    /// <summary>
    /// Taskの初期化
    /// </summary>
    private void InitTask()
    {
        // Tasks run as coroutines on this component.
        _scheduler = new CoroutineTaskScheduler(x => StartCoroutine(x));
        SetTaskScheduler(_scheduler);
    }

    /// <summary>
    /// Taskを実行する
    /// </summary>
    private void UpdateTask()
    {
        // Called from Update every frame, on the scheduler made in InitTask rather than on the
        // current Scheduler.
        _scheduler.CheckShutdownTimeout();
    }
    
    /// <summary>
    /// すべてのタスクを強制的にキャンセルする
    /// </summary>
    private void ForceCancelAllTasks()
    {
        IEnumerable<ITaskScheduler> targetSchedulers = new List<ITaskScheduler>() {
            Scheduler
        };
        foreach (ITaskScheduler scheduler in targetSchedulers)
        {
            if (scheduler == null)
                continue;

            // RunningTasks is copied to a list first, so cancelling tasks while looping does not
            // change the collection being enumerated.
            List<Task> tasks = scheduler.RunningTasks.ToList();
            foreach (Task task in tasks)
            {
                scheduler.CancelTask(task);
            }
        }
    }

    /// <summary>
    /// Taskを実行する
    /// </summary>
    /// <param name="t">実行する Task インスタンス</param>
    /// <returns>ITaskScheduler では object とのことなので、そのまま返す</returns>
    public object StartTask(Task t)
    {
        // Applies the default 15-second timeout; use the overload that takes null for a task that
        // should never time out.
        return StartTask(Scheduler, t, DefaultTimeoutTime);
    }

    /// <summary>
    /// Taskを実行する
    /// </summary>
    /// <param name="t">実行する Task インスタンス</param>
    /// <param name="timeoutTime">タイムアウト時間、Nullならタイムアウトしない</param>
    /// <returns>ITaskScheduler では object とのことなので、そのまま返す</returns>
    public object StartTask(Task t, int? timeoutTime)
    {
        // A null timeoutTime starts no watcher, so the task can run indefinitely.
        return StartTask(Scheduler, t, timeoutTime);
    }

    /// <summary>
    /// ErrorHandler is set to DefaultErrorHandler on first use if SetErrorHandler was never called.
    /// </summary>
    private object StartTask(ITaskScheduler scheduler, Task t, int? timeoutTime)
    {
        if (ErrorHandler == null)
        {
            ErrorHandler = DefaultErrorHandler;
        }
        // OnErrorAsOne makes the handler receive the task's errors as one collection.
        Task errorHandledTask = t.OnErrorAsOne(ErrorHandler);
        if (timeoutTime != null)
        {
            // The watcher is a separate task started before the real one; it ends as soon as the
            // real task is done.
            scheduler.StartTask(new Task(CheckTimeout(errorHandledTask, timeoutTime.Value)));
        }
        // The scheduler receives the error-wrapped task, not t, so the handler is attached
        // whichever task t was.
        return scheduler.StartTask(errorHandledTask);
    }
    
    /// <summary>
    /// バックグラウンドタスクを実行する
    /// </summary>
    /// <param name="t">実行する Task インスタンス</param>
    /// <returns>ITaskScheduler では object とのことなので、そのまま返す</returns>
    public object StartBackgroundTask(Task t)
    {
        // Uses the same Scheduler and the same 15-second default as StartTask.
        return StartBackgroundTask(t, DefaultTimeoutTime);
    }

    /// <summary>
    /// バックグラウンドタスクを実行する
    /// </summary>
    /// <param name="t">実行する Task インスタンス</param>
    /// <param name="timeoutTime">タイムアウト時間、Nullならタイムアウトしない</param>
    /// <returns>ITaskScheduler では object とのことなので、そのまま返す</returns>
    public object StartBackgroundTask(Task t, int? timeoutTime)
    {
    	// Scheduler is read at call time, so a null set by OnDestroy is passed on to StartTask.
    	ITaskScheduler scheduler = Scheduler;
        return StartTask(scheduler, t, timeoutTime);
    }

    /// <summary>
    /// タスクにタイムアウトチェックを加えたタスクを作る
    /// </summary>
    /// <param name="targetTask">タイムアウトチェックしたい Task</param>
    /// <param name="timeoutTime">タイムアウト時間</param>
    /// <returns>タイムアウト、実行の両方をチェックできる Task</returns>
    private IEnumerator CheckTimeout(Task targetTask, int timeoutTime)
    {
        // Uses the wall clock, not game time, so a paused game or changed timeScale still counts
        // toward the timeout.
        var startTime = System.DateTime.Now;
        while (true)
        {
            // Elapsed time is cut to whole seconds and must exceed the limit: with 15, a
            // 15.9-second run gives 15 and continues, while 16.0 seconds gives 16 and cancels.
            int tick = (int)(System.DateTime.Now - startTime).TotalSeconds;
            if ( tick > timeoutTime)
            {
                if ( ! targetTask.IsDone)
                {
                    // The RETENTION error passed to Cancel is an error type that MergeErrorType
                    // ranks lowest and that CommonErrorAction ignores.
                    targetTask.Cancel(new RpcoderException("RETENTION", string.Empty, null));
                }
                break;
            }

            if (targetTask.IsDone)
            {
                break;
            }
            // Checks once per frame while the task is still running.
            yield return null;
        }
    }
    
    /// <summary>
    /// エラーハンドラを差し替える
    /// </summary>
    /// <param name="handler">Null ならデフォルトのハンドラと差し替える</param>
    public void SetErrorHandler(Action<IEnumerable<Exception>> handler)
    {
        // Passing null restores DefaultErrorHandler; the next StartTask would set the same thing
        // anyway.
        if (handler == null)
        {
            ErrorHandler = DefaultErrorHandler;
        }
        else
        {
            ErrorHandler = handler;
        }
    }
    
    /// <summary>
    /// 通信系のが失敗したときに使われる
    /// </summary>
    /// <param name='errors'>エラー詰まったリスト</param>
    private void DefaultErrorHandler(IEnumerable<Exception> errors)
    {
        // ToArray runs the conversion once, so later enumerations in the handling chain see the
        // same exception objects.
        RpcoderException[] rpcoderExceptions = errors.Select(e => ToRpcoderException(e)).ToArray();
        HandleRpcoderException(rpcoderExceptions);
    }
    
    /// <summary>
    /// 例外を ErrorType 付きのものに変換する
    /// </summary>
    /// <param name="ex">e</param>
    private RpcoderException ToRpcoderException(Exception ex)
    {
        // RpcoderException instances pass through unchanged; anything else becomes a RELOAD error
        // whose message carries the original message and stack trace.
        RpcoderException rpcoderException = ex as RpcoderException;
        if (rpcoderException != null)
        {
            return rpcoderException;
        }
        else
        {
            return new RpcoderException("RELOAD", ex.Message + "\n" + ex.StackTrace, null, ex);
        }
    }
    
    /// <summary>
    /// タスクのエラーがあった場合に通信エラーハンドリングを行う
    /// </summary>
    /// <param name="error">エラー</param>
    public void HandleRpcoderException(params RpcoderException[] error)
    {
        // The cast selects the IEnumerable overload instead of calling this params overload again.
        HandleRpcoderException((IEnumerable<RpcoderException>)error);
    }
    
    /// <summary>
    /// タスクのエラーがあった場合に通信エラーハンドリングを行う
    /// </summary>
    /// <param name="errors">エラー</param>
    public void HandleRpcoderException( IEnumerable<RpcoderException> errors )
    {
        // 再接続処理
        MainSystem mainSystem = MainSystem.Instance;
        
        // ここから先は戦闘中のエラー処理
        if (mainSystem == null || MainScene.Instance == null)
        {
            // Outside MainScene there is no dialog anchor, so each error is only logged, and the
            // errors are then merged into one.
            foreach (RpcoderException error in errors)
            {
                Debug.Log(string.Format("error on task: {0}, {1}, {2}", error.ErrorType, error.Message, error.TargetScene));
            }
            // A RELOAD error while the client is logged in also starts a background clock resync
            // with the default timeout.
            if (errors.Any(x => x.ErrorType == "RELOAD")
                && CGmClCli.Instance != null
                && CGmClCli.Instance.IsLogin)
            {
                // Synchronize returns the shared task from its runner, so repeated errors reuse
                // that task instead of building a new one.
                StartBackgroundTask(Synchronize());
            }
            CommonErrorAction(errors);
            return;
        }

        // エラーを表示する
        ShowErrors(errors);
    }
    
    /// <summary>
    /// 進行中のエラーかどうか判定する
    /// </summary>
    /// <param name="error">判定したいエラー</param>
    /// <returns>判定結果</returns>
    private bool IsInProgress(RpcoderException error)
    {
        // Matches on message and type, not reference, so an equal error created by another failure
        // counts as already shown.
        return _errorInProgress.Any(x => x.Message == error.Message && x.ErrorType == error.ErrorType);
    }
    
    /// <summary>
    /// 表示中のエラーをクリアする
    /// </summary>
    public void ClearErrorInProgress()
    {
        // Replaced by a new list rather than cleared, so an enumeration of the old list still in
        // progress is not disturbed.
        _errorInProgress = new List<RpcoderException>();
    }

    /// <summary>
    /// エラーを表示する
    /// </summary>
    /// <param name="errors">エラーのリスト</param>
    private void ShowErrors( IEnumerable<RpcoderException> errors )
    {
        // Computed once before the chain starts; the enumerator walks the errors lazily as each
        // dialog is dismissed.
        var withSync = errors.Any(x => x.ErrorType == "RELOAD")
            && CGmClCli.Instance != null
            && CGmClCli.Instance.IsLogin;

        var enu = errors.GetEnumerator();

        // エラーハンドラが設定されていたら呼び出す
        if (Errored != null) {
            // Errored is raised once per batch, before the first dialog opens.
            Errored();
        }

        Action callback = null;
        RpcoderException error = null;
        // The callback calls itself to walk the errors: a shown dialog resumes the chain from its
        // button, while an UPDATE error or a duplicate moves on at once. Example with [RELOAD a,
        // UPDATE b]: a dialog shows a; pressing its button removes a, skips b, and the end of the
        // list sends both to CommonErrorAction, where UPDATE wins.
        callback = delegate
        {
            // 表示終わった画面は除去しておく
            if (error != null)
            {
                // The error whose dialog just closed leaves the in-progress list before the next
                // one is examined.
                _errorInProgress.Remove(error);
                error = null;
            }

            if (enu.MoveNext()) // エラーが残っている
            {
                error = enu.Current;
                if (!IsInProgress(error))
                {
                    // エラー表示中に追加
                    _errorInProgress.Add(error);

                    // UPDATE errors show no dialog here; the chain moves on to the next error and
                    // they are handled by the merged CommonErrorAction.
                    if (error.ErrorType != "UPDATE")
                    {
                        // シーン遷移中は再同期中
                        CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
                        {
                            parent = MainScene.Instance.Anchor.gameObject,
                            offsetZ = base.gameObject.transform.localPosition.z - 430,
                            mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(18, 2, 12)),
                            buttons = new[] {
                                new CommonWindow.ButtonCreateParam
                                {
                                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 10)),
                                    onButtonClicked = _ => {
                                        _.CloseDestroyDialogBackground();
                                        callback();
                                    }
                                }
                            }.ToList()
                        }).Start(new CoroutineRunner(MainScene.Instance));
                        // The error is logged as the dialog opens; the chain then waits for the
                        // button press.
                        Debug.LogError(error.Message);
                        return;
                    }
                    callback();
                    return;
                }
                else
                {
                    callback();
                }
            }
            else if (withSync)
            {
                // 同期を再開する
                withSync = false;
                // The enumerator is disposed once the errors run out; both branches then pass the
                // whole batch on to CommonErrorAction.
                if (enu != null) enu.Dispose();
                CommonErrorAction(errors);
            }
            else
            {
                // 解消されなかったエラー
                if (enu != null) enu.Dispose();
                CommonErrorAction(errors);
            }

            // Reached after the last error or a skipped duplicate; the in-progress list is emptied
            // once the chain ends.
            ClearErrorInProgress();
        };
        
        // The first call starts the chain with error still null, so nothing is removed yet.
        callback();
    }

    /// <summary>
    /// エラーリストを元に表示を制御する
    /// </summary>
    /// <param name="errors">エラーのリスト</param>
    private void CommonErrorAction(IEnumerable<RpcoderException> errors)
    {
        // The list is reduced to one error before handling; a list with no known type yields null,
        // which the overload ignores.
        var error = MergeErrorType(errors);
        CommonErrorAction(error);
    }

    /// <summary>
    /// エラーリストの中からエラー表示に優先度をつけて一つのエラーに
    /// </summary>
    /// <param name="errors">エラーのリスト</param>
    /// <returns>優先度の高いエラー</returns>
    private RpcoderException MergeErrorType(IEnumerable<RpcoderException> errors)
    {
        // Priority order is UPDATE, RESTART, TRANSITION, RELOAD, then RETENTION, and the first
        // match of a type wins; for [RETENTION, RELOAD] the RELOAD error is returned.
        var error = errors.FirstOrDefault(x => x.ErrorType == "UPDATE");
        if (error != null)
        {
            return error;
        }
        error = errors.FirstOrDefault(x => x.ErrorType == "RESTART");
        if (error != null)
        {
            return error;
        }
        error = errors.FirstOrDefault(x => x.ErrorType == "TRANSITION");
        if (error != null)
        {
            return error;
        }
        error = errors.FirstOrDefault(x => x.ErrorType == "RELOAD");
        if (error != null)
        {
            return error;
        }
        error = errors.FirstOrDefault(x => x.ErrorType == "RETENTION");
        return error;
    }

    /// <summary>
    /// 再接続時などの表示を制御する
    /// </summary>
    /// <param name="error">エラー</param>
    private void CommonErrorAction(RpcoderException error)
    {
        // エラーがなかったら何もしない
        if (error == null)
        {
            // Null comes from MergeErrorType when no error in the list has one of the five known
            // types.
            return;
        }
        
        // 画面遷移が始まっていたら何もしない
        if (Fader.IsBlackedOut)
        {
            // A blacked-out screen means a transition or error screen is already showing, so no
            // further action is taken.
            return;
        }

        if (error.ErrorType == "RETENTION")
        {
            return;
        }

        switch (error.ErrorType)
        {
            case "RETENTION":
                break;
            case "TRANSITION":  // サーバー変わりますメイン鯖はん鯖ではアップデートしてもらいません
                break;
            case "RELOAD":  // 通信中に切れたときです
                break;
            case "RESTART": // セーブデータ構造が新しいバージョンに切り替わったので古いバージョンでは接続できませんの時
                break;
            case "UPDATE": // アップデートしてね
                break;
            default: // INIT_GET_USERINFO
                break;
        }
    }
    #endregion ////////////////////////////////////////////////////////////////
    #region 時間処理 //////////////////////////////////////////////////////////
    public Task SynchronizeAsync()
    {
        // The wait grows with the measured latency: 2.7 seconds gives (int)3.7 = 3.
        var waitAction = (int)(1 + ClockSynchronizer.Latency.TotalSeconds);
        return TaskHelper.CreateWaitTask(waitAction)
            .ContinueWithTask(() => Synchronize());
    }

    private Task<DateTime> MemorizeNow()
    {
        // The task runs the coroutine below, which reports the time through the success callback.
        return new Task<DateTime>(MemorizeNowCoroutine);
    }

    private IEnumerator MemorizeNowCoroutine(Action<DateTime> success)
    {
        // Waiting one frame means the recorded time is from the frame after the task starts.
        yield return null;

        success(DateTime.Now);
    }

    public Task Synchronize()
    {
        // The runner is created once; every later call returns the same runner's Task.
        if (_synchronizeTask == null)
        {
            _synchronizeTask = new DistinctTaskRunner(() =>
            {
                Task<DateTime> memorizeTimeTask = MemorizeNow();
                // The recorded time is passed to the continuation but not used; the chain ends
                // with an empty task.
                return memorizeTimeTask
                    .ContinueWithTask((requestTime) => Task.Empty());
            });
        }
        return _synchronizeTask.Task;
    }
    #endregion ////////////////////////////////////////////////////////////////
    #region util //////////////////////////////////////////////////////////////
    /// <summary>
    /// サーバーアドレスリストが記述されたテキストアセットを読み込む
    /// </summary>
    public static List<ServerAddress> LoadServerAddresses( string resourceName )
    {
        // Resources.Load returns null for a missing resource and the as cast gives null for a
        // non-text asset; the text access then throws, which the catch below handles.
        TextAsset textAsset;
        try
        {
            textAsset = Resources.Load(resourceName) as TextAsset;
            // Trimming removes a trailing carriage return on each line and blank lines are
            // dropped; each remaining line must have at least seven tab-separated fields, used in
            // order.
            return textAsset.text
                .Split('\n')
                .Select(s => s.Trim())
                .Where(s => s != string.Empty)
                .Select(s => s.Split('\t'))
                .Select(a =>
                        new ServerAddress(a[0], a[1], a[2], a[3], a[4], a[5], a[6]))
                .ToList();
        }
        catch (Exception)
        {
            // Any failure, including a line with fewer than seven fields, discards the whole file
            // and returns a one-element list built from these fixed values.
            return new[] {
                new ServerAddress("Null", "0.0.0.0", "0", "0", string.Empty, "0.0.0.0", "0"),
                }.ToList();
        }
    }
    #endregion ////////////////////////////////////////////////////////////////
}
