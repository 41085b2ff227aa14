// Stand-in for the Spine runtime (Spine, Spine.Unity): not its code. No skeleton files exist (the art is
// missing); an animation state keeps which animation plays on each track.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Animation { public string Name { get; internal set; } }

    public class TrackEntry
    {
        public Animation Animation { get; internal set; }
        public bool Loop { get; internal set; }
    }

    public class AnimationState
    {
        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop) =>
            tracks[trackIndex] = new TrackEntry { Animation = new Animation { Name = animationName }, Loop = loop };

        public TrackEntry GetCurrent(int trackIndex) => tracks.TryGetValue(trackIndex, out var t) ? t : null;
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : Component
    {
        public Spine.AnimationState state = new Spine.AnimationState();
        protected internal override void Cloned() { state = new Spine.AnimationState(); }
    }
}
