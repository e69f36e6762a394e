// Stand-in for Spine's Unity runtime (not Spine's code): the animation state keeps the
// animation that plays on each track.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class TrackEntry
    {
        public string Animation;
    }

    public class AnimationState
    {
        /// <summary>What plays on each track now.</summary>
        public readonly Dictionary<int, TrackEntry> Current = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry e = new TrackEntry { Animation = animationName };
            Current[trackIndex] = e;
            return e;
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            TrackEntry e = new TrackEntry { Animation = animationName };
            // Queued after what plays; it plays at once on an empty track.
            if (!Current.ContainsKey(trackIndex)) Current[trackIndex] = e;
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
