using UnityEngine;

/// <summary>
/// An egg hatching into an animal when its timer ends.
/// </summary>
public class AnimalBabyBehaviour : MonoBehaviour
{
    public Timer timer = new Timer();
    public AnimalData animalData = new AnimalData();
}
