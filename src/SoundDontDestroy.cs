/*
 * Keeps this object alive across scene loads from the moment it awakens.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundDontDestroy : MonoBehaviour
{
    public virtual void Awake()
    {
        UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
    }

    public virtual void Main()
    {
    }
}
