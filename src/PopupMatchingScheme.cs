/*
 * Init refreshes each scheme list item, re-skinning and dimming them per World's active skins.
 */
using UnityEngine;

public class PopupMatchingScheme : PopupBase
{
    public DisplayMatchingSchemeListItem[] items;

    public override void Init()
    {
        for (int i = 0; i < items.Length; i++)
        {
            items[i].Init();
        }
    }
}
