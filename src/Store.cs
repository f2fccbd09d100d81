/*
 * Sets Store.instance on Awake; StoreClose hides the uiStore object it was given.
 */
using UnityEngine;

public class Store : MonoBehaviour
{
    public static Store instance;

    public GameObject uiStore;

    void Awake()
    {
        instance = this;
    }

    public void StoreClose()
    {
        uiStore.SetActive(false);
    }
}
