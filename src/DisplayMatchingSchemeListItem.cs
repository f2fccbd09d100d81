/*
 * Shows one matching recipe as three Spine graphics: two input animals and their result. Init
 * builds any skeleton that does not exist yet, applies the skin named after each enum value,
 * resets slots to the setup pose, and draws at half alpha any animal whose skin World reports as
 * inactive.
 */
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

public class DisplayMatchingSchemeListItem : DisplayBase
{
    public SkeletonGraphic spineObject1;
    public SkeletonGraphic spineObject2;
    public SkeletonGraphic spineResult;

    public AnimalTypes type1;
    public AnimalTypes type2;
    public AnimalTypes result;

    void Start()
    {

    }

    public void Init()
    {
        // Initialize runs only while Skeleton is null, so repeated Init calls reuse the existing
        // skeleton; SetSkin below needs it to be non-null.
        if (spineObject1.Skeleton == null)
        {
            spineObject1.Initialize(false);
        }

        if (spineObject2.Skeleton == null)
        {
            spineObject2.Initialize(false);
        }

        if (spineResult.Skeleton == null)
        {
            spineResult.Initialize(false);
        }

        spineObject1.Skeleton.SetSkin(type1.ToString());
        spineObject1.Skeleton.SetSlotsToSetupPose();
        spineObject1.color = World.instance.IsSkinActive(type1.ToString()) ? Color.white : new Color(1.0f, 1.0f, 1.0f, 0.5f);


        spineObject2.Skeleton.SetSkin(type2.ToString());
        spineObject2.Skeleton.SetSlotsToSetupPose();
        spineObject2.color = World.instance.IsSkinActive(type2.ToString()) ? Color.white : new Color(1.0f, 1.0f, 1.0f, 0.5f);


        spineResult.Skeleton.SetSkin(result.ToString());
        spineResult.Skeleton.SetSlotsToSetupPose();
        spineResult.color = World.instance.IsSkinActive(result.ToString()) ? Color.white : new Color(1.0f, 1.0f, 1.0f, 0.5f);
    }
}
