/*
 * Serializable shop entry for one hat: sprite, price text, buy button, coin price, ad-lock flag.
 */
using UnityEngine;
using UnityEngine.UI;
using CalneNor;
using TMPro;
using System;
using Common;

[System.Serializable]
public class Hats
{
    public HatType type;
    public Sprite sprite;
    public Text price;
    public Button buyButton;
    public LerpScale lerpScale;
    public int priceCoins;
    public bool adLocked;
}
