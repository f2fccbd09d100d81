using UnityEngine;

/// <summary>
/// The postcard mini-game, which can own a WatchAdGetCoins popup.
/// </summary>
public class PostcardController : MonoBehaviour
{
    public PopupController watchAdPopup;

    public void AddCoinsWithDelay(float delay, int coins, Vector3 from)
    {
        World.coinsBar.AddCoinsWithDelay(delay, coins, from);
    }

    public void CloseWatchAddPopUp()
    {
        watchAdPopup.gameObject.SetActive(false);
    }
}
