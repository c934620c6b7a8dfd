/*
 * Tracks the player's raid point balance as reported by the server and advances it locally between
 * reports. Each notification, whether on its own or wrapped in a raid info result, replaces the
 * current, max, last update time and recovery interval. It then recomputes when the balance will
 * be full, rearms the timer and raises both events. Update has to be called every frame: it drives
 * RaidPointUpdatingTimer, which calls back once per recovery interval to add a point and once per
 * second so listeners can refresh a countdown. The timer does nothing until the first notification
 * arms it.
 */
using System;
using SolteRex;
using UnityEngine;

namespace Raid
{
    public class RaidPointRepository
    {
        /// <summary>
        /// Raised after the balance changes, from a server notification or a local recovery tick;
        /// starting from an empty lambda lets it be invoked with no subscribers.
        /// </summary>
        public event Action<RaidPointRepository> onChangeRaidPoint = (repository) => { };
        public event Action<RaidPointRepository> onUpdateSec = (repository) => { };

        public RaidPoint CurrentPoint { get; private set; }
        public RaidPoint MaxPoint { get; private set; }
        private TimeSpan AutoRecoveryDuration { get; set; }
        private RaidPoint AutoRecoveryPoint { get; set; }
        private ServerTime LastUpdateTime { get; set; }

        /// <summary>
        /// Server-clock moment the balance is expected to reach MaxPoint; DurationUntilNextRecovery
        /// counts backward from it.
        /// </summary>
        private DateTime FullTime { get; set; }

        private RaidPointUpdatingTimer timer;

        public RaidPointRepository()
        {
            AutoRecoveryPoint = new RaidPoint(1);
      
            timer = new RaidPointUpdatingTimer();
            timer.onUpdateToChangeRaidPoint += OnUpdate;
            timer.onUpdateSec += OnUpdateSec;
        }

        public void OnRecvGmsvRaidInfoResult(GmsvRaidInfoResult param)
        {
            OnRecvGmsvRaidPointNotify(param.raidPointNotification);
        }

        public void OnRecvGmsvRaidPointNotify(GmsvRaidPointNotify param)
        {
            OnRecvGmsvRaidPointNotify(param.raidPointNotification);
        }

        /// <summary>
        /// The assignment order matters: FullTime calls GetFullRevivalTime, which reads
        /// CurrentPoint, MaxPoint and AutoRecoveryDuration, so those are set first.
        /// </summary>
        public void OnRecvGmsvRaidPointNotify(RaidPointNotification param)
        {
            CurrentPoint = param.raidPointNow;
            MaxPoint = param.raidPointMax;
            LastUpdateTime = param.raidPointLastUpdateTime;
            AutoRecoveryDuration = new TimeSpan(0, 0, param.raidPointRecoveryDuration);
            
            // Example: current 7, max 10, interval 300 s gives a full time of the last update plus
            // 900 s.
            FullTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(LastUpdateTime) + GetFullRevivalTime();
                
            // Arming from LastUpdateTime rather than from now keeps local ticks on the server's
            // recovery schedule.
            timer.SetTime(LastUpdateTime, AutoRecoveryDuration);
            
            onChangeRaidPoint(this);
            onUpdateSec(this);
        }
        
        public void Update()
        {
            timer.Update();
        }

        public bool IsFull => CurrentPoint >= MaxPoint;
        /// <summary>
        /// The server may report more than the max; local recovery never pushes past MaxPoint, but
        /// it does not lower an existing overflow.
        /// </summary>
        public bool IsOverflow => CurrentPoint > MaxPoint;
        
        /// <summary>
        /// Takes the time left until full modulo the interval, which needs a nonzero
        /// AutoRecoveryDuration. Example: full in 650 s with a 300 s interval gives 50 s. A
        /// remainder under one second returns the whole interval. That covers an exact boundary and
        /// a full time already reached or passed, where the remainder is zero or negative.
        /// </summary>
        public TimeSpan DurationUntilNextRecovery(DateTime now)
        {
            TimeSpan durationUntilFull = FullTime - now;
            TimeSpan durationUntilNextRecovery = TimeSpan.FromSeconds((int) durationUntilFull.TotalSeconds 
                                                                            % (int) AutoRecoveryDuration.TotalSeconds);
            if (durationUntilNextRecovery.TotalSeconds < 1)
                return AutoRecoveryDuration;
            
            return durationUntilNextRecovery;
        }

        /// <summary>
        /// Timer callback, once per interval. It adds a point and clamps at MaxPoint. When already
        /// full it adds nothing, but it still restarts FullTime from now and raises the change
        /// event.
        /// </summary>
        private void OnUpdate(DateTime now)
        {
            if (CurrentPoint < MaxPoint)
            {
                CurrentPoint += AutoRecoveryPoint;
                if (CurrentPoint > MaxPoint)
                {
                    CurrentPoint = MaxPoint;
                }
            }

            FullTime = now + GetFullRevivalTime();
            
            onChangeRaidPoint(this);
        }

        /// <summary>
        /// Per-second ticks are forwarded only below the max, so countdown listeners stop updating
        /// once full.
        /// </summary>
        private void OnUpdateSec()
        {
            if (!IsFull)
            {
                onUpdateSec(this);
            }
        }

        private TimeSpan GetFullRevivalTime()
        {
            // Missing points; zero when at or above the max, so an overflowing balance yields a
            // zero duration.
            uint maxRevivalRaidPoint = !IsFull ? (uint) (MaxPoint - CurrentPoint) : 0;
            TimeSpan durationUntilFull = new TimeSpan(0, 0, 
                (int) maxRevivalRaidPoint * (int) AutoRecoveryDuration.TotalSeconds);
            
            return durationUntilFull;
        }
    }

    /// <summary>
    /// Polls the server clock on each Update and runs two independent schedules: one recovery tick
    /// per interval and one tick per second.
    /// </summary>
    class RaidPointUpdatingTimer
    {
        public event Action<DateTime> onUpdateToChangeRaidPoint = (now) => { };
        public event Action onUpdateSec = () => { };

        private TimeSpan Duration { get; set; }
        private DateTime PreviousUpdatingTime { get; set; }

        private DateTime PreviousUpdatingSec { get; set; }

        /// <summary>
        /// Stays false until SetTime, so Update is a no-op before the first notification.
        /// </summary>
        private bool available;
        
        public void SetTime(ServerTime previousUpdatingTime, TimeSpan duration)
        {
            Duration = duration;
            PreviousUpdatingTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(previousUpdatingTime);
            // The per-second schedule starts from the current server clock, not from the last
            // update time.
            PreviousUpdatingSec = MainSystem.Instance.ClockSynchronizer.ServerClock;
            available = true;
        }
        
        public void Update()
        {
            if (!available)
            {
                return;
            }
            
            DateTime now = MainSystem.Instance.ClockSynchronizer.ServerClock;
            DateTime nextUpdatingTime = PreviousUpdatingTime + Duration;
            // This fires when within one second of the boundary, so a tick can come up to a second
            // early. Advancing by exactly Duration, not jumping to now, keeps later ticks on the
            // same grid. At most one tick runs per call, so after a long pause ticks catch up one
            // per frame.
            if ((nextUpdatingTime - now).TotalSeconds < 1)
            {
                PreviousUpdatingTime = nextUpdatingTime;
                onUpdateToChangeRaidPoint(now);
            }

            if (now - PreviousUpdatingSec >= new TimeSpan(0, 0, 1))
            {
                // Steps by exactly one second, so missed seconds are caught up one per frame
                // rather than skipped.
                PreviousUpdatingSec += new TimeSpan(0, 0, 1);
                onUpdateSec();
            }
        }
    }
}
