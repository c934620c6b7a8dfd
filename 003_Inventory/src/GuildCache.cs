/*
 * Keeps one shared, persistent copy of the player's guild data and keeps it current by listening
 * to guild messages from the game client. Load finds or creates the single GuildCache object,
 * sends a guild-info request when needed, and returns a task that finishes once the response
 * handler clears the loading flag. That response builds a GuildData, sends follow-up inquiries,
 * and raises update. Later member login and logout messages edit the stored GuildData in place,
 * and refresh notices force a full reload. Handlers are subscribed in Awake and removed in
 * OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

/// <summary>
/// ゲーム内のギルド情報を管理するキャッシュ
/// Load関数にてデータ取得後、updateコールバック追加で更新可能
/// </summary>
public sealed class GuildCache : MonoBehaviour
{
    /// <summary>
    /// Single instance shared by Load; OnDestroy sets it to null so the next Load finds or creates
    /// a fresh object.
    /// </summary>
    private static GuildCache _instance;
    /// <summary>
    /// True once a guild-info response has arrived. It stays true after an error response too, so
    /// later Loads return at once unless forceInvalidate resets it.
    /// </summary>
    private bool done;
    /// <summary>
    /// Set when a request is sent and cleared only by OnRecvGmsvGuildInfoResult. Any number of
    /// DoLoad coroutines can wait on it while only one request goes out.
    /// </summary>
    private bool loading;

    /// <summary>
    /// Starts with a no-op handler, so update(this) never meets a null delegate, even with no
    /// subscribers.
    /// </summary>
    public event System.Action<GuildCache> update = cache => { };

    public GuildData guildData { get; private set; }
    public GuildMotionData motionData { get; private set; }

    /// <summary>
    /// Set to true only by a successful first-login exp result while the member list has at most
    /// one entry. Reset to false only when a guild-info result lists more than one member.
    /// </summary>
    public bool guideAloneGuildFlag { get; private set; }

    private GuildCommonParameterByClient common { get { return GuildCommonParameterByClient.Instance; } }

    /// <summary>
    /// With forceInvalidate, done is cleared before DoLoad runs, so a new request is sent unless
    /// one is already pending. The task's result is read from _instance when the task completes.
    /// </summary>
    public static Task<GuildCache> Load(bool forceInvalidate = false)
    {
        _instance = UnityExtensions.FindOrCreateGlobalGameObject(_instance, "GuildCache");
        if (forceInvalidate)
        {
            _instance.done = false;
        }
        return new Task(_instance.DoLoad())
            .Select(() => _instance);
    }

    /// <summary>
    /// Subscriptions happen only if the client exists at Awake. Without it the cache gets no
    /// messages, and DoLoad also sends nothing.
    /// </summary>
    private void Awake()
    {
        guideAloneGuildFlag = false;
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvGuildInfoResult += OnRecvGmsvGuildInfoResult;
            CGmClCli.Instance.OnRecvGmsvInquiryApplyResult += OnRecvGmsvInquiryApplyResult;
            CGmClCli.Instance.OnRecvGmsvInquiryInvitationResult += OnRecvGmsvInquiryInvitationResult;
            CGmClCli.Instance.OnRecvGmsvInquiryVariationResult += OnRecvGmsvInquiryVariationResult;
            CGmClCli.Instance.OnRecvGmsvGuildMemberLogin += OnRecvGmsvGuildMemberLogin;
            CGmClCli.Instance.OnRecvGmsvGuildMemberLogout += OnRecvGmsvGuildMemberLogout;
            CGmClCli.Instance.OnRecvGmsvNotifyResult += OnRecvGmsvNotifyResult;
            CGmClCli.Instance.OnRecvGmsvGuildDataReFreshNotify += OnRecvGmsvGuildDataReFreshNotify;
            CGmClCli.Instance.OnRecvGmsvAddExpTimeByFirstLoginResult += OnRecvGmsvAddExpTimeByFirstLoginResult;
        }
    }

    /// <summary>
    /// Removes exactly the handlers added in Awake. Any handler added there must also be removed
    /// here.
    /// </summary>
    private void OnDestroy()
    {
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvGuildInfoResult -= OnRecvGmsvGuildInfoResult;
            CGmClCli.Instance.OnRecvGmsvInquiryApplyResult -= OnRecvGmsvInquiryApplyResult;
            CGmClCli.Instance.OnRecvGmsvInquiryInvitationResult -= OnRecvGmsvInquiryInvitationResult;
            CGmClCli.Instance.OnRecvGmsvInquiryVariationResult -= OnRecvGmsvInquiryVariationResult;
            CGmClCli.Instance.OnRecvGmsvGuildMemberLogin -= OnRecvGmsvGuildMemberLogin;
            CGmClCli.Instance.OnRecvGmsvGuildMemberLogout -= OnRecvGmsvGuildMemberLogout;
            CGmClCli.Instance.OnRecvGmsvNotifyResult -= OnRecvGmsvNotifyResult;
            CGmClCli.Instance.OnRecvGmsvGuildDataReFreshNotify -= OnRecvGmsvGuildDataReFreshNotify;
            CGmClCli.Instance.OnRecvGmsvAddExpTimeByFirstLoginResult -= OnRecvGmsvAddExpTimeByFirstLoginResult;
        }
        _instance = null;
    }

    /// <summary>
    /// Sends at most one request: nothing when data is already loaded or a request is pending. The
    /// coroutine then yields once per frame until the response clears loading. If the client is
    /// missing, loading stays false and the coroutine ends at once with no data.
    /// </summary>
    private IEnumerator DoLoad()
    {
        if (!done && !loading && CGmClCli.Instance != null)
        {
            CGmClCli.Instance.sendGmsvGuildInfoRequest(new GmsvGuildInfoRequest());
            loading = true;
        }

        while (loading)
        {
            yield return null;
        }
    }

    private void OnRecvGmsvNotifyResult(GmsvNotifyResult param)
    {
        MainScene.Instance.NotifyWindow(param.ret);
    }
    
    /// <summary>
    /// done and loading are set before the error check, so waiting Loads complete even when no
    /// guild is found; guildData then keeps its previous value.
    /// </summary>
    private void OnRecvGmsvGuildInfoResult(GmsvGuildInfoResult param)
    {
        // ギルド情報の取得を完了
        done = true;
        loading = false;

        // チェック
        e_GuildInfoRep ret = param.ret;

        // Only ErrorGuildIsNotFound stops processing. Every other ret value, including other
        // errors, goes on to build GuildData.
        if (param.ret != e_GuildInfoRep.ErrorGuildIsNotFound)
        {
            // ギルドに加入している
        }
        else
        {
            Debug.LogError( "error : guild is null" );
            return;
        }
        // ギルド情報を設定
        guildData = new GuildData(param.guildInfo, param.guildBonusInfo, param.memberInfo.ToList());
        CheckApply();
        CheckVariation();
        // 新規とりたて通知
        if (MainScene.IsTown())
        {
            CGmClCli.Instance.sendGmsvNotifyRequest(new GmsvNotifyRequest());
        }
        // ギルド初回ログイン経験値付与
        CGmClCli.Instance.sendGmsvAddExpTimeByFirstLoginRequest(new GmsvAddExpTimeByFirstLoginRequest());

        // ギルドに入っているなら非表示
        if (guildData.getGuildMemberList().Count > 1)
        {
            guideAloneGuildFlag = false;
            MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.AloneGuild);
        }

        // 参照を持つ全てにイベントを送信
        updateInternal();
    }

	/// <summary>
	/// Reads guildData, so it needs a completed successful load. The apply inquiry goes out only
	/// for the guild master, in town or lobby.
	/// </summary>
	public void CheckApply()
	{
        if (guildData.guildMasterID == COwnPlayerData.Instance.Uid)
        {
            // タウン以外では取得しない
            if (MainScene.IsTown() || MainScene.IsLobby())
            {
                CGmClCli.Instance.sendGmsvInquiryApplyRequest(new GmsvInquiryApplyRequest());
            }
        }
        
    }

    /// <summary>
    /// The invitation inquiry does not need guildData, only that the scene is the town.
    /// </summary>
    public void CheckInvitation()
    {
        // リトライ後タウンではなくSLCで標示されてしまうのでタウンのみに
        if (MainScene.IsTown())
        {
            CGmClCli.Instance.sendGmsvInquiryInvitationRequest(new GmsvInquiryInvitationRequest());
        }
    }
    
    public void CheckVariation()
    {
        // リトライ後タウンではなくSLCで標示されてしまうのでタウンのみに
        if (MainScene.IsTown())
        {
            CGmClCli.Instance.sendGmsvInquiryVariationRequest(new GmsvInquiryVariationRequest());
        }
    }
    
    /// <summary>
    /// The member count is checked only on Success. For example, a one-entry list sets the flag and
    /// adds the AloneGuildLogin guide, while a two-entry list does nothing.
    /// </summary>
    private void OnRecvGmsvAddExpTimeByFirstLoginResult(GmsvAddExpTimeByFirstLoginResult param)
    {
        switch (param.ret)
        {
            case e_AddExpTimeByFirstLoginResult.Success:
                if (guildData.getGuildMemberList().Count <= 1)
                {
                    guideAloneGuildFlag = true;
                    MainScene.Instance.MainMenu.GetGuide().TryAddItem(e_GuideKind.AloneGuildLogin);
                }
                break;
            case e_AddExpTimeByFirstLoginResult.AlreadyGetExp:
                break;
            case e_AddExpTimeByFirstLoginResult.ErrorGuildIsNotFound:
                Debug.LogError("guild is null");
                break;
            case e_AddExpTimeByFirstLoginResult.ErrorMemberIsNotFound:
                Debug.LogError("guild member is null");
                break;
            default:
                Debug.LogError("add guild exp first login error");
                break;
        }
    }

    /// <summary>
    /// Messages for other guild IDs are ignored. An unknown member means the local list is stale,
    /// so a forced reload replaces it and that reload raises update; otherwise update is raised at
    /// once. This reads guildData, which a successful load must have set.
    /// </summary>
    private void OnRecvGmsvGuildMemberLogin(GmsvGuildMemberLogin param)
    {
        if (param.guildID != (guildData.guildUID))
        {
            return;
        }

        if (!guildData.loginMember(param.characterUID))
        {
            // 人数オーバーとかで表示不可
            Load(true).Start(new CoroutineRunner(this));
            return;
        }
        updateInternal();
    }

    /// <summary>
    /// Mirrors the login handler: another guild is ignored, a missing member triggers a forced
    /// reload, and a found member raises update.
    /// </summary>
    private void OnRecvGmsvGuildMemberLogout(GmsvGuildMemberLogout param)
    {
        if (param.guildID != guildData.guildUID)
        {
            return;
        }

        if (!guildData.logoutMember(param.characterUID))
        {
            // 表示されていない かえる必要ない
            Load(true).Start(new CoroutineRunner(this));
            return;
        }
        updateInternal();
    }

    /// <summary>
    /// Errors clear the GuildMotion guide just like ApplyFalse, so a failed inquiry never leaves a
    /// stale marker. Unlisted values leave the guide unchanged.
    /// </summary>
    private void OnRecvGmsvInquiryApplyResult(GmsvInquiryApplyResult param)
    {
        switch (param.ret)
        {
            case e_InquiryApplyRep.ApplyTrue:
                // 赤い点 
                MainScene.Instance.MainMenu.GetGuide().TryAddItem(e_GuideKind.GuildMotion);
                break;
            case e_InquiryApplyRep.ApplyFalse:
                MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.GuildMotion);
                break;
            case e_InquiryApplyRep.ErrorGuildIsNotFound:
                MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.GuildMotion);
                Debug.LogError("error : guild is null");
                break;
            case e_InquiryApplyRep.ErrorGuildMaster:
                MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.GuildMotion);
                Debug.LogWarning("guild master is not access to apply window");
                break;
            case e_InquiryApplyRep.ErrorOther:
                MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.GuildMotion);
                Debug.LogError("error : apply inquiry");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Same pattern as the apply result, acting on the GuideInvitaion guide item.
    /// </summary>
    private void OnRecvGmsvInquiryInvitationResult(GmsvInquiryInvitationResult param)
    {
        switch (param.ret)
        {
            case e_InquiryInvitationRep.InvitationTrue:
                // 赤い点 
                MainScene.Instance.MainMenu.GetGuide().TryAddItem(e_GuideKind.GuideInvitaion);
                break;
            case e_InquiryInvitationRep.InvitationFalse:
                MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.GuideInvitaion);
                break;
            case e_InquiryInvitationRep.ErrorGuildIsNotFound:
                MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.GuideInvitaion);
                Debug.LogError("error : guild is null");
                break;
            case e_InquiryInvitationRep.ErrorOther:
                MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.GuideInvitaion);
                Debug.LogError("error : invitation inquiry");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Results that arrive outside the town are dropped, matching CheckVariation, which sends the
    /// request only in town.
    /// </summary>
    private void OnRecvGmsvInquiryVariationResult(GmsvInquiryVariationResult param)
    {
        // リトライ後タウンではなくSLCで標示されてしまうのでタウンのみに
        if (!MainScene.IsTown())
        {
            return;
        }

        switch (param.ret)
        {
            case e_InquiryVariationRep.VariationTrue:
                // 赤い点 
                MainScene.Instance.MainMenu.GetGuide().TryAddItem(e_GuideKind.GuildVariation);
                break;
            case e_InquiryVariationRep.VariationFalse:
                MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.GuildVariation);
                break;
            case e_InquiryVariationRep.ErrorGuildIsNotFound:
                MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.GuildVariation);
                Debug.LogError("error : guild is null");
                break;
            case e_InquiryVariationRep.ErrorOther:
                MainScene.Instance.MainMenu.GetGuide().RemoveItem(e_GuideKind.GuildVariation);
                Debug.LogError("error : Variation inquiry");
                break;
            default:
                break;
        }
    }



    // ギルド情報が更新された時に情報を更新する
    private void OnRecvGmsvGuildDataReFreshNotify(GmsvGuildDataReFreshNotify param)
    {
        // Starts a forced reload; its response raises update again once new data is in. The
        // SetGuild and update calls below run straight after Start, so they may still see the
        // previous guildData.
        Load(true).Start(new CoroutineRunner(this));
        
        MainScene.Instance.MainMenu.SetGuild();    
        updateInternal();
    }
    
    /// <summary>
    /// Every state change in this class notifies listeners through here.
    /// </summary>
    private void updateInternal()
    {
        // 必ずイベントを発行する(リストに登録されていなくても初期コールバック登録されているものがいる)
        update(this);
    }
    
    
    

	/// <summary>
	/// Shows the OpenGuildMotionButton only when the own player is guild master and the scene is
	/// town or lobby; in every other case it is hidden.
	/// </summary>
	private void DistpApplyIcon()
	{
		GameObject applyButtonObject = UnityExtensions.FindChildObject(MainScene.Instance.Anchor, "MainMenu", "OpenGuildMotionButton");

		if( guildData.guildMasterID == COwnPlayerData.Instance.Uid ) 
		{
			// タウン以外では非表示
			if( MainScene.IsTown() || MainScene.IsLobby() )
			{
				NGUITools.SetActive( applyButtonObject, true );
			}
			else {
				NGUITools.SetActive( applyButtonObject, false );
			}
		}
		else
		{
			NGUITools.SetActive( applyButtonObject, false );
		}
	}

    
}

/// <summary>
/// ギルドキャッシュに保存しておくデータ
/// </summary>
public class GuildData
{
    /// <summary>
    /// Holds the list passed to the constructor, not a copy. Add, remove and online changes edit it
    /// in place.
    /// </summary>
    private List<t_GuildMemberInfo> guildMemberList = new List<t_GuildMemberInfo>();

    public GuildData(t_GuildInfo info, t_GuildBonusInfo bonusInfo, List<t_GuildMemberInfo> memberList)
    {
        guildInfo = info;
        guildBonusInfo = bonusInfo;
        guildMemberList = memberList;
    }

    public GuildID guildUID { get { return guildInfo.guildID; } }
    public string guildName { get { return guildInfo.guildName; } }

    /// <summary>
    /// ギルド情報構成要素
    /// </summary>
    public t_GuildInfo guildInfo { get; private set; }

    /// <summary>
    /// ギルドボーナス情報とその構成要素
    /// </summary>
    public t_GuildBonusInfo guildBonusInfo { get; private set; }

    /// <summary>
    /// ギルドマスターID
    /// </summary>
    public CharacterUID guildMasterID { get { return guildInfo.masterID; } }

    /// <summary>
    /// ギルドメンバーの数を取得
    /// </summary>
    /// <returns></returns>
    public int GuildMemberNumWithMaster()
    {
        // Adds one for the master. For example, 4 listed members gives 5.
        return GuildMemberNum() + 1;
    }

    public int GuildMemberNum()
    {
        return guildMemberList.Count;
    }

    public t_GuildMemberInfo getGuildMember(int index)
    {
        // Out-of-range indexes return null instead of throwing. For example, index 3 with 3
        // members returns null.
        if (index < 0 || index >= guildMemberList.Count)
        {
            return null;
        }
        return guildMemberList[index];
    }

    public t_GuildMemberInfo getGuildMember(CharacterUID uid)
    {
        // Returns the first member with that UID, or null if none matches.
        return guildMemberList.FirstOrDefault(x => x.characterUID == uid);
    }

    /// <summary>
    /// ギルドメンバーリストを参照渡し
    /// </summary>
    /// <returns></returns>
    public System.Collections.ObjectModel.ReadOnlyCollection<t_GuildMemberInfo> getGuildMemberList()
    {
        // A read-only view of the live list, so later additions and removals show through it.
        return guildMemberList.AsReadOnly();
    }

    /// <summary>
    /// Appends without checking for duplicates. A repeated UID is found first by getGuildMember and
    /// the online setters.
    /// </summary>
    public void addMember(t_GuildMemberInfo member)
    {
        guildMemberList.Add(member);
    }

    /// <summary>
    /// Removes only the first entry with that UID and does nothing if there is none.
    /// </summary>
    public void removeMember(CharacterUID uid)
    {
        for (int i = 0; i < guildMemberList.Count; ++i)
        {
            if (uid == guildMemberList[i].characterUID)
            {
                guildMemberList.RemoveAt(i);
                return;
            }
        }
    }

    public bool loginMember(CharacterUID uid)
    {
        return setMemberOnlineState(uid, true);
    }

    public bool logoutMember(CharacterUID uid)
    {
        return setMemberOnlineState(uid, false);
    }


    /// <summary>
    /// Sets online on the first matching member and returns true, or false if the UID is absent.
    /// Assigning through the foreach variable compiles only because t_GuildMemberInfo is a
    /// reference type, so the stored member is the one changed.
    /// </summary>
    private bool setMemberOnlineState(CharacterUID uid, bool isOnline)
    {
        foreach (t_GuildMemberInfo member in guildMemberList)
        {
            if (uid != member.characterUID)
            {
                continue;
            }

            member.online = isOnline;
            return true;
        }

        return false;
    }
}

/// <summary>
/// ギルドモーションキャッシュに保存しておくデータ
/// </summary>
public class GuildMotionData
{
    /// <summary>
    /// Pairs a guild name with a numeric guild UID; both are fixed at construction.
    /// </summary>
    public GuildMotionData(string name, ulong uid)
    {
        guildName = name;
        guildUID = uid;
    }

    public string guildName { get; private set; }
    public ulong guildUID { get; private set; }
}
