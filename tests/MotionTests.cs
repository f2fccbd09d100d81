/*
 * Moves the scene's player and checks where the parallax and mirror objects stand after each 0.1 s
 * frame.
 */
using UnityEngine;
using Xunit;

public class MotionTests : SceneTest
{
    [Fact]
    public void ParallaxMovesByTheTargetsChangeOverItsRate()
    {
        scene.player.position += new Vector3(0.98f, 0f, 0f);
        RunFrames(1);
        Assert.Equal(-2f, scene.parallax.transform.position.x, 3);

        // With the rate set to 1, a further 1-unit move brings the parallax from -2 back to 0.
        scene.parallax.rate = 1f;
        scene.player.position += new Vector3(1f, 0f, 0f);
        RunFrames(1);
        Assert.Equal(0f, scene.parallax.transform.position.x);
    }

    [Fact]
    public void MirrorMovesAgainstItsTargetWithoutAJumpAtTheStart()
    {
        RunFrames(1);
        Assert.Equal(0f, scene.mirror.transform.position.x);

        // A 2-unit move of the player puts the mirror at -1.
        scene.player.position += new Vector3(2f, 0f, 0f);
        RunFrames(1);
        Assert.Equal(-1f, scene.mirror.transform.position.x);
    }
}
