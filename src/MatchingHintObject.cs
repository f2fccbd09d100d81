/*
 * Three sprite renderers a matching hint fills: two inputs and a result.
 */
using UnityEngine;

public class MatchingHintObject : DisplayBase
{
    public SpriteRenderer animal1;
    public SpriteRenderer animal2;
    public SpriteRenderer result;
}
