// Stand-in for Spine's Unity runtime (not Spine's code): the animation state keeps the
// animation that plays on each track, and what is queued after it.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class TrackEntry
    {
        public string Animation;
        public bool Loop;
    }

    public class AnimationState
    {
        /// <summary>What plays on each track now, and what is queued after it.</summary>
        public readonly Dictionary<int, TrackEntry> Current = new Dictionary<int, TrackEntry>();
        public readonly Dictionary<int, Queue<TrackEntry>> Queued = new Dictionary<int, Queue<TrackEntry>>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry e = new TrackEntry { Animation = animationName, Loop = loop };
            Current[trackIndex] = e;
            Queued[trackIndex] = new Queue<TrackEntry>();
            return e;
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            TrackEntry e = new TrackEntry { Animation = animationName, Loop = loop };
            if (!Current.ContainsKey(trackIndex)) { Current[trackIndex] = e; return e; }
            if (!Queued.ContainsKey(trackIndex)) Queued[trackIndex] = new Queue<TrackEntry>();
            Queued[trackIndex].Enqueue(e);
            return e;
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        public Spine.AnimationState state = new Spine.AnimationState();
    }
}
