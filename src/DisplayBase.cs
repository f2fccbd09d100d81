/*
 * Empty MonoBehaviour base shared by the scheme list item and hint object.
 */
using UnityEngine;

public class DisplayBase :  MonoBehaviour
{

}
