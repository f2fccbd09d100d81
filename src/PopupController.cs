using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CalneNor;
using Spine.Unity;
using CandyCoded.HapticFeedback;
using Spine;
using Common;
using DG.Tweening;
using System;
#if !UNITY_WEBGL
using UnityEngine.Purchasing.Security;
#endif
[System.Serializable]

public class RewardData
{
    public int score;  
    public int highscore; 
    public int coinsCollected;  
    public AnimalTypes skinName; 
}

public class PopupController : MonoBehaviour
{
    public PostcardController postcardGame;
    public SpeedUpTimer speedUp;
    public Text score;
    public Text highscore;
    public Text coinsCollected;
    public SkeletonGraphic skeleton;

    private float scale;
    private float velocity;
    public float smoothTime = 0.2f;

    public AnimalBabyBehaviour abb;

    public Machine machine;
    public int watchAdCoinReward = 50;
    public int bonusCoinsReward = 10;
    public Text priceText;

    public bool animateIn = true;
    public bool clickAnywhere;

    public Popups popupType;

    public float endScale = 1f;
    private AnimalTypes skin;

    private AdState adState = AdState.None;

    private bool multiPopUp = false;

    void OnEnable()
    {
        adState = AdState.None;

        if (animateIn == true)
        {
            transform.localScale = Vector3.one * scale;
        }

        if (World.instance != null)
        {
            World.instance.DeactivateNoDecorateGroup();

            if (popupType != Popups.Shop)
            {
                World.instance.ShopClose();
            }

            if (popupType != Popups.Store)
            {
                Store.instance.StoreClose();
            }

            if (popupType != Popups.Games)
            {
                World.instance.uiGamesList.SetActive(false);
            }

            if (popupType != Popups.WatchAdGetCoins)
            {
                if (World.instance.watchAdGetCoinsPopup != null)
                {
                    World.instance.watchAdGetCoinsPopup.Close();
                }
            }

            if (popupType != Popups.AdSkipEggHatching)
            {
                if (World.instance.watchAdToSpeedupPopup != null)
                {
                    World.instance.watchAdToSpeedupPopup.Close();
                }
            }

            World.instance.popupActive = true;
        }

        switch (popupType)
        {
            case Popups.BonusCoins:
                transform.GetChild(0).GetChild(0).GetComponent<Text>().text = bonusCoinsReward.ToString();
                break;

            case Popups.WatchAdGetCoins:

                transform.GetChild(3).gameObject.SetActive(false); //bonus1
                transform.GetChild(4).gameObject.SetActive(false); //bonus2

                break;

            case Popups.MatchingMachine:
                break;

            case Popups.AdToSkipMatching:
                break;

            case Popups.AdSkipEggHatching:
                break;
        }

        if (animateIn == true)
        {
            ResetScale();
        }

        if(DeerCSUtils.IsEType)
        {
            Common.BannerLogic.ShowBanner(Common.Common.AdsPosition.Bottom);
        }

        if (GlobalMessage.IsActive())
        {
            Common.GlobalMessage.Hide();
        }
    }

    public virtual void InitPopupData(RewardData _data)
    {
        if (score != null)
        {
            score.text = _data.score.ToString();
        }

        if (highscore != null)
        {
            highscore.text = _data.highscore.ToString();
        }

        if (coinsCollected != null)
        {
            coinsCollected.text = _data.coinsCollected.ToString();
        }
    }

    public void ShowAd(string _adLocation)
    {
        if (_adLocation == "purchase_time_limit")
        {
            CalneNor.CalneNor.instance.getFreeType = CalneNor.GetFreeType.SkipHatching;
        }
        else
        {
            CalneNor.CalneNor.instance.getFreeType = CalneNor.GetFreeType.GetCoin;
        }

        if (Common.Common.IsGetFreeRewardVideoReady())
        {
            WJUtils.PlayGetFreeRewardVideo(_adLocation);
            adState = AdState.Show;
        }
        else
        {
            GlobalMessage.Show();

            Close();
        }
    }

    IEnumerator DelayedCoinReward()
    {
        yield return new WaitForSeconds(0.5f);
        RewardCoins();
    }

    public void RewardCoins()
    {
        if (postcardGame != null)
        {
            postcardGame.AddCoinsWithDelay(0.07f, watchAdCoinReward / 5, transform.position);
            postcardGame.AddCoinsWithDelay(0.14f, watchAdCoinReward / 5, transform.position);
            postcardGame.AddCoinsWithDelay(0.21f, watchAdCoinReward / 5, transform.position);
            postcardGame.AddCoinsWithDelay(0.28f, watchAdCoinReward / 5, transform.position);
            postcardGame.AddCoinsWithDelay(0.35f, watchAdCoinReward / 5, transform.position);
        }
        else
        {
            World.instance.AddCoinsWithDelay(0.07f, watchAdCoinReward / 5, World.instance.gameCamera.ScreenToWorldPoint(transform.position));
            World.instance.AddCoinsWithDelay(0.14f, watchAdCoinReward / 5, World.instance.gameCamera.ScreenToWorldPoint(transform.position));
            World.instance.AddCoinsWithDelay(0.21f, watchAdCoinReward / 5, World.instance.gameCamera.ScreenToWorldPoint(transform.position));
            World.instance.AddCoinsWithDelay(0.28f, watchAdCoinReward / 5, World.instance.gameCamera.ScreenToWorldPoint(transform.position));
            World.instance.AddCoinsWithDelay(0.35f, watchAdCoinReward / 5, World.instance.gameCamera.ScreenToWorldPoint(transform.position));
        }
        if(!DeerCSUtils.IsDType && DeerCSUtils.IsOpenABTest)
        {
            Close();
        }
    }

    public void ResetScale()
    {
        scale = 0.0f;
        transform.localScale = Vector3.one * scale;
    }

    public void SetWatchAdsCoinNum(int coinNumber)
    {
        watchAdCoinReward = coinNumber;
        if (coinNumber == 30)
        {
            transform.GetChild(3).gameObject.SetActive(false); //bonus1
            transform.GetChild(4).gameObject.SetActive(false); //bonus2
        }
        else
        {
            transform.GetChild(3).gameObject.SetActive(true); //bonus1
            transform.GetChild(4).gameObject.SetActive(true); //bonus2
        }
    }

    void Update()
    {
        if (animateIn == true)
        {
            scale = Mathf.SmoothDamp(scale, endScale, ref velocity, smoothTime);
            transform.localScale = Vector3.one * scale;
        }

        if(clickAnywhere == true)
        {
            if (Input.GetMouseButtonDown(0))
            {
                Close();
            }
        }

        switch (popupType)
        {
            case Popups.AdSkipEggHatching:
                if (adState == AdState.Show)
                {
                    if (CalneNor.CalneNor.instance.currentGetFreeKey == "purchase_time_limit")
                    {
                        CalneNor.CalneNor.instance.currentGetFreeKey = "";
                        adState = AdState.Complete;
                        SkipEggHatchTimer(20);
                    }
                    else if (CalneNor.CalneNor.instance.currentGetFreeKey == "GetFreeFailed")
                    {
                        adState = AdState.Complete;
                        CalneNor.CalneNor.instance.currentGetFreeKey = "";
                    }
                }
                break;
            case Popups.WatchAdGetCoins:
                if (adState == AdState.Show)
                {
                    if (CalneNor.CalneNor.instance.currentGetFreeKey == "movie_theater")
                    {
                        CalneNor.CalneNor.instance.currentGetFreeKey = "";
                        adState = AdState.Complete;
                        StartCoroutine(DelayedCoinReward());
                    }
                    else if (CalneNor.CalneNor.instance.currentGetFreeKey == "GetFreeFailed")
                    {
                        adState = AdState.Complete;
                        CalneNor.CalneNor.instance.currentGetFreeKey = "";
                    }
                }
                break;
        }
    }

    void SkipEggHatchTimer(int _min = 20)
    {
        if (abb != null)
        {
            abb.timer.skipMinutes += _min;

            SavedData.SetInt("EggSkipMinutes" + abb.animalData.id, abb.timer.skipMinutes);
        }

        Close();
    }

    public void ButtonPress()
    {
        SoundController.instance.PlaySound(Sounds.ButtonClick);

        switch (popupType)
        {
            case Popups.AdSkipEggHatching:
                if (Common.Common.CHANNEL_TEST)
                {
                    SkipEggHatchTimer(20); 
                }
                else
                {
                    ShowAd("purchase_time_limit");
                }
                break;

            case Popups.AdToSkipMatching:
                if (machine != null)
                {
                    machine.timer.targetTime = machine.timer.targetTime.AddMinutes(-15);
                }
                Close();
                Destroy(gameObject);
                break;

                case Popups.BonusCoins:
                Close();
                Destroy(gameObject);
                break;

            case Popups.WatchAdGetCoins:
                if (Common.Common.CHANNEL_TEST)
                {
                    RewardCoins();
                }
                else
                {
                    ShowAd("movie_theater");
                }
                break;

            case Popups.PrivacyPolicy:
                Close();
                break;

            default:
                Close();
                Destroy(gameObject);
                break;
        }
    }

    public void SetAnimalBaby(AnimalBabyBehaviour _egg)
    {
        abb = _egg;
        speedUp.Init(abb.timer);
    }

    public void Close()
    {
        if (DeerCSUtils.IsEType && World.instance == null || DeerCSUtils.IsAType || DeerCSUtils.IsBType || DeerCSUtils.IsCType || DeerCSUtils.IsDType)
        {
            Common.BannerLogic.ShowBanner(Common.Common.AdsPosition.Top, false);
        }

        if (DeerCSUtils.IsEType && DeerCSUtils.IsOpenABTest)
        {
            WJUtils.HideAds();
        }

        SoundController.instance.PlaySound(Sounds.ButtonClick);

        if (World.instance != null && multiPopUp == false)
        {
            World.instance.ActivateNoDecorateGroup();
            World.instance.popupActive = false;
        }

        if (World.instance != null)
        {
            World.instance.ActivateNoDecorateGroup();
        }

        switch (popupType)
        {
            case Popups.BonusCoins:

                if (World.instance != null)
                {
                    World.coinsBar.AddCoins(bonusCoinsReward, World.instance.gameCamera.ScreenToWorldPoint(transform.position));

                    if (SavedData.GetInt("FirstBonusCoins") == 0)
                    {
                        SavedData.SetInt("FirstBonusCoins", 1);
                    }
                }
                break;

            case Popups.WatchAdGetCoins:

                if (postcardGame != null)
                {
                    postcardGame.CloseWatchAddPopUp();
                    return;
                }
                break;

            case Popups.Shop:
                World.instance.ShopClose();
                break;

            case Popups.Store:
                Store.instance.StoreClose();
                break;

            case Popups.Games:
                World.instance.GamesClose();
                break;

            case Popups.PrivacyPolicy:
                gameObject.SetActive(false);
                break;

            case Popups.MatchingMachine:
                break;

            case Popups.AdToSkipMatching:
                break;

            case Popups.AdSkipEggHatching:
                break;
        }

        if (popupType != Popups.Shop && popupType != Popups.Games && popupType != Popups.PrivacyPolicy && postcardGame == null && popupType != Popups.Store)
        {
            Destroy(gameObject);
        }
    }
}
