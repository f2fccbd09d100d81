/*
 * Chooses an animal-matching combination to suggest and shows it in a popup that scales in and
 * out. An entry is a candidate only while its result animal does not exist, and the first
 * qualifying entry in array order wins. Full hints, which need both input skins active, come
 * first; otherwise an optional hint shows an entry with one existing input, and the popup hides
 * when nothing qualifies. Optional hints hide after activeTime seconds, and a cooldown blocks
 * requests until Update retries.
 */
using UnityEngine;
using CalneNor;

/// <summary>
/// One recipe: type1 and type2 combine into result; the egg sprites replace an input's animal
/// sprite when that animal does not exist yet.
/// </summary>
[System.Serializable]
public class HintData
{
    public Sprite animal1Visual;
    public Sprite animal2Visual;

    public Sprite animal1EggVisual;
    public Sprite animal2EggVisual;

    public Sprite resultVisual;

    public AnimalTypes type1;
    public AnimalTypes type2;
    public AnimalTypes result;
}

public class PopupMatchingHint : PopupBase
{
    public MatchingHintObject hintObject;

    public HintData[] hintData;
    public HintData[] hintDataIAP;
    public HintData[] selectedHintData;


    [HideInInspector]
    const float animalScale = 0.35f;
    /// <summary>
    /// Local scale for egg sprites, larger than the 0.35 used for animal sprites.
    /// </summary>
    const float eggScale = 0.6f;

    /// <summary>
    /// Seconds an optional hint has spent Active; Update hides it once this reaches activeTime, and
    /// Hide or a repeated optional request sets it back to zero.
    /// </summary>
    private float activeTimer;
    private float activeTime = 10.0f;
    public float coolDownTime = 10.0f;
    public float coolDownTimer = 10.0f;

    /// <summary>
    /// Whether the shown content is a full Hint or an OptionalHint; it decides which requests may
    /// replace it and whether the auto-hide timer runs.
    /// </summary>
    public PopupType popupType;

    /// <summary>
    /// selectedHintData is assigned first because TryShowHint iterates it. With the default
    /// BeginHide, base.Start leaves the state neither Active nor BeginShow, so TryShowHint searches
    /// at once.
    /// </summary>
    public override void Start()
    {
        selectedHintData = hintData;

        base.Start();

        popupType = PopupType.Hint;
        TryShowHint();

        World.instance.machine.SetMachineIdleAnim();
    }

    /// <summary>
    /// Enters CoolDown without touching scale, so whatever is on screen stays at its size; both Try
    /// methods return early until Update has counted coolDownTimer up to coolDownTime.
    /// </summary>
    public void BeginCoolDown()
    {
        coolDownTimer = 0;
        state = PopupState.CoolDown;
    }

    /// <summary>
    /// Reports, without showing anything, whether the optional search would find an entry; false
    /// during cooldown or for an empty array.
    /// </summary>
    public bool CanShowOptionalHint()
    {
        if (state == PopupState.CoolDown) return false;

        // check all combos
        bool optionalHintFound = false;

        for (int i = 0; i < selectedHintData.Length; i++)
        {
            HintData d = selectedHintData[i];

            if (World.instance.AnimalExists(d.result) == false)
            {
                bool canUsedAnimal1 = World.instance.AnimalExists(d.type1);
                bool canUsedAnimal2 = World.instance.AnimalExists(d.type2);

                if (canUsedAnimal1 == true && canUsedAnimal2 == false)
                {
                    optionalHintFound = true;
                }

                else if (canUsedAnimal1 == false && canUsedAnimal2 == true)
                {
                    optionalHintFound = true;
                }

                if (optionalHintFound) break;
            }
        }
        return optionalHintFound;
    }

    public void TryShowOptionalHint()
    {
        if (state == PopupState.CoolDown) return;

        // A repeat request for an optional hint already on screen only restarts its auto-hide
        // countdown instead of swapping content.
        if (state == PopupState.Active && popupType == PopupType.OptionalHint)
        {
            activeTimer = 0;
            return;
        }
        else if (state == PopupState.Active || state == PopupState.BeginShow)
        {
            // A showing full hint is never replaced here; an optional hint still in BeginShow
            // falls through and may be swapped.
            if (popupType == PopupType.Hint) return;
        }

        // check all combos
        for (int i = 0; i < selectedHintData.Length; i++)
        {
            HintData d = selectedHintData[i];

            if (World.instance.AnimalExists(d.result) == false)
            {
                bool canUsedAnimal1 = World.instance.AnimalExists(d.type1);
                bool canUsedAnimal2 = World.instance.AnimalExists(d.type2);
                
                // Exactly one input must exist: with type1 present and type2 absent, animal1 is
                // drawn as an animal and animal2 as its egg.
                if (canUsedAnimal1 == true && canUsedAnimal2 == false)
                {
                    SetHintOptionalObjectVisuals(d, canUsedAnimal1, canUsedAnimal2);
                    return;
                }

                else if (canUsedAnimal1 == false && canUsedAnimal2 == true)
                {
                    SetHintOptionalObjectVisuals(d, canUsedAnimal1, canUsedAnimal2);
                    return;
                }
            }
        }

        Hide();
    }

    public void SetHintOptionalObjectVisuals(HintData _data, bool _animal1Exist, bool _animal2Exist)
    {
        popupType = PopupType.OptionalHint;

        hintObject.animal1.sprite = _data.animal1Visual;
        hintObject.animal2.sprite = _data.animal2Visual;

        hintObject.animal1.transform.localScale = new Vector3(animalScale, animalScale, animalScale);
        hintObject.animal2.transform.localScale = new Vector3(animalScale, animalScale, animalScale);

        hintObject.result.sprite = _data.resultVisual;

        if (_animal1Exist == false)
        {
            hintObject.animal1.transform.localScale = new Vector3(eggScale, eggScale, eggScale);
            hintObject.animal1.sprite = _data.animal1EggVisual;
        }

        if (_animal2Exist == false)
        {
            hintObject.animal2.transform.localScale = new Vector3(eggScale, eggScale, eggScale);
            hintObject.animal2.sprite = _data.animal2EggVisual;
        }

        Show();
    }

    /// <summary>
    /// Full-hint test: true when some entry's result does not exist and both input skins are
    /// active. It uses IsSkinActive, whereas the optional search uses AnimalExists.
    /// </summary>
    public bool CanMatch()
    {
        bool canMatch = false;

        for (int i = 0; i < selectedHintData.Length; i++)
        {
            HintData d = selectedHintData[i];

            if (World.instance.AnimalExists(d.result) == false)
            {
                bool canUsedAnimal1 = World.instance.IsSkinActive(d.type1.ToString());
                bool canUsedAnimal2 = World.instance.IsSkinActive(d.type2.ToString());

                if (canUsedAnimal1 == true && canUsedAnimal2 == true)
                {
                    canMatch = true;
                    break;
                }
            }
        }

        return canMatch;
    }

    /// <summary>
    /// Same as CanMatch but one active input skin is enough, so it is true whenever CanMatch is.
    /// </summary>
    public bool CanMatchOptional()
    {
        bool canMatch = false;

        for (int i = 0; i < selectedHintData.Length; i++)
        {
            HintData d = selectedHintData[i];

            if (World.instance.AnimalExists(d.result) == false)
            {
                bool canUsedAnimal1 = World.instance.IsSkinActive(d.type1.ToString());
                bool canUsedAnimal2 = World.instance.IsSkinActive(d.type2.ToString());

                if (canUsedAnimal1 == true || canUsedAnimal2 == true)
                {
                    canMatch = true;
                    break;
                }
            }
        }

        return canMatch;
    }

    public void TryShowHint()
    {
        if (state == PopupState.CoolDown) return;

        // The empty branch lets a full hint replace a visible optional hint when a full match
        // exists; any other hint that is showing or growing blocks the request.
        if (CanMatch() == true && state == PopupState.Active && popupType == PopupType.OptionalHint)
        {

        }
        else if (state == PopupState.Active || state == PopupState.BeginShow)
        {
            return;
        }

        for (int i = 0; i < selectedHintData.Length; i++)
        {
            HintData d = selectedHintData[i];

            if (World.instance.AnimalExists(d.result) == false)
            {
                bool canUsedAnimal1 = World.instance.IsSkinActive(d.type1.ToString());
                bool canUsedAnimal2 = World.instance.IsSkinActive(d.type2.ToString());

                if (canUsedAnimal1 == true && canUsedAnimal2 == true)
                {
                    SetHintObjectVisuals(d);
                    return;
                }
            }
        }

        TryShowOptionalHint();
    }

    public void SetHintObjectVisuals(HintData _data)
    {
        popupType = PopupType.Hint;

        hintObject.animal1.transform.localScale = new Vector3(animalScale, animalScale, animalScale);
        hintObject.animal2.transform.localScale = new Vector3(animalScale, animalScale, animalScale);

        hintObject.animal1.sprite = _data.animal1Visual;
        hintObject.animal2.sprite = _data.animal2Visual;
        hintObject.result.sprite = _data.resultVisual;

        Show();
    }

    public override void Hide()
    {
        activeTimer = 0.0f;
        base.Hide();
    }


    public override void Update()
    {
        switch (state)
        {
            case PopupState.BeginShow:

                scale = Mathf.SmoothDamp(scale, 1.0f, ref velocity, smoothTime);
                transform.localScale = Vector3.one * scale;

                // SmoothDamp only approaches its target, so growth stops at 0.99 and snaps to
                // exactly 1.
                if (scale >= 0.99f)
                {
                    transform.localScale = Vector3.one;
                    state = PopupState.Active;
                    return;
                }

                break;

            case PopupState.Active:

                if (popupType == PopupType.OptionalHint)
                {
                    activeTimer += Time.deltaTime;

                    if (activeTimer >= activeTime)
                    {
                        Hide();
                    }
                }
                break;

            case PopupState.BeginHide:

                scale = Mathf.SmoothDamp(scale, 0.0f, ref velocity, smoothTime);
                transform.localScale = Vector3.one * scale;

                // The object stays active at about 1% scale; unlike PopupBase, this hide never
                // deactivates it.
                if (scale <= 0.01f)
                {
                    state = PopupState.Inactive;
                    return;
                }

                break;

            case PopupState.CoolDown:

                coolDownTimer += Time.deltaTime;

                // State goes to Inactive before the retry so TryShowHint is not stopped by its
                // CoolDown or showing checks.
                if (coolDownTimer >= coolDownTime)
                {
                    state = PopupState.Inactive;
                    TryShowHint();
                }

                break;
        }
    }
}
