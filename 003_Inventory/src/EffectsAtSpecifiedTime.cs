using System.Collections.Generic;
using SolteRex;
using System.Linq;
using System;

public class EffectsAtSpecifiedTime
{
    /// <summary>
    /// A time span that is half-open [startedTime, endTime), so spans that only touch do not
    /// overlap.
    /// </summary>
    class Duration
    {
        public DateTime startedTime;
        public DateTime endTime;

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
        /// Keeps the list sorted and free of overlaps. Any overlapping span is merged into the new
        /// one, which is then placed again, so a span that bridges several entries absorbs them
        /// all. Removing inside the foreach is safe only because the method returns at once.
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

            for (int i = 0; i < this.durations.Count; i++) {
                if (@new.endTime <= this.durations [i].startedTime) {
                    this.durations.Insert (i, @new);
                    return;
                }
            }
            this.durations.Add (@new);
        }

        /// <summary>
        /// True only when the earliest remaining span has already started.
        /// </summary>
        public bool CheckValid (DateTime now)
        {
            this.RemoveFinished (now);
            // After RemoveFinished, durations[0] ends after now, so whether it is active depends
            // only on its start.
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
            while (this.durations.Any () && this.durations [0].endTime <= now) {
                this.durations.RemoveAt (0);
            }
        }
    }

    /// <summary>
    /// Each effect sits in exactly one of the two maps, and ShowEffects moves it between them as
    /// its spans start and end.
    /// </summary>
    Dictionary<EffectId, SortedDurationList> notStartedEffects = new Dictionary<EffectId, SortedDurationList> ();
    Dictionary<EffectId, SortedDurationList> startedEffects = new Dictionary<EffectId, SortedDurationList> ();

    public List<EffectId> temp1 = new List<EffectId> (32);
    public List<EffectId> temp2 = new List<EffectId> (32);

    public void ShowEffects (CChar ch)
    {
        var mainSystem = MainSystem.Instance;
        var now = mainSystem.ClockSynchronizer.ServerClock;

        // Remove the end effects and refresh the end time of the valid effects
        if (startedEffects.Count > 0) {
            temp1.Clear ();
            temp2.Clear ();
            // Finished effects are stopped and dropped. Effects in a gap between spans are stopped
            // and moved back to notStartedEffects to wait for their next span.
            foreach (var e in this.startedEffects) {
                if (e.Value.CheckFinished (now)) {
                    temp1.Add (e.Key);
                    continue;
                }

                if (!e.Value.CheckValid (now)) {
                    temp2.Add (e.Key);
                }
            }
            if (temp1.Count > 0 || temp2.Count > 0) {
                ch.StopEffectsAtSpecifiedTime (temp1.Concat (temp2));
            }

            for (int i = 0; i < temp1.Count; i++) {
                startedEffects.Remove (temp1 [i]);
            }
            for (int i = 0; i < temp2.Count; i++) {
                notStartedEffects [temp2 [i]] = startedEffects [temp2 [i]];
                startedEffects.Remove (temp2 [i]);
            }
        }

        // Remove the end effects and add valid effects
        if (notStartedEffects.Count > 0) {
            temp1.Clear ();
            temp2.Clear ();
            foreach (var e in notStartedEffects) {
                if (e.Value.CheckFinished (now)) {
                    temp1.Add (e.Key);
                    continue;
                }
                if (e.Value.CheckValid (now)) {
                    temp2.Add (e.Key);
                }
            }

            // The effect is stopped before the tables are changed, so the lists are read while
            // they still match the maps.
            if (temp2.Count > 0) {
                ch.ShowEffectsAtSpecifiedTime (temp2);
            }
            for (int i = 0; i < temp1.Count; i++) {
                notStartedEffects.Remove (temp1 [i]);
            }
            for (int i = 0; i < temp2.Count; i++) {
                startedEffects [temp2 [i]] = notStartedEffects [temp2 [i]];
                notStartedEffects.Remove (temp2 [i]);
            }
        }
    }

    /// <summary>
    /// Spans for the same effect merge when they overlap. For example, 10:00–10:05 plus 10:03–10:10
    /// gives 10:00–10:10.
    /// </summary>
    public void SetEffects (EffectId effectId, DateTime started, DateTime end)
    {
        if (!notStartedEffects.ContainsKey (effectId) && !startedEffects.ContainsKey (effectId)) {
            notStartedEffects.Add (effectId, new SortedDurationList ());
        }
        var dur = new Duration () {
            startedTime = started,
            endTime = end
        };
        (startedEffects.ContainsKey (effectId) ? startedEffects : notStartedEffects) [effectId].MergeOrInsertOrAdd (dur);
    }
}
