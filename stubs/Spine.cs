// Stand-in for the Spine runtime (Spine, Spine.Unity), which no registry serves. The skeleton art
// is not shipped, so a blank skeleton stands for it: every animation lasts one second, and the
// Complete event still comes when a track's animation ends.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class TrackEntry
    {
        public const float AnimationEnd = 1f;
        internal bool Loop;
        internal float time;
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        private readonly Dictionary<int, TrackEntry> _tracks = new Dictionary<int, TrackEntry>();

        public event TrackEntryDelegate Complete;

        /// <summary>
        /// Ignores animationName and gives each track the same one-second entry; Spine plays the
        /// named animation for that animation's own length.
        /// </summary>
        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            return _tracks[trackIndex] = new TrackEntry { Loop = loop };
        }

        internal void Update(float delta)
        {
            foreach (var entry in new List<TrackEntry>(_tracks.Values))
            {
                var before = entry.time;
                entry.time += delta;
                if (before < TrackEntry.AnimationEnd && entry.time >= TrackEntry.AnimationEnd)
                {
                    if (entry.Loop) entry.time -= TrackEntry.AnimationEnd;
                    Complete?.Invoke(entry);
                }
            }
        }
    }

    public class Atlas
    {
        /// <summary>
        /// Here any name yields a region; Spine's atlas gives null for a region it does not have.
        /// </summary>
        public AtlasRegion FindRegion(string name) { return new AtlasRegion { name = name }; }
    }

    public class AtlasRegion
    {
        public string name;
    }
}

namespace Spine.Unity
{
    public class AtlasAsset : Object
    {
        public Atlas GetAtlas() { return new Atlas(); }
    }

    public class SkeletonDataAsset : Object
    {
        public AtlasAsset[] atlasAssets = new AtlasAsset[0];
    }

    public class SkeletonAnimation : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        public string AnimationName;
        public bool loop;
        public AnimationState state;

        public void Initialize(bool overwrite)
        {
            state = new AnimationState();
            if (AnimationName != null) state.SetAnimation(0, AnimationName, loop);
        }

        private void Update()
        {
            state?.Update(Time.deltaTime);
        }
    }
}

namespace Spine.Unity.Modules.AttachmentTools
{
    public static class AtlasUtilities
    {
        public static Sprite ToSprite(this AtlasRegion region, float pixelsPerUnit)
        {
            return new Sprite { name = region.name };
        }
    }
}
