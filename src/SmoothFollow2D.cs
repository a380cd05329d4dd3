/*
 * Each physics step moves this object to the target's x and y while keeping its own z.
 */
using System;
using UnityEngine;

[Serializable]
public class SmoothFollow2D : MonoBehaviour
{
    public Transform target;

    public float smoothTime;

    private Transform thisTransform;

    private Vector2 velocity;

    public SmoothFollow2D()
    {
        smoothTime = 0.3f;
    }

    public virtual void Start()
    {
        // FixedUpdate uses this cached transform, so it depends on Start having run first.
        thisTransform = transform;
    }

    public virtual void FixedUpdate()
    {
        Vector3 position = thisTransform.position;
        position.x = target.position.x;
        thisTransform.position = position;
        // Position is read again after the x write so the y write keeps the new x.
        position = thisTransform.position;
        position.y = target.position.y;
        thisTransform.position = position;
    }

    public virtual void Main()
    {
    }
}
