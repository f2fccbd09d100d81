/*
 * Builds every object of the game's scene and wires their fields before any of their scripts wake.
 * Load runs Build while loaded is false, so each Create parks its object inactive in loading. Load
 * then activates those objects in creation order, which is when their Awake and OnEnable run.
 * After that, Create gives active objects at once. CreatePopup reads world.machine, so it needs
 * Build to have run.
 */
using System;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scene in code, as the engine loads one: objects are created inactive, their
/// components added and their fields wired as the inspector would, then all are activated. Missing
/// art is a blank Sprite.
/// </summary>
public class GameScene
{
    /// <summary>
    /// Objects Create made during Build; objects made directly with new GameObject are not listed
    /// and start active.
    /// </summary>
    readonly List<GameObject> loading = new List<GameObject>();
    bool loaded;

    public World world;
    public CoinsBar coinsBar;
    public PopupMatchingHint hint;
    public PopupMatchingScheme scheme;
    public Transform player;
    public Parallax parallax;
    public MirrorTargetMovement mirror;
    public AnimalBabyBehaviour egg;

    public static GameScene Load()
    {
        GameScene scene = new GameScene();
        scene.Build();
        // Set before the loop, so a Create called from an Awake or OnEnable there does not add to
        // the list being iterated.
        scene.loaded = true;

        // Activation follows creation order: World wakes first and sets World.instance before
        // CoinsBar, Store and the rest.
        foreach (GameObject gameObject in scene.loading)
        {
            gameObject.SetActive(true);
        }

        return scene;
    }

    /// <summary>
    /// An object holding a T: while the scene loads it waits inactive, afterwards it comes active.
    /// </summary>
    public T Create<T>(string name) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);

        if (!loaded)
        {
            // Made inactive before AddComponent, or the component would wake at once with its
            // fields still null.
            gameObject.SetActive(false);
            loading.Add(gameObject);
        }

        return gameObject.AddComponent<T>();
    }

    /// <summary>
    /// A popup as its prefab holds it, still inactive: activating it opens it. Child 0 holds the
    /// reward label, and children 3 and 4 are the two bonus badges.
    /// </summary>
    public PopupController CreatePopup(Popups type)
    {
        // Not made by Create, so it never joins loading and stays inactive even during Load; the
        // caller opens the popup by activating it.
        GameObject root = new GameObject(type.ToString());
        root.SetActive(false);

        PopupController popup = root.AddComponent<PopupController>();
        popup.popupType = type;
        popup.machine = world.machine;
        popup.score = Create<Text>("Score");
        popup.highscore = Create<Text>("Highscore");
        popup.coinsCollected = Create<Text>("Coins Collected");
        popup.speedUp = Create<SpeedUpTimer>("Speed Up");
        popup.speedUp.timeText = Create<Text>("Time Left");

        // Exactly five children, so indices 0 to 4 exist for GetChild.
        for (int i = 0; i < 5; i++)
        {
            new GameObject("Child " + i).transform.SetParent(root.transform);
        }

        // The label's path is root, child 0, child 0, which is the path Program reads it by.
        Create<Text>("Reward").transform.SetParent(root.transform.GetChild(0));

        return popup;
    }

    void Build()
    {
        world = Create<World>("World");
        world.gameCamera = Create<Camera>("Main Camera");
        world.machine = Create<Machine>("Machine");
        world.machine.skeleton = Create<SkeletonGraphic>("Machine Skeleton");
        world.machine.timer.targetTime = DateTime.Now.AddMinutes(30);
        world.uiShop = new GameObject("Shop");
        world.uiGamesList = new GameObject("Games List");
        world.noDecorateGroup = new GameObject("No Decorate Group");
        world.animals.AddRange(new[] { AnimalTypes.Cat, AnimalTypes.Dog });
        world.activeSkins.AddRange(new[] { "Cat", "Dog" });

        coinsBar = Create<CoinsBar>("Coins Bar");
        coinsBar.coinsText = Create<Text>("Coins");

        Store store = Create<Store>("Store");
        store.uiStore = new GameObject("Store UI");

        SoundController sound = Create<SoundController>("Sound");
        sound.audioSource = Create<AudioSource>("Audio Source");
        // Sounds has one value, so PlaySound(Sounds.ButtonClick) reads clips[0], the only clip.
        sound.clips = new[] { new AudioClip() };

        hint = Create<PopupMatchingHint>("Matching Hint");
        hint.hintObject = Create<MatchingHintObject>("Hint Object");
        hint.hintObject.animal1 = Create<SpriteRenderer>("Animal 1");
        hint.hintObject.animal2 = Create<SpriteRenderer>("Animal 2");
        hint.hintObject.result = Create<SpriteRenderer>("Result");
        hint.hintData = new[] { Combo(AnimalTypes.Cat, AnimalTypes.Dog, AnimalTypes.Fox), Combo(AnimalTypes.Rabbit, AnimalTypes.Cat, AnimalTypes.Bear) };

        scheme = Create<PopupMatchingScheme>("Matching Scheme");
        // Each Row parks four objects, so the two rows add eight to loading.
        scheme.items = new[] { Row(AnimalTypes.Cat, AnimalTypes.Dog, AnimalTypes.Fox), Row(AnimalTypes.Rabbit, AnimalTypes.Cat, AnimalTypes.Bear) };

        player = new GameObject("Player").transform;
        player.position = new Vector3(3f, 0f, 0f);

        parallax = Create<Parallax>("Parallax Layer");
        parallax.target = player;
        parallax.rate = 50f;

        mirror = Create<MirrorTargetMovement>("Mirror");
        mirror.target = player;
        mirror.weight = -0.5f;

        egg = Create<AnimalBabyBehaviour>("Egg");
        egg.animalData.id = 7;
        egg.timer.targetTime = DateTime.Now.AddHours(1);
    }

    /// <summary>
    /// Combo(Cat, Dog, Fox) names its sprites "Cat", "Dog", "Cat Egg", "Dog Egg" and "Fox".
    /// </summary>
    static HintData Combo(AnimalTypes type1, AnimalTypes type2, AnimalTypes result)
    {
        HintData data = new HintData();
        data.type1 = type1;
        data.type2 = type2;
        data.result = result;
        data.animal1Visual = new Sprite { name = type1.ToString() };
        data.animal2Visual = new Sprite { name = type2.ToString() };
        data.animal1EggVisual = new Sprite { name = type1 + " Egg" };
        data.animal2EggVisual = new Sprite { name = type2 + " Egg" };
        data.resultVisual = new Sprite { name = result.ToString() };
        return data;
    }

    /// <summary>
    /// Instance method because it calls Create; Row(Cat, Dog, Fox) makes "Cat + Dog" with graphics
    /// named "Cat", "Dog" and "Fox".
    /// </summary>
    DisplayMatchingSchemeListItem Row(AnimalTypes type1, AnimalTypes type2, AnimalTypes result)
    {
        DisplayMatchingSchemeListItem item = Create<DisplayMatchingSchemeListItem>(type1 + " + " + type2);
        item.type1 = type1;
        item.type2 = type2;
        item.result = result;
        item.spineObject1 = Create<SkeletonGraphic>(type1.ToString());
        item.spineObject2 = Create<SkeletonGraphic>(type2.ToString());
        item.spineResult = Create<SkeletonGraphic>(result.ToString());
        return item;
    }
}
