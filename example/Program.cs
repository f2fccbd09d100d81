/*
 * Drives the game without a player: it loads the scene, advances game time in 1/60-second frames
 * through EngineHost, moves the player and presses popup buttons, printing each result to the
 * console. Frames must run for Start, Update and waiting coroutines to take effect.
 */
using System;
using UnityEngine;

/// <summary>
/// The start: loads the scene, runs frames through the engine stand-in, presses what a player would
/// press, and prints what each part shows.
/// </summary>
public static class Program
{
    /// <summary>
    /// Sixty frames of this length make one second of game time.
    /// </summary>
    const float FrameTime = 1f / 60f;

    public static void Main()
    {
        Console.WriteLine("Category p001_mhat items: " + ScrollCategoryConfig.Tem("p001_mhat").itemsCount);
        Console.WriteLine("Item p001_dress_3 icon: " + ScrollItemsConfig.Tem("p001_dress_3").IconName);

        GameScene scene = GameScene.Load();

        // Init is called before any frame, so no Start has run yet.
        scene.scheme.Init();
        foreach (DisplayMatchingSchemeListItem item in scene.scheme.items)
        {
            Console.WriteLine("Scheme row: " + item.spineObject1.Skeleton.Skin + " (alpha " + item.spineObject1.color.a + ") + "
                + item.spineObject2.Skeleton.Skin + " (alpha " + item.spineObject2.color.a + ") = "
                + item.spineResult.Skeleton.Skin + " (alpha " + item.spineResult.color.a + ")");
        }

        // The first frame sends Start to every active behaviour, and each frame sends Update.
        RunFrames(60);
        MatchingHintObject hint = scene.hint.hintObject;
        Console.WriteLine("Matching hint: " + scene.hint.state + " " + scene.hint.popupType + ": "
            + hint.animal1.sprite.name + " + " + hint.animal2.sprite.name + " = " + hint.result.sprite.name);
        Console.WriteLine("Machine animation: " + scene.world.machine.skeleton.AnimationState.AnimationName);
        Console.WriteLine("Matching scheme: " + scene.scheme.state + ", shown " + scene.scheme.gameObject.activeSelf);

        // Each step moves the player one unit along x and then runs one frame, so the behaviours
        // that target it see three separate moves.
        for (int i = 0; i < 3; i++)
        {
            scene.player.position += new Vector3(1f, 0f, 0f);
            RunFrames(1);
        }
        Console.WriteLine("Player at " + scene.player.position + ", parallax layer at " + scene.parallax.transform.position
            + ", mirror at " + scene.mirror.transform.position);

        PopupController bonus = scene.CreatePopup(Popups.BonusCoins);
        // Activating the inactive root wakes the PopupController after CreatePopup has wired its
        // fields.
        bonus.gameObject.SetActive(true);
        Console.WriteLine("Bonus coins popup shows " + bonus.transform.GetChild(0).GetChild(0).GetComponent<UnityEngine.UI.Text>().text);
        bonus.ButtonPress();
        Console.WriteLine("Coins after the bonus: " + scene.coinsBar.coinsText.text);

        PopupController watchAd = scene.CreatePopup(Popups.WatchAdGetCoins);
        watchAd.gameObject.SetActive(true);
        watchAd.ButtonPress();
        // Coins added through CoinsBar's coroutine wait on game time and appear only once frames
        // run.
        RunFrames(60);
        Console.WriteLine("Coins after watching the ad: " + scene.coinsBar.coinsText.text);
    }

    static void RunFrames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            EngineHost.RunFrame(FrameTime);
        }
    }
}
