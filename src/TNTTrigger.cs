/*
 * Forwards the first bikebody-tagged contact, by trigger or collision, to the linked TNT script's
 * doAction.
 */
using System;
using UnityEngine;

[Serializable]
public class TNTTrigger : MonoBehaviour
{
    public  TNTScriptjs tntscript;

    private bool triggered;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "bikebody" && !triggered)
        {
            // The shared flag is set before the call, so the two handlers together fire doAction
            // at most once.
            triggered = true;
            tntscript.doAction();
        }
    }

    public virtual void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "bikebody" && !triggered)
        {
            triggered = true;
            tntscript.doAction();
        }
    }

    public virtual void Main()
    {
    }
}
