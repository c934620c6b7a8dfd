/*
 * Shows a latency indicator by timing a ping round trip to the game server. Awake hides the sprite
 * and label and subscribes to the ping response. PingStart shows them and arms the loop, after
 * which Update sends one request once the server clock passes Timer. The response handler measures
 * elapsed server time, colours the display and schedules the next ping five seconds later.
 * ResponseFlag keeps at most one request outstanding.
 */
using UnityEngine;
using SolteRex;
using System;

public class PingDraw : MonoBehaviour {

	/// <summary>
	/// Seconds added to the server clock to set the earliest time for the next ping.
	/// </summary>
	private const double _addTimer = 5;

	private static readonly Vector3 noBattlePosition = new Vector3(424, 128, 20);
	private static readonly Vector3 battlePosition = new Vector3(424, 180, 20);

	private static readonly MessageDataId fastMessageId    = new MessageDataId(20, 1, 0);
	private static readonly MessageDataId slowMessageId    = new MessageDataId(20, 1, 1);
	private static readonly MessageDataId slowestMessageId = new MessageDataId(20, 1, 2);

	private static readonly Color fastColor	   = new Color(50/255.0f, 255/255.0f, 0/255.0f, 255/255.0f);
	private static readonly Color slowColor    = new Color(255/255.0f, 160/255.0f, 0/255.0f, 255/255.0f);
	private static readonly Color slowestColor = new Color(255/255.0f, 0/255.0f, 120/255.0f, 255/255.0f);

    public DateTime SendPingTime { get; private set; }
    public DateTime Timer { get; private set; }
    public bool ResponseFlag { get; private set; }
    public bool PingStartFlag { get; private set; }

    public ClockSynchronizer ClockSync
    {
        get { return MainSystem.Instance.ClockSynchronizer; }
    }
    [SerializeField]
    private UISprite _sprite;

    [SerializeField]
    private UISysFontLabel _label;

	//-------------------------------------------------
	private void Awake()
	{
        if (null == _sprite ) {
            Debug.LogError("_sprite is null");
        }
        if (null == _label) {
            Debug.LogError("_label is null");
        }

        _sprite.enabled = false;
        _label.enabled = false;
        PingStartFlag = false;

        CGmClCli cli = CGmClCli.Instance;
        // The handler is attached to the shared client instance, so OnDestroy must remove it or
        // the singleton keeps calling into this destroyed object.
        cli.OnRecvGmsvPingResponse += OnRecvGmsvPingResponse;

    }

    void OnDestroy()
    {
        CGmClCli cli = CGmClCli.Instance;
        cli.OnRecvGmsvPingResponse -= OnRecvGmsvPingResponse;
    }
	//-------------------------------------------------
    public void PingStart()
    {
        // The first ping goes out about five seconds after this call, not straight away.
        ResetTimer();
        _sprite.enabled = true;
        _label.enabled = true;
        PingStartFlag = true;
        ResponseFlag = true;
    }


	//-------------------------------------------------
	public void SetPosition(bool notBattle)
	{
        if (notBattle) {
            gameObject.transform.localPosition = noBattlePosition;
        } else {
            gameObject.transform.localPosition = battlePosition;
        }
	}

	//-------------------------------------------------
	void Update()
	{
        if (!PingStartFlag)
        {
            return;
        }

        // Both conditions are needed: ResponseFlag is false while a request is in flight, and the
        // timer holds back the next one.
        if (ResponseFlag && (ClockSync.ServerClock > Timer))
        {
            SendPingTime = ClockSync.ServerClock;
            CGmClCli.Instance.sendGmsvPingRequest(new GmsvPingRequest());
            ResponseFlag = false;
        }
	}

    void ResetTimer()
    {
        Timer = ClockSync.ServerClock;
        Timer = Timer.AddSeconds(_addTimer);
    }

	//-------------------------------------------------
    /// <summary>
    /// 色と文字を設定する
    /// </summary>
    /// <param name="color"></param>
    /// <param name="message"></param>
    void SetColorAndText(Color color, string message)
    {
        _sprite.color = color;
        _label.color = color;
        _label.Text = message;
    }

    //★通信
    void OnRecvGmsvPingResponse(GmsvPingResponse param)
    {
        // Round trip measured on the server clock, e.g. sending at 5.000 s and receiving at 5.200
        // s gives 200 ms, shown in the slow colour.
        TimeSpan ts = ClockSync.ServerClock - SendPingTime;
        ResetTimer();
        ResponseFlag = true;

        MessageDataLoader loader = MessageDataLoader.Instance;

        // Above 299 ms is slowest, above 149 and below 300 is slow, and above -1 and below 150 is
        // fast. Fractions go to the higher band, so 149.5 ms counts as slow, and -1 ms or less
        // leaves the display unchanged.
        if (ts.TotalMilliseconds > 299)
        {
            SetColorAndText(slowestColor, loader.GetString(MessageDataSheetNames.SYS2, slowestMessageId));
        }
        else if (ts.TotalMilliseconds > 149 && ts.TotalMilliseconds < 300)
        {
            SetColorAndText(slowColor, loader.GetString(MessageDataSheetNames.SYS2, slowMessageId));
        }
        else if (ts.TotalMilliseconds > -1 && ts.TotalMilliseconds < 150)
        {
            SetColorAndText(fastColor, loader.GetString(MessageDataSheetNames.SYS2, fastMessageId));
        }
    }

}
