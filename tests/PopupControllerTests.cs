/*
 * Opens each kind of popup on a newly loaded scene and checks its effect on the world, the saved
 * coin total and the ad flow. Each test opens a popup, presses its button or closes it, then runs
 * 0.1 s frames for anything that lands later, such as a video reward. A popup that compares equal
 * to null has been destroyed, following UnityEngine.Object equality, while one that stays unequal
 * to null was only hidden. Coins reads the total straight from SavedData, so each reward check
 * compares it with the value taken before the action.
 */
using System;
using Common;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PopupControllerTests : SceneTest
{
    static int Coins
    {
        get { return SavedData.GetInt("Coins"); }
    }

    /// <summary>
    /// Creates the popup through the scene, then activates its GameObject. The assertions after
    /// Open see the state once both steps have run.
    /// </summary>
    PopupController Open(Popups type)
    {
        PopupController popup = scene.CreatePopup(type);
        popup.gameObject.SetActive(true);
        return popup;
    }

    [Fact]
    public void OpeningOneClosesTheOtherUiAndAdPopups()
    {
        PopupController watchAd = Open(Popups.WatchAdGetCoins);
        PopupController speedUp = Open(Popups.AdSkipEggHatching);
        scene.world.watchAdGetCoinsPopup = watchAd;
        scene.world.watchAdToSpeedupPopup = speedUp;
        scene.world.uiShop.SetActive(true);
        Store.instance.uiStore.SetActive(true);
        scene.world.uiGamesList.SetActive(true);
        GlobalMessage.Show();

        // Opening the matching machine is the only action here. Every assertion below checks a
        // side effect of it.
        Open(Popups.MatchingMachine);

        Assert.False(scene.world.uiShop.activeSelf);
        Assert.False(Store.instance.uiStore.activeSelf);
        Assert.False(scene.world.uiGamesList.activeSelf);
        Assert.True(watchAd == null);
        Assert.True(speedUp == null);
        Assert.True(scene.world.popupActive);
        Assert.False(GlobalMessage.IsActive());
    }

    [Fact]
    public void BonusCoinsShowsItsRewardAndPaysItOnClose()
    {
        // Resets the first-bonus flag to 0 so this run counts as the first bonus. Pressing the
        // button sets it to 1.
        SavedData.SetInt("FirstBonusCoins", 0);
        int before = Coins;
        PopupController bonus = Open(Popups.BonusCoins);

        // The reward amount is the text of the popup's first child's first child.
        Assert.Equal("10", bonus.transform.GetChild(0).GetChild(0).GetComponent<Text>().text);

        bonus.ButtonPress();
        Assert.Equal(before + 10, Coins);
        Assert.Equal(1, SavedData.GetInt("FirstBonusCoins"));
        Assert.True(bonus == null);
    }

    [Fact]
    public void WatchingTheAdPaysFiftyCoinsAfterTheDelay()
    {
        int before = Coins;
        Open(Popups.WatchAdGetCoins).ButtonPress();

        // Five frames, 0.5 s, pay nothing yet. After 15 frames in all, 1.5 s, the 50 coins have
        // arrived.
        RunFrames(5);
        Assert.Equal(before, Coins);
        RunFrames(10);
        Assert.Equal(before + 50, Coins);
    }

    [Fact]
    public void APostcardGameGetsTheRewardAndTakesThePopupBackOnClose()
    {
        int before = Coins;
        PopupController watchAd = scene.CreatePopup(Popups.WatchAdGetCoins);
        PostcardController postcard = new GameObject("Postcard").AddComponent<PostcardController>();
        postcard.watchAdPopup = watchAd;
        // Links the popup and the postcard both ways before activating it, so the popup runs as
        // part of the postcard game.
        watchAd.postcardGame = postcard;
        watchAd.gameObject.SetActive(true);

        watchAd.ButtonPress();
        RunFrames(15);
        Assert.Equal(before + 50, Coins);

        // Closing this popup hides its GameObject and keeps the object alive, where a standalone
        // popup is destroyed.
        watchAd.Close();
        Assert.True(watchAd != null);
        Assert.False(watchAd.gameObject.activeSelf);
    }

    [Fact]
    public void WithNoVideoReadyTheMessageShowsAndThePopupCloses()
    {
        // The base constructor sets this flag to true for every test. Clearing it makes the press
        // find no video ready.
        Common.Common.rewardVideoReady = false;
        PopupController watchAd = Open(Popups.WatchAdGetCoins);

        watchAd.ButtonPress();

        Assert.True(GlobalMessage.IsActive());
        Assert.True(watchAd == null);
    }

    [Fact]
    public void AFailedVideoGivesNothing()
    {
        int before = Coins;
        Open(Popups.WatchAdGetCoins).ButtonPress();
        // The key is set after the press, in place of the ad's result. The 15 frames that follow
        // pay nothing and leave the key empty again.
        CalneNor.CalneNor.instance.currentGetFreeKey = "GetFreeFailed";

        RunFrames(15);
        Assert.Equal(before, Coins);
        Assert.Equal("", CalneNor.CalneNor.instance.currentGetFreeKey);
    }

    [Fact]
    public void ATestChannelRewardsWithoutAnAd()
    {
        // In the test channel the press leaves currentGetFreeKey empty. Coins arrive without the
        // ad path's delay: 10 after one frame and 50 in all after four.
        Common.Common.CHANNEL_TEST = true;
        int before = Coins;
        Open(Popups.WatchAdGetCoins).ButtonPress();

        Assert.Equal("", CalneNor.CalneNor.instance.currentGetFreeKey);
        RunFrames(1);
        Assert.Equal(before + 10, Coins);
        RunFrames(3);
        Assert.Equal(before + 50, Coins);
    }

    [Fact]
    public void SkippingEggHatchingAddsTwentyMinutesAndCloses()
    {
        // The target is 120.5 minutes ahead and 60 minutes are already skipped, so the speed-up
        // text must start with 01:00:, about 60.5 minutes left.
        scene.egg.timer.targetTime = DateTime.Now.AddMinutes(120.5);
        scene.egg.timer.skipMinutes = 60;
        PopupController popup = Open(Popups.AdSkipEggHatching);
        popup.SetAnimalBaby(scene.egg);
        Assert.StartsWith("01:00:", popup.speedUp.timeText.text);

        popup.ButtonPress();
        // The press only records which free reward is pending. The skip itself, from 60 to 80
        // minutes, is applied on the next frame and also saved.
        Assert.Equal(CalneNor.GetFreeType.SkipHatching, CalneNor.CalneNor.instance.getFreeType);
        RunFrames(1);

        Assert.Equal(80, scene.egg.timer.skipMinutes);
        Assert.Equal(80, SavedData.GetInt("EggSkipMinutes7"));
        Assert.True(popup == null);
    }

    [Fact]
    public void SkippingMatchingEndsTheMachineFifteenMinutesEarlier()
    {
        DateTime end = scene.world.machine.timer.targetTime;
        PopupController popup = Open(Popups.AdToSkipMatching);

        popup.ButtonPress();

        // The machine's end time moves 15 minutes earlier and the popup is destroyed at once, with
        // no frame run.
        Assert.Equal(end.AddMinutes(-15), scene.world.machine.timer.targetTime);
        Assert.True(popup == null);
    }

    /// <summary>
    /// For both popup kinds the press destroys the popup, clears the world's popupActive flag and
    /// shows noDecorateGroup again.
    /// </summary>
    [Theory]
    [InlineData(Popups.AdToSkipMatching)]
    [InlineData(Popups.MatchingMachine)]
    public void PressingTheButtonGivesBackTheWorldsPopupState(Popups type)
    {
        PopupController popup = Open(type);

        popup.ButtonPress();

        Assert.True(popup == null);
        Assert.False(scene.world.popupActive);
        Assert.True(scene.world.noDecorateGroup.activeSelf);
    }

    [Fact]
    public void ThirtyCoinsHidesTheBonusBadges()
    {
        PopupController popup = Open(Popups.WatchAdGetCoins);

        // At 60 coins, children 3 and 4 of the popup are shown. At 30 coins both are hidden.
        popup.SetWatchAdsCoinNum(60);
        Assert.True(popup.transform.GetChild(3).gameObject.activeSelf);
        Assert.True(popup.transform.GetChild(4).gameObject.activeSelf);

        popup.SetWatchAdsCoinNum(30);
        Assert.False(popup.transform.GetChild(3).gameObject.activeSelf);
        Assert.False(popup.transform.GetChild(4).gameObject.activeSelf);
    }

    [Fact]
    public void InitPopupDataFillsTheScoreTexts()
    {
        PopupController popup = Open(Popups.MatchingMachine);

        // Each number in the RewardData becomes the plain decimal text of its label.
        popup.InitPopupData(new RewardData { score = 12, highscore = 40, coinsCollected = 3 });

        Assert.Equal("12", popup.score.text);
        Assert.Equal("40", popup.highscore.text);
        Assert.Equal("3", popup.coinsCollected.text);
    }

    [Theory]
    [InlineData(Popups.Shop)]
    [InlineData(Popups.Store)]
    [InlineData(Popups.Games)]
    [InlineData(Popups.PrivacyPolicy)]
    public void ClosingAScreenHidesItsUiAndKeepsThePopup(Popups type)
    {
        PopupController popup = Open(type);
        // Shop, Store and Games close their screen object in the world or the store, and the
        // privacy policy closes the popup's own GameObject. In each case the popup survives.
        GameObject ui = type == Popups.Shop ? scene.world.uiShop
            : type == Popups.Store ? Store.instance.uiStore
            : type == Popups.Games ? scene.world.uiGamesList
            : popup.gameObject;
        Assert.True(ui.activeSelf);

        popup.Close();

        Assert.False(ui.activeSelf);
        Assert.True(popup != null);
    }

    [Fact]
    public void ClickAnywhereClosesOnAClick()
    {
        PopupController popup = Open(Popups.MatchingMachine);
        popup.clickAnywhere = true;
        // One frame with no click leaves the popup in place, so the close comes from the mouse
        // press on the next frame, not from clickAnywhere alone.
        RunFrames(1);
        Assert.True(popup != null);

        EngineHost.PressMouseButton(0);
        RunFrames(1);
        Assert.True(popup == null);
    }
}
