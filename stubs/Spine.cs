// Stand-in for the Spine runtime (Spine, Spine.Unity), a skeletal-animation renderer: it keeps the
// skin and animation it is given, and draws nothing.
using UnityEngine;

namespace Spine
{
    public class Skeleton
    {
        public string Skin { get; private set; }

        public void SetSkin(string skinName)
        {
            Skin = skinName;
        }

        public void SetSlotsToSetupPose()
        {
        }
    }

    public class AnimationState
    {
        public string AnimationName { get; private set; }
        public bool Loop { get; private set; }

        /// <summary>
        /// This stub ignores trackIndex and keeps any name, whereas Spine throws for an animation
        /// the skeleton data lacks.
        /// </summary>
        public void SetAnimation(int trackIndex, string animationName, bool loop)
        {
            AnimationName = animationName;
            Loop = loop;
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonGraphic : Component
    {
        public Color color = Color.white;

        public Skeleton Skeleton { get; private set; }
        public AnimationState AnimationState { get; private set; }

        public void Initialize(bool overwrite)
        {
            if (Skeleton == null || overwrite)
            {
                Skeleton = new Skeleton();
                AnimationState = new AnimationState();
            }
        }
    }
}
