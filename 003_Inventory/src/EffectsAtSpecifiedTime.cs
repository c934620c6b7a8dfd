/*
 * Tracks timed effects for a character by server time. For each effect id it keeps an ordered list
 * of non-overlapping half-open intervals. Each id sits in either the not-started map or the
 * started map. SetEffects adds intervals. ShowEffects, called repeatedly, drops ended intervals,
 * stops effects whose intervals are all over or that sit in a gap, starts effects whose earliest
 * interval covers now, and moves ids between the two maps to match.
 */
using System.Collections.Generic;
using SolteRex;
using System.Linq;
using System;

public class EffectsAtSpecifiedTime
{
    class Duration
    {
        public DateTime startedTime;
        public DateTime endTime;

        /// <summary>
        /// Intervals are half-open, so [1,3) and [3,5) do not overlap and remain separate entries.
        /// </summary>
        public bool CheckOverlap (Duration o)
        {
            if (this.endTime <= o.startedTime) {
                return false;
            }
            if (o.endTime <= this.startedTime) {
                return false;
            }
            return true;
        }

        public void Merge (Duration o)
        {
            if (o.startedTime < this.startedTime) {
                this.startedTime = o.startedTime;
            }
            if (this.endTime < o.endTime) {
                this.endTime = o.endTime;
            }
        }
    }

    class SortedDurationList
    {
        List<Duration> durations = new List<Duration> ();

        /// <summary>
        /// An overlap removes the stored interval, widens the new one to cover both and retries,
        /// because the wider interval may now overlap others; returning right away avoids
        /// continuing the foreach after Remove.
        /// </summary>
        public void MergeOrInsertOrAdd (Duration @new)
        {
            foreach (var org in durations) {
                if (org.CheckOverlap (@new)) {
                    this.durations.Remove (org);
                    @new.Merge (org);
                    this.MergeOrInsertOrAdd (@new);
                    return;
                }
            }

            // Without overlap, the interval goes before the first one starting at or after its
            // end, keeping the list ascending. For example, adding [3,4) to [1,2),[5,6) puts it at
            // index 1.
            for (int i = 0; i < this.durations.Count; i++) {
                if (@new.endTime <= this.durations [i].startedTime) {
                    this.durations.Insert (i, @new);
                    return;
                }
            }
            this.durations.Add (@new);
        }

        public bool CheckValid (DateTime now)
        {
            this.RemoveFinished (now);
            // True only when the earliest remaining interval has already begun.
            if (this.durations.Any () && this.durations [0].startedTime <= now) {
                return true;
            }

            return false;
        }

        public bool CheckFinished (DateTime now)
        {
            this.RemoveFinished (now);

            return this.durations.Count <= 0 ? true : false;
        }

        void RemoveFinished (DateTime now)
        {
            // An interval whose end is at or before now has ended.
            while (this.durations.Any () && this.durations [0].endTime <= now) {
                this.durations.RemoveAt (0);
            }
        }
    }

    /// <summary>
    /// SetEffects and ShowEffects keep each id in at most one of these maps.
    /// </summary>
    Dictionary<EffectId, SortedDurationList> notStartedEffects = new Dictionary<EffectId, SortedDurationList> ();
    Dictionary<EffectId, SortedDurationList> startedEffects = new Dictionary<EffectId, SortedDurationList> ();

    /// <summary>
    /// Both lists are reused across calls and cleared at the start of each pass.
    /// </summary>
    public List<EffectId> finishedIds = new List<EffectId> (32);
    public List<EffectId> switchingIds = new List<EffectId> (32);

    public void ShowEffects (CChar ch)
    {
        var mainSystem = MainSystem.Instance;
        var now = mainSystem.ClockSynchronizer.ServerClock;

        // Remove the end effects and refresh the end time of the valid effects
        if (startedEffects.Count > 0) {
            finishedIds.Clear ();
            switchingIds.Clear ();
            foreach (var e in this.startedEffects) {
                if (e.Value.CheckFinished (now)) {
                    finishedIds.Add (e.Key);
                    continue;
                }

                // A started effect whose next interval has not begun is stopped and moved back to
                // waiting.
                if (!e.Value.CheckValid (now)) {
                    switchingIds.Add (e.Key);
                }
            }
            if (finishedIds.Count > 0 || switchingIds.Count > 0) {
                ch.StopEffectsAtSpecifiedTime (finishedIds.Concat (switchingIds));
            }

            // Map changes wait until after the foreach, because a dictionary cannot be modified
            // while it is being enumerated.
            for (int i = 0; i < finishedIds.Count; i++) {
                startedEffects.Remove (finishedIds [i]);
            }
            for (int i = 0; i < switchingIds.Count; i++) {
                notStartedEffects [switchingIds [i]] = startedEffects [switchingIds [i]];
                startedEffects.Remove (switchingIds [i]);
            }
        }

        // Remove the end effects and add valid effects
        if (notStartedEffects.Count > 0) {
            finishedIds.Clear ();
            switchingIds.Clear ();
            foreach (var e in notStartedEffects) {
                if (e.Value.CheckFinished (now)) {
                    finishedIds.Add (e.Key);
                    continue;
                }
                // An effect is started only once its earliest remaining interval covers now.
                if (e.Value.CheckValid (now)) {
                    switchingIds.Add (e.Key);
                }
            }

            if (switchingIds.Count > 0) {
                ch.ShowEffectsAtSpecifiedTime (switchingIds);
            }
            for (int i = 0; i < finishedIds.Count; i++) {
                notStartedEffects.Remove (finishedIds [i]);
            }
            for (int i = 0; i < switchingIds.Count; i++) {
                startedEffects [switchingIds [i]] = notStartedEffects [switchingIds [i]];
                notStartedEffects.Remove (switchingIds [i]);
            }
        }
    }

    public void SetEffects (EffectId effectId, DateTime started, DateTime end)
    {
        // A new id waits in the not-started map and is shown only on a later ShowEffects.
        if (!notStartedEffects.ContainsKey (effectId) && !startedEffects.ContainsKey (effectId)) {
            notStartedEffects.Add (effectId, new SortedDurationList ());
        }
        // The interval is merged into whichever map currently holds the id.
        var dur = new Duration () {
            startedTime = started,
            endTime = end
        };
        (startedEffects.ContainsKey (effectId) ? startedEffects : notStartedEffects) [effectId].MergeOrInsertOrAdd (dur);
    }
}
