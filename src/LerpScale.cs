/*
 * A behaviour with no members, so once attached it does nothing.
 */
using UnityEngine;

public class LerpScale : MonoBehaviour
{
}
