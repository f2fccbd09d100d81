using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game world, reached through World.instance. Which animals it holds and which skins are
/// active is set by the scene; the parts of the game that change them are not in this code.
/// </summary>
public class World : MonoBehaviour
{
    public static World instance;
    public static CoinsBar coinsBar;

    public Machine machine;
    public Camera gameCamera;
    public GameObject uiShop;
    public GameObject uiGamesList;
    public GameObject noDecorateGroup;

    public PopupController watchAdGetCoinsPopup;
    public PopupController watchAdToSpeedupPopup;

    public bool popupActive;

    public List<AnimalTypes> animals = new List<AnimalTypes>();
    public List<string> activeSkins = new List<string>();

    void Awake()
    {
        instance = this;
    }

    public bool AnimalExists(AnimalTypes type)
    {
        return animals.Contains(type);
    }

    public bool IsSkinActive(string skin)
    {
        return activeSkins.Contains(skin);
    }

    public void DeactivateNoDecorateGroup()
    {
        noDecorateGroup.SetActive(false);
    }

    public void ActivateNoDecorateGroup()
    {
        noDecorateGroup.SetActive(true);
    }

    public void ShopClose()
    {
        uiShop.SetActive(false);
    }

    public void GamesClose()
    {
        uiGamesList.SetActive(false);
    }

    public void AddCoinsWithDelay(float delay, int coins, Vector3 from)
    {
        coinsBar.AddCoinsWithDelay(delay, coins, from);
    }
}
