/*
 * Serializable record holding one integer id for an animal.
 */
using System;

[Serializable]
public class AnimalData
{
    public int id;
}
