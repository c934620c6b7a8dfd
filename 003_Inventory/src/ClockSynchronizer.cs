/*
 * Keeps an estimate of how far the local clock is from a server clock, and converts between local
 * DateTime values, server seconds since the Unix epoch and millisecond offsets from
 * FloorTimeOrigin. Start calls Tick, which sends a clock request through CGmClCli and reschedules
 * itself every 30 seconds on a coroutine runner owned by MainSystem; pausing the application also
 * sends a request. RecvGmsvServerClockResult takes the reply and stores the offset, plus the time
 * since the last request as latency. ServerClock and the time-ago strings are computed from that
 * stored offset.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClockSynchronizer : MonoBehaviour
{
	/// <summary>
	/// A ServerTime value counts whole seconds from this UTC instant; every conversion here
	/// measures from it.
	/// </summary>
	public static readonly DateTime	UnixEpoch = new DateTime(
				1970,
				1,
				1,
				0,
				0,
				0,
				DateTimeKind.Utc
			);

    /// <summary>
    /// The server time that floor time zero corresponds to; both FloorTime conversions measure from
    /// it.
    /// </summary>
    public SolteRex.ServerTime FloorTimeOrigin
    {
        get;
        set;
    }

	void	Start()
	{
		// 定期的に現行時間の取得を試行する
		Tick();
	}

	/// <summary>
	/// 時差取得命令を発行し、次の発行をスケジューリングする
	/// </summary> 
	private void	Tick()
	{
		// 時差取得命令の発行
		Sync();

		// 次の命令発行をスケジューリングする
		TaskExtension.DelayTask(
					Aiming.IteratorTasks.Task.Empty(),
					30f		// half a minute
				).OnComplete(
					task => Tick()
				).Start( new CoroutineRunner( MainSystem.Instance ) );
	}

	private void	OnLevelWasLoaded( int a )
	{
		if( CGmClCli.Instance == null )
		{
			return;
		}
	}

	#region コンバータ

	/// <summary>
    /// フィールド開始時点から数えた通し時間（ミリ秒単位）を
    /// ローカルの DateTime 型時刻に変換する
	/// </summary>
	public DateTime GetServerTime(FloorTime floorTime)
	{
        // Example: with an origin of 1000 s and a floor time of 2500 ms, the result is the epoch
        // plus 1000 s, plus 2.5 s, in local time.
        return GetServerTime(FloorTimeOrigin).AddMilliseconds(floorTime.Value);
	}

    /// <summary>
    /// サーバーの DATE 型時刻をローカルの DateTime 型時刻に変換する
    /// </summary>
	public DateTime GetServerTime( ServerTime serverTime )
	{
		return UnixEpoch.AddSeconds( serverTime.Value ).ToLocalTime();
	}

    /// <summary>
    /// ローカルの DateTime 型時刻をサーバの DATE 型時刻に変換する
    /// </summary>
	public ServerTime GetServerTime (DateTime dateTime)
	{
		// The int cast truncates, so fractional seconds are dropped; 12.9 s after the epoch
		// becomes 12.
		return new ServerTime((int) (dateTime.ToUniversalTime () - UnixEpoch).TotalSeconds);
	}

    /// <summary>
    /// ローカルの DateTime 型時刻を、フィールド開始時点から数えた通し時間（ミリ秒単位）に変換する
    /// </summary>
    public FloorTime GetFloorTime(DateTime dateTime)
    {
        // Works at whole-second resolution: a local time of 1005 s minus an origin of 1000 s gives
        // 5 s, which becomes 5000 ms.
        return new FloorTime(( GetServerTime(dateTime).Value - FloorTimeOrigin.Value ) * 1000);
    }

	#endregion
	
    /// <summary>
	/// サーバー時刻取得命令の発行
	/// </summary> 
	private void	SendGmsvServerClockRequest()
	{
		if( CGmClCli.Instance == null )
		{
			return;
		}

		var param = new GmsvServerClockRequest();
		
		CGmClCli.Instance.sendGmsvServerClockRequest( param );
		
		// The send time is stored so that the reply handler can compute latency from it.
		this.m_requestTime	= DateTime.Now;
	}
	
    /// <summary>
    /// サーバー時刻取得結果を受け取る処理
    /// </summary>
    /// <param name="param"></param>
	public void	RecvGmsvServerClockResult( GmsvServerClockResult param )
	{
		// サーバーの時刻取得
		DateTime	serverClock;
		{
			// The offset is local minus server, so it also contains the transmission delay;
			// ServerClock subtracts it from the current local time.
			serverClock	= UnixEpoch.AddSeconds (param.m_clock.Value).ToLocalTime ();
		}

		// 時差（サーバー−クライアント）の計算
		this.m_offset	= DateTime.Now.Subtract( serverClock );
		
		// レイテンシ計算
		this.m_latency	= ( DateTime.Now - this.m_requestTime );

        Debug.Log(
				string.Format(
					"--- clock sync ---\n client {0}\n server {1}\n subtract {2}day {3}:{4}:{5}",
					DateTime.Now,
					serverClock,
					m_offset.Days,
					m_offset.Hours,
					m_offset.Minutes,
					m_offset.Seconds
				)
			);
	}
	
	/// <summary>
	/// 引数で指定した経過秒数のメッセージを作る
	/// </summary>
	private static class TimeAgo
	{
		private static readonly MessageDataSheetName sheet	= MessageDataSheetNames.SYSM;
		// ID設定
		private static Dictionary<ValueWrapper<message>, MessageDataId>	messageIds	= new Dictionary<ValueWrapper<message>, MessageDataId>()
		{
			{ message.OneMinuteAgo	,	new MessageDataId( 100, 1, 000 )	},
			{ message.MinuteAgo		,	new MessageDataId( 100, 1, 001 )	},
			{ message.HourAgo		,	new MessageDataId( 100, 1, 002 )	},
			{ message.DayAgo		,	new MessageDataId( 100, 1, 003 )	},
			{ message.Days31		,	new MessageDataId( 100, 1, 004 )	},
		};

		/// <summary>
		/// メッセージの種類
		/// </summary>
		private enum message
		{
			OneMinuteAgo,
			MinuteAgo,
			HourAgo,
			DayAgo,
			Days31,
		}
		

		/// <summary>
		/// 指定した時間文字列を経過時間文字列に変換する
		/// </summary>
		public static string ToDisplayStringTimeAgo( ClockSynchronizer syn, DateTime d )
		{
			// Elapsed time is measured against the offset-corrected ServerClock. Under 60 s gives
			// a fixed message, under an hour minutes, under a day hours, under 31 days days, and
			// anything older a fixed message; for example, 90 minutes selects the hour message
			// with Hours = 1.
			TimeSpan	elapsedTime	= syn.ServerClock.Subtract( d );
			MessageDataLoader	mes	= MessageDataLoader.Instance;
			string			dispStr = string.Empty;

			// 表示文字列を作る
			if( elapsedTime.TotalSeconds < 60 )
			{
				dispStr = mes.GetString( sheet, messageIds[ message.OneMinuteAgo ] );
			}
			else if( elapsedTime.TotalSeconds < 60 * 60 )
			{
				// TimeSpan.Minutes is only the minute component, but in this branch the span is
				// under an hour, so it equals the whole minutes.
				dispStr = string.Format(
						mes.GetString( sheet, messageIds[ message.MinuteAgo ] ),
						elapsedTime.Minutes
					);
			}
			else if( elapsedTime.TotalSeconds < 24 * 60 * 60 )
			{
				dispStr = string.Format(
						mes.GetString( sheet, messageIds[ message.HourAgo ] ),
						elapsedTime.Hours
					);
			}
			else if( elapsedTime.TotalSeconds < 31 * 24 * 60 * 60 )
			{
				// Days ranges from 1 to 30 in this branch.
				dispStr = string.Format(
						mes.GetString( sheet, messageIds[ message.DayAgo ] ),
						elapsedTime.Days
					);
			}
			else
			{
				dispStr = mes.GetString( sheet, messageIds[ message.Days31 ] );
			}
			return dispStr;
		
		}
	} // TimeAgo


	/// <summary>
	/// サーバーとの時差を取得し、保持する
	/// </summary>
	public void	Sync()
	{
		this.SendGmsvServerClockRequest();
	}


	/// <summary>
	/// 電源停止や、電話などでアプリケーションが停止した時に自動的に Sync() を呼ぶ
	/// </summary>
	void	OnApplicationPause(bool pause)
	{
		// Only going into pause sends a request; resuming does not.
		if( pause )
		{
			this.Sync();
		}
	}


	/// <summary>
	/// 時差
	/// </summary>
	public TimeSpan Offset
	{
		get
		{
			return this.m_offset;
		}
	}
	
	/// <summary>
	/// レイテンシ
	/// </summary>
	public TimeSpan Latency
	{
		get
		{
			return this.m_latency;
		}
	}

	/// <summary>
	/// 時差を考慮した現在時刻
	/// </summary>
	public System.DateTime	ServerClock
	{
		get
		{
			// If no reply has arrived yet, the offset is zero and this is simply the local time.
			return System.DateTime.Now.Subtract( this.m_offset ).ToLocalTime();
		}
	}

	public string	ToDisplayStringTimeAgo( ServerTime s )
	{
		// Server seconds are first converted to local time, so both overloads share the same
		// TimeAgo thresholds.
		return this.ToDisplayStringTimeAgo( this.GetServerTime( s ) );
	}

	public string	ToDisplayStringTimeAgo( DateTime d )
	{
		return ClockSynchronizer.TimeAgo.ToDisplayStringTimeAgo( this, d );
	}


	/// <summary>
	/// サーバー時刻と、通信・デバイスの遅延を含んだ時刻から計算された時差
	/// </summary>
	private TimeSpan	m_offset	= new TimeSpan( 0 );

	/// <summary>
	/// 時差取得命令の発行時刻
	/// </summary>
	private System.DateTime	m_requestTime = System.DateTime.Now;

	/// <summary>
	/// 通信に必要だった時間
	/// </summary>
	private System.TimeSpan	m_latency = new System.TimeSpan( 0 );

}
