/*
 * Checks the matching scheme popup's show and hide states over 0.1 s frames, and how Init fills
 * its first row.
 */
using Xunit;

public class PopupMatchingSchemeTests : SceneTest
{
    [Fact]
    public void BeginShowGrowsToFullScaleAndActive()
    {
        // Starting in BeginShow, 2 s are enough to reach Active at full scale.
        scene.scheme.defaultState = PopupState.BeginShow;
        RunFrames(20);

        Assert.Equal(PopupState.Active, scene.scheme.state);
        Assert.Equal(1f, scene.scheme.transform.localScale.x);
    }

    [Fact]
    public void BeginHideDeactivatesOnTheFirstFrameAndShowBringsItBack()
    {
        // Left at its default state, the popup turns inactive and deactivates its GameObject on
        // the first frame. Show then needs 2 s to reach Active.
        RunFrames(1);
        Assert.Equal(PopupState.Inactive, scene.scheme.state);
        Assert.False(scene.scheme.gameObject.activeSelf);

        scene.scheme.Show();
        RunFrames(20);
        Assert.True(scene.scheme.gameObject.activeSelf);
        Assert.Equal(PopupState.Active, scene.scheme.state);
    }

    [Fact]
    public void InitSetsEachRowsSkinsAndDimsInactiveOnes()
    {
        scene.scheme.Init();

        DisplayMatchingSchemeListItem row = scene.scheme.items[0];
        Assert.Equal("Cat", row.spineObject1.Skeleton.Skin);
        Assert.Equal("Dog", row.spineObject2.Skeleton.Skin);
        Assert.Equal("Fox", row.spineResult.Skeleton.Skin);
        // The first parent is fully opaque and the Fox result is drawn at half alpha.
        Assert.Equal(1f, row.spineObject1.color.a);
        Assert.Equal(0.5f, row.spineResult.color.a);
    }
}
