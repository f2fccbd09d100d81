using Common;
using UnityEngine;
using Xunit;

// The scripts share static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a newly loaded scene, with the ad SDK as a release build has it.
/// </summary>
public abstract class SceneTest
{
    protected readonly GameScene scene;

    protected SceneTest()
    {
        EngineHost.UnloadScene();
        Common.Common.CHANNEL_TEST = false;
        Common.Common.rewardVideoReady = true;
        GlobalMessage.Hide();
        CalneNor.CalneNor.instance.currentGetFreeKey = "";
        scene = GameScene.Load();
    }

    /// <summary>
    /// Runs frames of a tenth of a second each.
    /// </summary>
    protected static void RunFrames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            EngineHost.RunFrame(0.1f);
        }
    }
}
