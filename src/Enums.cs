/// <summary>
/// Animal kinds; each name is also the Spine skin name of that animal.
/// </summary>
public enum AnimalTypes
{
    Cat,
    Dog,
    Rabbit,
    Fox,
    Bear
}

public enum HatType
{
}

public enum PopupState
{
    BeginHide,
    BeginShow,
    Active,
    Inactive,
    CoolDown
}

public enum PopupType
{
    Hint,
    OptionalHint
}

public enum Popups
{
    Shop,
    Store,
    Games,
    WatchAdGetCoins,
    AdSkipEggHatching,
    BonusCoins,
    MatchingMachine,
    AdToSkipMatching,
    PrivacyPolicy
}

public enum AdState
{
    None,
    Show,
    Complete
}

public enum Sounds
{
    ButtonClick
}
