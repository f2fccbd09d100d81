/*
 * Moves this object each frame by the target's movement since its last recorded position, scaled
 * by weight, so a negative weight moves it the opposite way; it also runs in the editor.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class MirrorTargetMovement : MonoBehaviour
{
    [Range(-1f, 1f)]
    public float weight;
    public Transform target;

    private Vector3 m_lastTargetPosition;

    void OnValidate()
    {
        if (target)
        {
            m_lastTargetPosition = target.position;
        }
    }

    void Start()
    {
        // A built player never calls OnValidate, so the target's first position is taken here.
        OnValidate();
    }

    void LateUpdate()
    {
        if (target)
        {
            var delta = target.position - m_lastTargetPosition;
            if (delta.magnitude > 0)
            {
                // With weight -0.5, a target step of (2,0,0) moves this object by (-1,0,0).
                transform.position += delta * weight;
                m_lastTargetPosition = target.position;
                Debug.Log(target.position);
                Debug.Log(delta);
            }
        }
    }
}
