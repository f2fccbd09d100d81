using Spine.Unity;
using UnityEngine;

/// <summary>
/// The matching machine; timer.targetTime is when the current matching ends.
/// </summary>
public class Machine : MonoBehaviour
{
    public Timer timer = new Timer();
    public SkeletonGraphic skeleton;

    public void SetMachineIdleAnim()
    {
        if (skeleton.Skeleton == null)
        {
            skeleton.Initialize(false);
        }

        skeleton.AnimationState.SetAnimation(0, "idle", true);
    }
}
