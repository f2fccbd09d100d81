using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's coins, which are kept in SavedData. The scene does not wire a static field,
/// so the bar hands itself to World.coinsBar in Awake.
/// </summary>
public class CoinsBar : MonoBehaviour
{
    public Text coinsText;

    void Awake()
    {
        World.coinsBar = this;
    }

    /// <summary>
    /// from is where the coins fly from on screen.
    /// </summary>
    public void AddCoins(int coins, Vector3 from)
    {
        int total = SavedData.GetInt("Coins") + coins;
        SavedData.SetInt("Coins", total);
        coinsText.text = total.ToString();
    }

    /// <summary>
    /// The delayed reward of both World and PostcardController.
    /// </summary>
    public void AddCoinsWithDelay(float delay, int coins, Vector3 from)
    {
        StartCoroutine(DelayedAddCoins(delay, coins, from));
    }

    IEnumerator DelayedAddCoins(float delay, int coins, Vector3 from)
    {
        yield return new WaitForSeconds(delay);
        AddCoins(coins, from);
    }
}
