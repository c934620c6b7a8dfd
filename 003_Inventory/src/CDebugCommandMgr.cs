/*
 * Turns a typed console line into a call on one of many debug handlers, found by lower-cased
 * command name in a static dictionary. ParseDebugCommand splits the line on spaces, drops empty
 * tokens, looks up the first token and invokes the matching handler with the full token list,
 * catching and logging anything the handler throws. Handlers read their arguments from index 1
 * onward and then do one of several things: change static flags exposed here (attack, effects,
 * particles, gamepad), toggle scene objects, apply appearance changes locally, or send packets
 * through CGmClCli.Instance. Server-side command names arrive separately:
 * SendServerDebugCommandNameListRequest asks for them only while none are stored, and
 * ReceiveServerDebugCommandNameList replaces the stored list.
 */
using Aiming.IteratorTasks;
using SolteRex;
using Raid;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class CDebugCommandMgr
{
    /// <summary>
    /// Shared handler signature. param holds every token of the line with the command name itself
    /// at index 0, and result is text the handler appends to or overwrites. The dictionary below
    /// maps names to these handlers, and lookup lower-cases the typed name, so any new key must be
    /// written in lower case to be reachable.
    /// </summary>
    private delegate void CommandDelegate(List<string> param, ref string result);
    // クライアント用デバッグコマンドリスト
    static readonly Dictionary<string, CommandDelegate> m_DebugCommandList = new Dictionary<string, CommandDelegate>()
    {
        { "/chatmode",                              Command_ChatMode},
        { "/cls",                                   Command_Cls},
        { "/echo",                                  Command_Echo},
        { "/logout",                                Command_Logout},
        { "/copy",                                  Command_Copy},
        { "/referencevlpoint",                      Command_ReferenceVLPoint },
        { "/requestguildchatlogs",                  Command_RequestGuildChatLogs },
        { "/setdestination",                        Command_SetDestination},
        { "/visiblegroundcollision",                Command_VisibleGroundCollision},
        { "/visibleitemcatalog",                    Command_VisibleItemCatalog},
        { "/visiblescreentext",                     Command_VisibleScreenText},
        { "/visiblesoundplaylist",                  Command_VisibleSoundPlayList},
        { "/checkinvitationcode",                   Command_CheckInvitationCode},
        { "/openinputcodevertown",                  Command_OpenInputCodeVerTown},
        { "/where",                                 Command_Where},
        { "/pvmode",                                Command_PVMode},
        { "/partylobby",                            Command_PartyLobby},
        { "/changeleader",                          Command_ChangeLeader},
        { "/friendrequest",                         Command_FriendRequest },
        { "/declinefriendrequest",                  Command_DeclineFriendRequest },
        { "/addfriend",                             Command_AddFriend },
        { "/removefriend",                          Command_RemoveFriend },
        { "/invitedlist",                           Command_InvitedList },
        { "/openfriendrequestlist",                 Command_OpenFriendRequestList },
        { "/autoinvitation",                        Command_AutoInvitation },
        { "/showcommandlist",                       Command_ShowDebugCommandList },
        { "/cammode",                               Command_CameraMode },
        { "/camshake",                              Command_CameraShake },
        { "/camzoom",                               Command_CameraZoom },
        { "/camposition",                           Command_CameraPosition },
        { "/camfocus",                              Command_CameraFocus },
        { "/camdistance",                           Command_CameraDistance },
        { "/showdroppedtreasureboxids",             Command_ShowDroppedTreasureboxIds },
        { "/movietest",                             Command_MovieTest },
        { "/characteruid",                          Command_CharacterUID },
        { "/hidepvpbanner",                         Command_HidePvPBanner },
        { "/hidepvpminimap",                        Command_HidePvPMinimap },
        { "/showbosswarning",                       Command_ShowBossWarning },
        { "/networkshackle",                        Command_NetworkShackle },
        { "/keepattack",                            Command_KeepAttack },
        { "/disconnect",                            Command_Disconnect },
        { "/effectlevel",                           Command_InvisibleEffectLevel },
        { "/effectquality",                         Command_ChangeEffectPlayLevelData },
        { "/effectplayersetting",                   Command_ChangeEffectPlayerSetting},
        { "/particle",                              Command_ParticleSwitch },
        { "/applemode",                             Command_AppleMode}, // AppleReview
        { "/skillnorecast",                         Command_SkillNoRecast}, // SkillNoRecast
        { "/openraid",                              Command_OpenRaid}, // OpenRaid
        { "/closeraid",                              Command_CloseRaid}, // CloseRaid
        { "/visibleui",                             Command_VisibleUI }, // VisibleUI
        { "/pvpinsession",                          Command_PvPInSession }, // PvPInSession
        { "/userppotion",                         Commnad_UseRPPotion }, // UseRaidPointPotion
        { "/createeffectanimationcharacter",        Command_CreateEffectAnimationCharacter},
        { "/enableraidanimation",                   Command_EnableRaidStartingAnimation},
        // ログアウトせずにログイントークンを削除
        { "/deletetoken",                           Command_DeleteToken},
        // エラー画面に遷移させる
        { "/error",                                 Command_MakeError},
        // 外見
        { "/changesex",                             Command_ChangeSex},
        { "/changehaircolor",                       Command_ChangeHairColor},
        { "/changehairstyle",                       Command_ChangeHairStyle},
        { "/changeskincolor",                       Command_ChangeSkinColor},
        // ゲームパッド用入力
        { "/joystick",                              Command_Joystick},
    };

    // サーバーデバッグコマンドリスト
    static List<string> m_ServerDebugCommandNameList = new List<string>();

    /// <summary>
    /// デバッグコマンドリストを取得する.
    /// </summary>
    /// <returns>コマンドのリスト</returns>
    public static List<string> GetClientCommandList()
    {
        // Builds a new list from the dictionary keys on every call, so callers may change it
        // without affecting the registered commands.
        return m_DebugCommandList.Keys.ToList();
    }
    /// <summary>
    /// サーバーデバッグコマンドリストを取得する.
    /// </summary>
    /// <returns>コマンドのリスト</returns>
    public static List<string> GetServerCommandList()
    {
        // Returns the stored list itself rather than a copy. It stays empty until
        // ReceiveServerDebugCommandNameList has run, and ShowDebugCommandList relies on that
        // emptiness to report that nothing has arrived yet.
        return m_ServerDebugCommandNameList;
    }


    /// <summary>
    /// Entry point for one console line. The message must hold at least one non-space token,
    /// because the first token is read without a count check.
    /// </summary>
    public static void ParseDebugCommand(string msg)
    {
        string result = string.Empty;

        // Splitting on a single space yields empty entries for repeated spaces; for example
        // "/Where  42" gives "/Where", "", "42", and the loop below keeps only "/Where" and "42".
        string[] param = msg.Split(' ');
        List<string> paramList = new List<string>();
        foreach (string str in param)
        {
            if (str != string.Empty && str != " ")
            {
                paramList.Add(str);
            }
        }

        // Only the command name is lower-cased, so "/WHERE" finds the same handler as "/where",
        // while arguments keep their case and most handlers compare them case-sensitively against
        // "on" and "off".
        string cmd = paramList[0].ToLower();
        bool isFound = false;
        if (CDebugCommandMgr.m_DebugCommandList.ContainsKey(cmd))
        {
            isFound = true;
            // Handlers parse with int.Parse, byte.Parse and similar and index param[1] without
            // always checking Count, so bad or missing arguments surface as exceptions here; the
            // catch turns them into an "Exception:" message and logs the exception instead of
            // letting it reach the caller.
            try
            {
                CDebugCommandMgr.m_DebugCommandList[cmd].Invoke(paramList, ref result);
            }
            catch (Exception ex)
            {
                result = "Exception:" + string.Format("{0}", ex.Message);
                Debug.LogException(ex);
            }
        }
        // Reached only when the lower-cased name is not a key of the client dictionary; the server
        // command names are not consulted here.
        if (!isFound)
        {
            result = "[" + cmd + "]is NotFound ClientDebugCommand";
        }
    }

    /// <summary>
    /// チャットモード
    /// </summary>
    static void Command_ChatMode(List<string> param, ref string result)
    {
        // Party is the default; only the exact argument "guild" switches to Guild, so any other
        // argument, including "Guild", still reports Party.
        e_ChatTypeKind chatType = e_ChatTypeKind.Party;
        if (param.Count > 1)
        {
            if (param[1] == "guild") { chatType = e_ChatTypeKind.Guild; }
        }
        else
        {
            result += "invalid param in Command[/chatmode]. should use [party/guild].";
        }
        result += "chatmode : " + chatType.ToString();
    }

    /// <summary>
    /// コマンドエコー設定
    /// </summary>
    static void Command_Echo(List<string> param, ref string result)
    {
        // The console flag is assigned after the branch in every case, so a missing argument or
        // anything other than "on" ends with echo off.
        bool echo = false;

        if (param.Count > 1)
        {
            if (param[1] == "off") { echo = false; }
            else if (param[1] == "on") { echo = true; }

            result += "echo " + (echo == false ? "off" : "on");
        }
        else
        {
            result += "invalid param in Command[/echo]. should use [on/off].";
        }

        // Looks the console up by its DebugConsole tag on each call; an object with that tag and a
        // CDebugConsoleWindow component must exist in the scene.
        CDebugConsoleWindow console = GameObject.FindGameObjectWithTag("DebugConsole").GetComponent<CDebugConsoleWindow>();
        console.EchoDebugCommand = echo;
    }

    /// <summary>
    /// ログアウト
    /// </summary>
    static void Command_Logout(List<string> param, ref string result)
    {
        // Writes the message first and then moves to the title screen through MainSystem;
        // arguments are ignored.
        result += "Logout now....";
        // タイトル画面へ
        MainSystem.Instance.GoToTitle();
    }

    /// <summary>
    /// コピー
    /// </summary>
    static void Command_Copy(List<string> param, ref string result)
    {
        // Needs exactly one argument; text containing spaces splits into several tokens and is
        // rejected by the count check rather than joined.
        if (param.Count != 2) { return; }
        Clipboard.text = param[1];
    }

    /// <summary>
    /// 位置情報出力
    /// </summary>
    static void Command_Where(List<string> param, ref string result)
    {
        // Requires a loaded field scene, because the grid conversion below goes through MainScene.
        MainScene mainScene = MainScene.Instance;
        if (mainScene == null)
        {
            result += "This command a when someone is in the Field.";
            return;
        }

        CharManager charMgr = CharManager.Instance;
        CChar player = null;

        // With no argument the own player's UID is used; with one argument it must parse as an
        // unsigned 64-bit number, so "-1" or "abc" stops with the usage text.
        CharacterUID charId = new CharacterUID(0);
        if (param.Count > 1)
        {
            ulong charIdParam;
            bool canConvert = UInt64.TryParse(param[1], out charIdParam);
            if (canConvert == false)
            {
                result += "invalid param in Command[/where].should use player UID.";
                return;
            }
            charId = new CharacterUID(charIdParam);
        }
        else
        {
            charId = COwnPlayerData.Instance.Uid;
        }

        // A UID that CharManager does not know gives a not-found message and a suggested retry
        // with the same id.
        player = charMgr.Find(charId);
        if (player == null)
        {
            result += "player UID(" + charId + ") is not found.\n";
            result += "Try next command [ Where " + charId + "]";
            return;
        }

        {
            // Prints the three components of the character's PositionXZ, then the grid cell that
            // the scene geometry assigns to that position.
            result += "Position in Cli(x:" + player.PositionXZ.x + " y:" + player.PositionXZ.y + " z:" + player.PositionXZ.z + ")\n";

            // Gridを計算
            Vector2 grid = mainScene.Geometry.GetGridIndex(player.PositionXZ);
            result += "Grid in Cli(x:" + grid.x + " y:" + grid.y + ")";
        }
    }


    /// <summary>
    /// 画面のクリア
    /// </summary>
    static void Command_Cls(List<string> param, ref string result)
    {
    }

    /// <summary>
    /// 演出VL値加算
    /// </summary>
    static void Command_ReferenceVLPoint(List<string> param, ref string result)
    {
        // Sends an empty request; the arguments are not read.
        GmsvReferenceVLPointRequest packet = new GmsvReferenceVLPointRequest();
        CGmClCli.Instance.sendGmsvReferenceVLPointRequest(packet);
    }

    /// <summary>
    /// ギルドチャット履歴取得リクエスト
    /// </summary>
    static void Command_RequestGuildChatLogs(List<string> param, ref string result)
    {
        if (param.Count > 1)
        {
            byte offset = 0;
            if (Byte.TryParse(param[1], out offset) == false)
            {
                result += "invalid offset";
                return;
            }
        }
        else
        {
            result += "requestguildchatlogs offset";
        }
    }

    /// <summary>
    /// 目的地をセットする
    /// </summary>
    static void Command_SetDestination(List<string> param, ref string result)
    {
        // Like /where, this needs the field scene before anything is sent.
        MainScene mainScene = MainScene.Instance;
        if (mainScene == null)
        {
            result += "This command a when someone is in the Field.";
            return;
        }

        // The map id is mandatory. For example "/setdestination 3" sends map 3 with dungeon id 0,
        // while "/setdestination 3 5" sends dungeon 5; tokens after the dungeon id are not read.
        if (param.Count <= 1)
        {
            result += "setdestination map_id [dungeon_id startlevel]";
            return;
        }

        MapId mapIdParam = (param.Count <= 1) ? new MapId(0) : MapId.Parse(param[1]);
        DungeonId dungeonIdParam = (param.Count <= 2) ? new DungeonId(0) : DungeonId.Parse(param[2]);

        // The destination is packed into a GmsvGuildLobbyDestinationSelect packet and sent through
        // CGmClCli.Instance; nothing changes locally.
        GmsvGuildLobbyDestinationSelect destinationSelect = new GmsvGuildLobbyDestinationSelect()
        {
            m_destination = new t_LobbyDestination
            {
                m_mapId = mapIdParam,
                m_dungeonId = dungeonIdParam
            }
        };
        CGmClCli.Instance.sendGmsvGuildLobbyDestinationSelect(destinationSelect);
    }

    /// <summary>
    /// 地形当たり判定可視化
    /// </summary>
    static void Command_VisibleGroundCollision(List<string> param, ref string result)
    {
        // Starts as false, so a missing argument or any word other than "on" turns the collision
        // display off when VisibleGroundCollision is called at the end.
        bool enable = false;
        MainScene mainScene = MainScene.Instance;
        if (mainScene == null)
        {
            result += "This command a when someone is in the Field.";
            return;
        }

        if (param.Count > 1)
        {
            // The help text returns before the display call, leaving the current visibility as it
            // was.
            if (param[1] == "help")
            {
                result += "explanatory note:\n Pink: Barricade\n Green: Enter(Charactor)\n Blue: Enter(Missile)\n Purple: Event";
                return;
            }
            if (param[1] == "off") { enable = false; }
            else if (param[1] == "on") { enable = true; }

            result += "visiblegroundcollision " + (enable == false ? "off" : "on");
        }
        else
        {
            result += "invalid param in Command[/visiblegroundcollision]. should use [on/off].";
        }

        mainScene.VisibleGroundCollision(enable);
    }

    /// <summary>
    /// Turns a debug item catalogue control in the field scene on or off: "on" creates it through
    /// InstantiateDebugCommandControl, and any other argument destroys it.
    /// </summary>
    static void Command_VisibleItemCatalog(List<string> param, ref string result)
    {
        MainScene mainScene = MainScene.Instance;
        if (mainScene == null)
        {
            result += "This command a when someone is in the Field.";
            return;
        }

        // "On","Off"
        if (param.Count > 1)
        {
            bool enable = false;
            if (param[1] == "off") { enable = false; }
            else if (param[1] == "on") { enable = true; }

            if (enable == true)
            {
                mainScene.InstantiateDebugCommandControl();
            }
            else
            {
                mainScene.DestroyDebugCommandControl();
            }

            result += "visibleitemcatalog " + (enable == false ? "off" : "on");
        }
        else
        {
            result += "invalid param in Command[/visibleitemcatalog]. should use [on/off].";
        }
    }
    static void Command_VisibleScreenText(List<string> param, ref string result)
    {
        // Works outside the field scene too, since it only needs the on-screen text renderer
        // instance.
        OnScreenTextRenderer renderer = OnScreenTextRenderer.Instance;
        if (renderer == null)
        {
            result += "renderer instance does not exists.";
            return;
        }

        if (param.Count > 1)
        {
            bool visible = false;
            if (param[1] == "off") { visible = false; }
            else if (param[1] == "on") { visible = true; }

            // Any argument other than the exact word "on" hides the text.
            renderer.Visible = visible;
            result += "visiblescreentext " + (visible == false ? "off" : "on");
        }
        else
        {
            result += "invalid param in Command[/visiblescreentext]. should use [on/off].";
        }
    }

    /// <summary>
    /// Creates or removes a sound play list viewer under the scene's Anchor, found by the child
    /// name SoundPlayListViewer.
    /// </summary>
    static void Command_VisibleSoundPlayList(List<string> param, ref string result)
    {
        MainScene mainScene = MainScene.Instance;
        if (mainScene == null)
        {
            result += "This command a when someone is in the Field.";
            return;
        }

        // "On","Off"
        if (param.Count > 1)
        {
            bool generate = false;
            if (param[1] == "off") { generate = false; }
            else if (param[1] == "on") { generate = true; }

            // Checking for an existing child first keeps repeated "on" calls from creating a
            // second viewer and repeated "off" calls from destroying anything.
            GameObject soundPlayListViewer = mainScene.Anchor.gameObject.FindChildObject("SoundPlayListViewer");
            if (generate && (soundPlayListViewer == null))
            {
                GameObject prefab = Resources.Load("Prefab/SoundPlayListViewer") as GameObject;
                GameObject obj = prefab.InstantiateAsChildOf(mainScene.Anchor.gameObject);
                // The new object is given the prefab's name so the lookup above can find it on the
                // next call; its local position is copied from the prefab's position.
                obj.name = prefab.name;
                obj.gameObject.transform.localPosition = prefab.transform.position;
            }
            else if (generate == false && (soundPlayListViewer != null))
            {
                GameObject.Destroy(soundPlayListViewer);
            }

            result += "visiblescreentext " + (generate == false ? "off" : "on");
        }
        else
        {
            result += "invalid param in Command[/visiblescreentext]. should use [on/off].";
        }
    }

    /// <summary>
    /// Shows the own player's invitation code in a dialog with one OK button that closes and
    /// destroys the dialog. Requires the main scene, which serves both as the parent and as the
    /// coroutine host.
    /// </summary>
    static void Command_CheckInvitationCode(List<string> param, ref string result)
    {
        CommonWindow.BasicDialogCreateParam createSample = new CommonWindow.BasicDialogCreateParam()
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = -200.0f,
            mainText = COwnPlayerData.Instance.InvitationCode.ToString(),
            buttons = new List<CommonWindow.ButtonCreateParam>(new CommonWindow.ButtonCreateParam[]
            {
                    new CommonWindow.ButtonCreateParam()
                    {
                        text = "OK",
                        onButtonClicked = (w => w.CloseDestroyDialogBackground()),
                    }
            }),
        };
        // CreateAsync only describes the work; Start with a CoroutineRunner on MainScene.Instance
        // is what runs it.
        CommonWindow.CreateAsync(createSample)
            .Start(new CoroutineRunner(MainScene.Instance));
    }

    /// <summary>
    /// "cl" prints the client keys and "sv" the server names, each followed by a space and appended
    /// to result.
    /// </summary>
    static void Command_ShowDebugCommandList(List<string> param, ref string result)
    {
        if (param.Count > 1)
        {
            if (param[1] == "cl")
            {

                foreach (var str in GetClientCommandList())
                {
                    result += str + " ";
                }
            }
            else if (param[1] == "sv")
            {
                // An empty list means the server names have not been received yet, so nothing is
                // listed.
                if (GetServerCommandList().Count() == 0)
                {
                    result += "not received was server debug command yet.";
                    return;
                }
                foreach (var str in GetServerCommandList())
                {
                    result += str + " ";
                }
            }
            else
            {
                result += "invalid param in Command[/showcommandlist]. should use [cl/sv].";
            }
        }
        else
        {
            result += "invalid param in Command[/echo]. should use [on/off].";
        }
    }

    /// <summary>
    /// カメラワーク用のカメラを変更する
    /// </summary>
    public static void Command_CameraMode(List<string> param, ref string result)
    {
        // Only the argument "1" enables the PVP camera extension and logs the change; any other
        // integer turns it off. A missing or non-numeric argument throws and is reported by the
        // dispatcher.
        PVPCamera pvpCamera = FollowCamera.GetCameraExtension<PVPCamera>();
        pvpCamera.Enable = (1 == int.Parse(param[1]));

        if (pvpCamera.Enable == true)
        {
            UnityEngine.Debug.Log("Change PVP Mode");
        }
    }

    static void Command_PVMode(List<string> param, ref string result)
    {
        // Defaults to on, so the bare command enables PV mode; only "off" disables it.
        bool pvmode = true;
        if (param.Count > 1)
        {
            if (param[1] == "off") { pvmode = false; }
            else if (param[1] == "on") { pvmode = true; }
        }

        CharManager.Instance.SetPVMode(pvmode);
    }

    /// <summary>
    /// カメラワーク用のシェイクを実行する
    /// </summary>
    public static void Command_CameraShake(List<string> param, ref string result)
    {
        // The first argument becomes a MulId passed to CameraShake.Request with the flag true;
        // there is no count check, so a bare /camshake throws into the dispatcher's catch.
        CameraShake.Request(new MulId(param[1]), true);
    }

    /// <summary>
    /// カメラワーク用のズームをを実行する
    /// </summary>
    public static void Command_CameraZoom(List<string> param, ref string result)
    {
        // Same pattern as /camshake, sent to CameraZoom.Request.
        CameraZoom.Request(new MulId(param[1]), true);
    }

    /// <summary>
    /// カメラワーク用の位置を指定する
    /// </summary>
    public static void Command_CameraPosition(List<string> param, ref string result)
    {
        // Three numbers give a position; for example "/camposition 1 2.5 -3" requests (1, 2.5,
        // -3). Fewer tokens pass null to Request, and tokens after the third number are ignored.
        Vector3? pos = null;
        if (4 <= param.Count)
            pos = new Vector3(float.Parse(param[1]), float.Parse(param[2]), float.Parse(param[3]));
        CameraPosition.Request(pos);
    }

    /// <summary>
    /// カメラワーク用の注視点を指定する
    /// </summary>
    public static void Command_CameraFocus(List<string> param, ref string result)
    {
        // Same rule as /camposition: three numbers form the focus point, otherwise null is passed.
        Vector3? pos = null;
        if (4 <= param.Count)
            pos = new Vector3(float.Parse(param[1]), float.Parse(param[2]), float.Parse(param[3]));
        CameraFocus.Request(pos);
    }

    /// <summary>
    /// カメラの距離を変更する
    /// </summary>
    public static void Command_CameraDistance(List<string> parameters, ref string res)
    {
        // Reads the FollowCamera on Camera.main; exactly one argument that parses as a float sets
        // the distance, and any other input leaves it unchanged without a message.
        FollowCamera followCamera = Camera.main.GetComponent<FollowCamera>();
        if (parameters.Count == 2)
        {
            float distance = 0.0f;
            if (float.TryParse(parameters[1], out distance))
            {
                followCamera.cameraDistance = distance;
            }
        }
    }

    /// <summary>
    /// 招待コード入力画面を開く（町）
    /// </summary>
    static void Command_OpenInputCodeVerTown(List<string> param, ref string result)
    {
        // Opens a fresh InvitationWindow on the main scene each time the command runs.
        InvitationWindow window = new InvitationWindow();
        window.Open(MainScene.Instance, false, null);
    }

    static void Command_OpenFriendRequestList(List<string> param, ref string result)
    {
        MainScene.Instance.OpenFriendRequestListWindow();
    }

    /// <summary>
    /// Replaces the stored server names with a new list built from the names in the result packet.
    /// </summary>
    public static void ReceiveServerDebugCommandNameList(GmsvServerCommandListResult param)
    {
        m_ServerDebugCommandNameList = param.m_CommandName.ToList();

    }
    /// <summary>
    /// Requests the server names only when a client connection exists and nothing is stored yet;
    /// once names have arrived, further calls send nothing while the list stays non-empty.
    /// </summary>
    public static void SendServerDebugCommandNameListRequest()
    {
        // サーバー側のコマンドリストが取得されているか
        if (CGmClCli.Instance != null && m_ServerDebugCommandNameList.Count == 0)
        {
            CGmClCli.Instance.sendGmsvServerCommandListRequest(new GmsvServerCommandListRequest());
        }
    }

    /// <summary>
    /// Loads the dropped treasure box cache and, when the task completes, walks each entry to build
    /// one line per box with its id, the name from TreasureBoxDataLoader and its count.
    /// </summary>
    public static void Command_ShowDroppedTreasureboxIds(List<string> param, ref string result)
    {
        var treasureboxData = TreasureBoxDataLoader.Instance;
        string log = string.Empty;
        // The task only runs once Start gives it a CoroutineRunner on MainScene.Instance, so the
        // text is built after this method has returned.
        DroppedTreasureBoxCache.Load(false)
            .OnComplete(x =>
                {
                    log += "== DroppedTreasureboxList ==\n";
                    x.Result.droppedTreasureBoxes.GetTreasureBoxes().ForEach(t =>
                    {
                        var name = treasureboxData.GetTreasureboxName(t.Key);
                        log += string.Format("ID[{0}]  NAME[{1}]  NUM[{2}]\n", t.Key, name, t.Value);
                    });
                })
            .Start(new CoroutineRunner(MainScene.Instance));
    }

    /// <summary>
    /// Plays a fixed movie path and overwrites result with the requested name; completion only
    /// writes a log line.
    /// </summary>
    public static void Command_MovieTest(List<string> param, ref string result)
    {
        var movieName = "Movie/optest_640_512.mp4";
        var player = new MoviePlayer(movieName);
        player.Play(() => Debug.Log("Movie Finish"));
        result = "movie requested : " + movieName;
    }

    public static void Command_PartyLobby(List<string> param, ref string result)
    {
        // Key 0 is used when no argument is given; one numeric argument becomes the key, and two
        // or more arguments make the command do nothing.
        MatchingKey key = new MatchingKey(0);
        if (param.Count >= 3) { return; }
        // Parse errors are caught here rather than in the dispatcher, so the user sees "failed to
        // parse." instead of the exception text.
        try
        {
            if (param.Count == 2)
            {
                key = new MatchingKey(UInt64.Parse(param[1]));
                UnityEngine.Debug.Log(key.Value);
            }
        }
        catch (Exception)
        {
            result = "failed to parse.";
            return;
        }



        // The key, default or parsed, is sent in a GmsvEnterToPartyLobby packet.
        GmsvEnterToPartyLobby packet = new GmsvEnterToPartyLobby()
        {
            key = key
        };
        CGmClCli.Instance.sendGmsvEnterToPartyLobby(packet);
    }

    public static void Command_FriendRequest(List<string> param, ref string result)
    {
        // The friend commands share one pattern: param[1] must be a 64-bit UID, the player name is
        // the fixed text "debug", and the callback does nothing. A missing or bad UID throws into
        // the dispatcher's catch.
        CharacterUID charUID = new CharacterUID(UInt64.Parse(param[1]));
        string playerName = "debug";

        Friend.SendFriendRequest(charUID, playerName, successCallback: () => { return; });
    }

    public static void Command_DeclineFriendRequest(List<string> param, ref string result)
    {
        CharacterUID charUID = new CharacterUID(UInt64.Parse(param[1]));
        string name = "debug";
        // The reason is always Decline.
        DeclineFriendRequestReason reason = DeclineFriendRequestReason.Decline;

        Friend.DeclineFriendRequest(charUID, name, reason, callback: () => { return; });
    }

    public static void Command_AddFriend(List<string> param, ref string result)
    {
        CharacterUID charUID = new CharacterUID(UInt64.Parse(param[1]));
        string playerName = "debug";
        Friend.AddFriend(charUID, playerName, successCallback: () => { return; });
    }

    public static void Command_RemoveFriend(List<string> param, ref string result)
    {
        CharacterUID charUID = new CharacterUID(UInt64.Parse(param[1]));
        string playerName = "debug";
        Friend.RemoveFriend(charUID, playerName, callback: () => { return; });
    }

    public static void Command_ChangeLeader(List<string> param, ref string result)
    {
        // Only a single UID argument is accepted; any other count returns silently.
        if (param.Count != 2) { return; }

        CharacterUID player = new CharacterUID(0);
        try
        {
            player = new CharacterUID(UInt64.Parse(param[1]));
        }
        catch (Exception)
        {
            result = "failed to parse.";
            return;
        }

        GmsvChangePartyLeader changePartyLeaderPacket = new GmsvChangePartyLeader()
        {
            player = player
        };
        CGmClCli.Instance.sendGmsvChangePartyLeader(changePartyLeaderPacket);
    }

    public static void Command_CharacterUID(List<string> param, ref string result)
    {
        // Overwrites result with the own player's UID.
        result = "CharacterUID: " + COwnPlayerData.Instance.Uid.ToString();
    }

    public static void Command_InvitedList(List<string> param, ref string result)
    {
        MainScene.Instance.OpenPartyInvitationListWindow();
    }

    public static void Command_AutoInvitation(List<string> param, ref string result)
    {
        // Needs exactly one argument, which is compared case-insensitively, so "ON" and "on" both
        // work.
        if(param.Count > 2)
        {
            result = "Argument list too long. Specify only ON or OFF.";
            return;
        }

        if(param.Count < 2)
        {
            result = "Missing Argument. Specify only ON or OFF.";
            return;
        }

        // When the scene has no LobbyCommand the command ends with result unchanged and no flag
        // set.
        if(MainScene.Instance.LobbyCommand != null)
        {
            string arg = param[1].ToLower();
            if(arg == "on")
            {
                MainScene.Instance.LobbyCommand.isAutoInvitation = true;
                result = "Auto Invitation : ON";
            }
            else if(arg == "off")
            {
                MainScene.Instance.LobbyCommand.isAutoInvitation = false;
                result = "Auto Invitation : OFF";
            }
            else
            {
                result = "Invalid argument. Arg is ON or OFF";
            }
        }
    }

    /// <summary>
    /// HidePvPBanner
    /// </summary>
    public static void Command_HidePvPBanner(List<string> param, ref string result)
    {
        // No argument hides the banner; with an argument, 0 shows it and any other integer hides
        // it, so "/hidepvpbanner 0" brings the banner back.
        bool hide = true;
        if (2 <= param.Count)
            hide = !(0 == int.Parse(param[1]));
        PvPBannerController.Hide = hide;
    }

    /// <summary>
    /// HidePvPMinimap
    /// </summary>
    public static void Command_HidePvPMinimap(List<string> param, ref string result)
    {
        // Same rule as the banner: no argument or a non-zero integer hides the minimap, and 0
        // shows it.
        bool hide = true;
        if (2 <= param.Count)
            hide = !(0 == int.Parse(param[1]));
        PvPMinimap.Hide = hide;
    }

    /// <summary>
    /// ShowBossWarning
    /// </summary>
    public static void Command_ShowBossWarning(List<string> param, ref string result)
    {
        // Does nothing outside the field scene.
        MainScene mainScene = MainScene.Instance;
        if (null == mainScene)
            return;
        mainScene.ShowBossWarning();
    }

    /// <summary>
    /// NetworkShackle
    /// </summary>
    public static void Command_NetworkShackle(List<string> param, ref string result)
    {
        // The argument is a number of seconds, so "1.5" gives 1.5 seconds; without it, null is
        // passed to SetNetworkShackle.
        TimeSpan? time = null;
        if (2 <= param.Count)
            time = TimeSpan.FromSeconds(float.Parse(param[1]));
        CGmClCli.Instance.SetNetworkShackle(time);
    }
    /// <summary>
    /// Readable anywhere, but only /keepattack changes it.
    /// </summary>
    public static bool IsKeepingAttack { get; private set; }

    /// <summary>
    /// 永続的に攻撃するフラグ設定.
    /// </summary>
    public static void Command_KeepAttack(List<string> param, ref string result)
    {
        // Each call flips the flag, so two calls restore the earlier state; arguments are ignored.
        IsKeepingAttack = (IsKeepingAttack == false);
    }


    public static void Command_PvPInSession(List<string> param, ref string result)
    {
        // Both this and /userppotion send their request with a null packet when a client
        // connection exists, and do nothing otherwise.
        if(CGmClCli.Instance != null)
            CGmClCli.Instance.sendGmsvRequestPvPFloorInSession(null);
    }

    public static void Commnad_UseRPPotion(List<string> param, ref string result)
    {
        if (CGmClCli.Instance != null)
            CGmClCli.Instance.sendGmsvRefreshRaidPoint(null);
    }

    public static void Command_Disconnect(List<string> param, ref string result)
    {
        // Disposes the client connection object; nothing here creates a new one.
        if (CGmClCli.Instance != null)
            CGmClCli.Instance.Dispose();
    }

    /// <summary>
    /// プレイヤーの見た目を複製する
    /// </summary>
    /// <param name="player">キャラクター</param>
    /// <returns>複製されたスタイル</returns>
    private static t_PlayerStyle GenerateStyleClone(CPlayer player)
    {
        // Copies the four appearance fields into a new t_PlayerStyle, so the caller can change one
        // field and hand the result to UpdatePlayerStyle without altering the player's current
        // Style beforehand.
        t_PlayerStyle style = player.Style;
        return new t_PlayerStyle
        {
            m_sex = style.m_sex,
            m_hairColorIndex = style.m_hairColorIndex,
            m_hairStyleIndex = style.m_hairStyleIndex,
            m_skinColorIndex = style.m_skinColorIndex,
        };
    }

    /// <summary>
    /// 性別を変更する
    /// </summary>
    public static void Command_ChangeSex(List<string> pram, ref string result)
    {
        // All four appearance commands follow one order: exactly one argument, a byte parse (so
        // "256" or "-1" throws into the dispatcher's catch), a range check that returns silently,
        // a style copy with one field changed, and a local update of the own player under its own
        // UID.
        if (pram.Count != 2)
            return;

        byte sex = byte.Parse(pram[1]);
        // Only 0 and 1 are accepted as sex values.
        if (sex != 0 && sex != 1)
            return;

        var ownPlayer = CharManager.Instance.OwnPlayer;

        var style = GenerateStyleClone(ownPlayer);
        style.m_sex = sex;

        GmsvPlayerStyleChanged changed = new GmsvPlayerStyleChanged
        {
            m_style = style,
            m_uid = ownPlayer.Uid
        };

        ownPlayer.UpdatePlayerStyle(changed);
    }

    /// <summary>
    /// 髪色を変更する
    /// </summary>
    public static void Command_ChangeHairColor(List<string> pram, ref string result)
    {
        if (pram.Count != 2)
            return;

        byte hairColor = byte.Parse(pram[1]);
        // The index must be below the number of hair colours; with 8 colours, 0 to 7 are accepted
        // and 8 returns.
        if (hairColor >= CharShapeDataLoader.Instance.HairColors.Count)
            return;

        var ownPlayer = CharManager.Instance.OwnPlayer;

        var style = GenerateStyleClone(ownPlayer);
        style.m_hairColorIndex = hairColor;

        GmsvPlayerStyleChanged changed = new GmsvPlayerStyleChanged
        {
            m_style = style,
            m_uid = ownPlayer.Uid
        };

        ownPlayer.UpdatePlayerStyle(changed);
    }

    /// <summary>
    /// 髪型を変更する
    /// </summary>
    public static void Command_ChangeHairStyle(List<string> pram, ref string result)
    {
        if (pram.Count != 2)
            return;

        byte hairStyle = byte.Parse(pram[1]);

        var ownPlayer = CharManager.Instance.OwnPlayer;
        var data = CharShapeDataLoader.Instance;

        // The limit depends on the player's current sex: 0 uses the male style list and anything
        // else the female list, so the accepted range may differ after /changesex.
        int maxHairTypeCount
            = ownPlayer.Style.m_sex == 0 ? data.HairStylesM.Count : data.HairStylesF.Count;

        if (hairStyle >= maxHairTypeCount)
            return;

        var style = GenerateStyleClone(ownPlayer);
        style.m_hairStyleIndex = hairStyle;

        GmsvPlayerStyleChanged changed = new GmsvPlayerStyleChanged
        {
            m_style = style,
            m_uid = ownPlayer.Uid
        };

        ownPlayer.UpdatePlayerStyle(changed);
    }

    /// <summary>
    /// 肌色を変更する
    /// </summary>
    public static void Command_ChangeSkinColor(List<string> pram, ref string result)
    {
        if (pram.Count != 2)
            return;

        byte skinColor = byte.Parse(pram[1]);
        // Bounded by the number of skin colours in CharShapeDataLoader.
        if (skinColor >= CharShapeDataLoader.Instance.SkinColors.Count)
            return;

        var ownPlayer = CharManager.Instance.OwnPlayer;

        var style = GenerateStyleClone(ownPlayer);
        style.m_skinColorIndex = skinColor;

        GmsvPlayerStyleChanged changed = new GmsvPlayerStyleChanged
        {
            m_style = style,
            m_uid = ownPlayer.Uid
        };

        ownPlayer.UpdatePlayerStyle(changed);
    }

    /// <summary>
    /// Levels written by /effectlevel, where Visible is 0, Generator 1 and User 2.
    /// </summary>
    public enum InvisibleEffectLevel
    {
        Visible = 0,
        Generator, //generatorによる召喚エフェクトは非表示
        User, //オブジェクト召喚以外は非表示
    }
    /// <summary>
    /// Readable anywhere; only /effectlevel changes it.
    /// </summary>
    public static InvisibleEffectLevel InvisibleEffect { get; private set; }

    public static void Command_InvisibleEffectLevel(List<string> param, ref string result)
    {
        // No argument resets the level to Visible. The integer is cast without a range check, so a
        // value such as 7 is stored as an enum value that has no name.
        int i = 0;
        if (2 <= param.Count)
            i = int.Parse(param[1]);
        InvisibleEffect = (InvisibleEffectLevel)i;
    }
    /// <summary>
    /// Once /effectplayersetting succeeds this stays true; nothing in this class sets it back to
    /// false.
    /// </summary>
    public static bool DebugEffectPlayerSettingFlag { get; private set; }
    public static SolteRex.e_EffectOccuredBy EffectPlayerSetting { get; private set; }
    private static void Command_ChangeEffectPlayerSetting(List<string> param, ref string result)
    {
        // Usage problems go to the Unity log rather than to result, and a failed parse leaves both
        // the setting and the flag unchanged.
        if (param.Count < 2)
        {
            Debug.Log("Argument list too short. in Command[/effectplayersetting]");
            Debug.Log("usage: /effectplayersetting [player,party,npc]");
            return;
        }

        SolteRex.e_EffectOccuredBy affectOcurredBy;
        if (!EffectEnumParser.TryParseEffectOccuredBy(param[1], out affectOcurredBy))
        {
            Debug.Log("Invalid argument. Arg is player, party, or npc");
            return;
        }

        EffectPlayerSetting = affectOcurredBy;
        DebugEffectPlayerSettingFlag = true;

    }
    private static void Command_ChangeEffectPlayLevelData(List<string> param, ref string result)
    {
        // Needs the command name plus four tokens, in order: effect id, appearance type,
        // occurred-by target and play level.
        if (param.Count >= 5)
        {
            SolteRex.EffectId effectId = new SolteRex.EffectId();
            if (!SolteRex.EffectId.TryParse(param[1], out effectId))
            {
                // Only a bad effect id is logged; the other three parse failures return without
                // any message.
                Debug.LogError("invalid id:" + param[1]);
                return;
            }
            DebugEffectQualitySettingBitsData.e_EffectAppearanceType type;
            if (!EffectEnumParser.TryParseEffectApperanceType(param[2], out type))
            {
                return;
            }

            SolteRex.e_EffectOccuredBy target;
            if (!EffectEnumParser.TryParseEffectOccuredBy(param[3], out target))
            {
                return;
            }

            SolteRex.e_EffectPlayLevel level;
            if (!EffectEnumParser.TryParseEffectPlayLevel(param[4], out level))
            {
                return;
            }

            // The three parsed values form a settings object, which is then applied to the given
            // effect id.
            DebugEffectQualitySettingBitsData changeEffectplaylevelDataCmd = new DebugEffectQualitySettingBitsData(type, target, level);
            changeEffectplaylevelDataCmd.DebugChangeEffectPlayLevelData(effectId);
        }
        else
        {
            result += "Argument list too short. in Command[/effectquality]";
        }

    }

    /// <summary>
    /// Starts true, so particles count as on until /particle turns them off.
    /// </summary>
    private static bool particleSwitch = true;

    /// <summary>
    /// Publicly readable, writable only inside this class through /particle.
    /// </summary>
    public static bool ParticleSwitch
    {
        get
        {
            return particleSwitch;
        }
        private set
        {
            particleSwitch = value;
        }
    }

    public static void Command_ParticleSwitch(List<string> param, ref string result)
    {
        // No argument means on; with an argument only the exact word "on" keeps it on, so "ON" or
        // "1" switch particles off.
        bool i = true;
        if (2 <= param.Count)
            i = param[1] == "on";
        ParticleSwitch = i;
    }

    /// <summary>
    /// AppleReviewModeの変更
    /// </summary>
    public static void Command_AppleMode(List<string> param, ref string result)
    {
        // Only a single argument of "on" or "off" changes the MainSystem flag; anything else
        // leaves it as it was.
        if(param.Count == 2)
        {
            if(param[1] == "on")
            {
                MainSystem.Instance.IsAppleReviewMode = true;
            }
            else if (param[1] == "off")
            {
                MainSystem.Instance.IsAppleReviewMode = false;
            }
        }
    }

    /// <summary>
    /// キャラクターアニメーションを生成
    /// </summary>
    public static void Command_CreateEffectAnimationCharacter(List<string> param, ref string result)
    {
        // リソースに入れるべきだが、debugでちょっと使いたいだけなのでリソース化していない
        GameObject startingRaidAnimation = new GameObject("RaidStartingAnimation");
        // Each call creates another GameObject carrying a StartingRaidAnimation component; nothing
        // here removes earlier ones.
        startingRaidAnimation.AddComponent<StartingRaidAnimation>();
    }

    public static void Command_EnableRaidStartingAnimation(List<string> param, ref string result)
    {
        // Only "on" or "off" as the first argument changes the flag; extra tokens are ignored.
        if (param.Count() >= 2 && param[1] == "on")
        {
            MainSystem.Instance.IsEnableRaidStartingAnimation = true;
        }
        else if (param.Count() >= 2 && param[1] == "off")
        {
            MainSystem.Instance.IsEnableRaidStartingAnimation = false;
        }
    }
    public static void Command_SkillNoRecast(List<string> param, ref string result)
    {
        // The own player's no-recast flag and the command text sent to the server are set
        // together, so client and server are told the same mode; any argument other than on or off
        // changes neither.
        COwnPlayer cOwnPlayer = CharManager.Instance.OwnPlayer;

        if (param.Count() >= 2 && param[1] == "on")
        {
            cOwnPlayer.IsNoRecast = true;

            SolteRex.GmsvSendDebugCommand packet = new SolteRex.GmsvSendDebugCommand();
            packet.m_MessageBody = "receiveskillnorecast on";
            CGmClCli.Instance.sendGmsvSendDebugCommand(packet);
        }
        else if (param.Count() >= 2 && param[1] == "off")
        {
            cOwnPlayer.IsNoRecast = false;

            SolteRex.GmsvSendDebugCommand packet = new SolteRex.GmsvSendDebugCommand();
            packet.m_MessageBody = "receiveskillnorecast off";
            CGmClCli.Instance.sendGmsvSendDebugCommand(packet);
        }
    }

    public static void Command_OpenRaid(List<string> param, ref string result)
    {
        // Takes exactly one argument, appended to the server command text after "receiveopenraid
        // "; the local debug-open flag on RaidSeasonLoader is set after the packet is sent.
        if (param.Count() == 2)
        {
            SolteRex.GmsvSendDebugCommand packet = new SolteRex.GmsvSendDebugCommand();
            packet.m_MessageBody = "receiveopenraid " + param[1];
            CGmClCli.Instance.sendGmsvSendDebugCommand(packet);

            RaidSeasonLoader.Instance.isDebugOpenRaid = true;
        }
    }

    public static void Command_CloseRaid(List<string> param, ref string result)
    {
        // Only the bare command is accepted; it sends the close message and clears the same
        // RaidSeasonLoader flag that /openraid sets.
        if (param.Count() == 1)
        {
            SolteRex.GmsvSendDebugCommand packet = new SolteRex.GmsvSendDebugCommand();
            packet.m_MessageBody = "receivecloseraid";
            CGmClCli.Instance.sendGmsvSendDebugCommand(packet);

            RaidSeasonLoader.Instance.isDebugOpenRaid = false;
        }
    }

    /// <summary>
    /// Read-only view of useGamePad, which only /joystick writes.
    /// </summary>
    public static bool IsGamePadMode
    {
        get
        {
            return useGamePad;
        }
    }

    private static bool useGamePad = false;

    public static void Command_Joystick(List<string> param, ref string result)
    {
        // No argument toggles gamepad mode; one argument sets it to whether that argument is
        // exactly "on"; more arguments change nothing.
        if (param.Count <= 1)
        {
            useGamePad = !useGamePad;
            return;
        }

        if (param.Count == 2)
        {
            useGamePad = param[1] == "on";
        }
    }

    public static void Command_VisibleUI(List<string> param, ref string result)
    {
        // Requires the main scene, with its menu, virtual stick, action button and a ChatSystem
        // child under Anchor.
        MainScene ms = MainScene.Instance;

        // visible toggle
        if (param.Count <= 1)
        {
            // The toggle reads only the menu's active state and applies the opposite to all four
            // elements, so if they were out of step they all follow the menu afterwards.
            bool visible = ms.MainMenu.gameObject.activeSelf;
            ms.MainMenu.gameObject.SetActive(!visible);
            ms.VirtualStick.gameObject.SetActive(!visible);
            ms.ActionButton.gameObject.SetActive(!visible);
            ms.Anchor.transform.FindChildAs<Chat.ChatSystem>("ChatSystem").SetButtonEnabled(!visible);
            return;
        }

        // visible on or off
        if (param.Count == 2)
        {
            // Any argument other than the exact word "on" hides the elements.
            bool visible = param[1] == "on";
            ms.MainMenu.gameObject.SetActive(visible);
            ms.VirtualStick.gameObject.SetActive(visible);
            ms.ActionButton.gameObject.SetActive(visible);
            ms.Anchor.transform.FindChildAs<Chat.ChatSystem>("ChatSystem").SetButtonEnabled(visible);
            return;
        }
    }

    public static void Command_DeleteToken(List<string> param, ref string result)
    {
        // Acts only when no arguments are given.
        if (param.Count == 1)
        {
            LoginToken.Delete();
        }
    }

    public static void Command_MakeError(List<string> param, ref string result)
    {
        // The exception is logged, not thrown, so the dispatcher's catch is not involved and
        // result stays unchanged.
        Debug.LogException(new Exception("Command Error"));
    }
}
