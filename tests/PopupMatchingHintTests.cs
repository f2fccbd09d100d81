/*
 * Runs the matching hint popup against the world's animals and active skins and checks which hint
 * it shows, when it hides and how its cool-down holds it back. In the scene as loaded, the Cat and
 * Dog parents give a full hint for Fox.
 */
using Xunit;

public class PopupMatchingHintTests : SceneTest
{
    PopupMatchingHint Hint
    {
        get { return scene.hint; }
    }

    /// <summary>
    /// Clears and refills the world's existing lists rather than replacing them, so anything
    /// already holding those lists sees the new contents.
    /// </summary>
    void SetWorld(AnimalTypes[] animals, string[] activeSkins)
    {
        scene.world.animals.Clear();
        scene.world.animals.AddRange(animals);
        scene.world.activeSkins.Clear();
        scene.world.activeSkins.AddRange(activeSkins);
    }

    [Fact]
    public void BothParentsActiveShowTheFullHintAndItStays()
    {
        // Twenty frames, 2 s, are enough for the hint to appear. After 150 more frames, 15 s, the
        // full hint is still active.
        RunFrames(20);

        Assert.Equal(PopupState.Active, Hint.state);
        Assert.Equal(PopupType.Hint, Hint.popupType);
        Assert.Equal("Cat", Hint.hintObject.animal1.sprite.name);
        Assert.Equal("Dog", Hint.hintObject.animal2.sprite.name);
        Assert.Equal("Fox", Hint.hintObject.result.sprite.name);
        Assert.Equal("idle", scene.world.machine.skeleton.AnimationState.AnimationName);
        Assert.True(scene.world.machine.skeleton.AnimationState.Loop);

        RunFrames(150);
        Assert.Equal(PopupState.Active, Hint.state);
    }

    [Fact]
    public void OneParentShowsTheOptionalHintWithTheOtherAsAnEggUntilItExpires()
    {
        // One animal and no active skins: the hint shows Rabbit with Cat as an egg, the egg at 0.6
        // scale against 0.35, and it is gone within 10 s.
        SetWorld(new[] { AnimalTypes.Rabbit }, new string[0]);
        RunFrames(20);

        Assert.Equal(PopupState.Active, Hint.state);
        Assert.Equal(PopupType.OptionalHint, Hint.popupType);
        Assert.Equal("Rabbit", Hint.hintObject.animal1.sprite.name);
        Assert.Equal("Cat Egg", Hint.hintObject.animal2.sprite.name);
        Assert.Equal(0.35f, Hint.hintObject.animal1.transform.localScale.x);
        Assert.Equal(0.6f, Hint.hintObject.animal2.transform.localScale.x);

        RunFrames(100);
        Assert.Equal(PopupState.Inactive, Hint.state);
    }

    [Fact]
    public void NothingToHintHidesIt()
    {
        RunFrames(20);
        Hint.BeginCoolDown();
        SetWorld(new AnimalTypes[0], new string[0]);
        // After the cool-down and 12 s with nothing to hint, the popup is inactive and shrunk to a
        // scale of at most 0.01.
        RunFrames(120);

        Assert.Equal(PopupState.Inactive, Hint.state);
        Assert.True(Hint.transform.localScale.x <= 0.01f);
    }

    [Fact]
    public void CoolDownBlocksHintsUntilItEnds()
    {
        SetWorld(new AnimalTypes[0], new string[0]);
        RunFrames(1);
        Hint.BeginCoolDown();
        SetWorld(new[] { AnimalTypes.Cat, AnimalTypes.Dog }, new[] { "Cat", "Dog" });

        // This request comes during the cool-down and shows nothing for 5 s. By 12 s the cool-down
        // has ended and the full hint is active with no second request.
        Hint.TryShowHint();
        RunFrames(50);
        Assert.Equal(PopupState.CoolDown, Hint.state);

        RunFrames(70);
        Assert.Equal(PopupState.Active, Hint.state);
        Assert.Equal(PopupType.Hint, Hint.popupType);
    }

    [Fact]
    public void AFullHintReplacesAShowingOptionalOne()
    {
        SetWorld(new[] { AnimalTypes.Rabbit }, new string[0]);
        RunFrames(20);
        SetWorld(new[] { AnimalTypes.Rabbit }, new[] { "Cat", "Dog" });

        // The full hint takes over at once, with no frame run, and Dog replaces the egg at the
        // normal 0.35 scale.
        Hint.TryShowHint();

        Assert.Equal(PopupType.Hint, Hint.popupType);
        Assert.Equal("Dog", Hint.hintObject.animal2.sprite.name);
        Assert.Equal(0.35f, Hint.hintObject.animal2.transform.localScale.x);
    }
}
