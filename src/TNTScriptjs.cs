/*
 * Explodes once when hit by a tire-tagged object or when doAction is called. Exploding sets a flag
 * so later calls do nothing, turns the collider into a trigger, pushes nearby rigidbodies outward
 * and upward, and sets the animator's exploded flag.
 */
using System;
using UnityEngine;

[Serializable]
public class TNTScriptjs : MonoBehaviour
{
    public  float radius;

    public  float power;

	public BoxCollider2D myCollider;

	public Animator animat;

	private bool exploded;

    public TNTScriptjs()
    {
        radius = 200f;
        power = 900000f;
    }

    public virtual void Start()
    {

	}

	public virtual void Update()
    {
	}

	public virtual void OnCollisionEnter2D( Collision2D coll ){
		if(coll.gameObject.tag == "tire" && !exploded){
			doAction();
		}
	}

	public virtual void explode()
    {
        Vector2 explosionPos = new Vector2(this.transform.position.x, this.transform.position.y);
        Collider2D[] colliders = Physics2D.OverlapCircleAll(explosionPos, radius);
        for (int i = 0; i < colliders.Length; ++i)
        {
            // Other TNT objects are left out, so the blast does not push them.
            if (colliders[i].tag != "tnt")
            {
                Debug.Log("box hit");
                if (colliders[i].GetComponent<Rigidbody2D>() != null)
                {
                    Vector3 diff = colliders[i].transform.position - (Vector3)explosionPos;
                    // Falloff is linear: a body 50 units away with radius 200 gets 1 - 0.25 = 0.75
                    // of power.
                    float calForce = 1 - (diff.magnitude / radius);
                    Vector3 force = (diff.normalized * power) * calForce;
                    colliders[i].GetComponent<Rigidbody2D>().AddForce(force);

                    // The upward push uses a fixed distance of 3, so every body gets 1 - 3/200 =
                    // 0.985 of power wherever it is.
                    calForce = 1 - (3 / radius);
                    Vector2 force2 = Vector2.up * power * calForce;
                    colliders[i].GetComponent<Rigidbody2D>().AddForce(force2);
                    colliders[i].GetComponent<Rigidbody2D>().AddTorque(100);
                }
            }
        }
    }

	public virtual void destroyTNT()
    {
        Destroy(gameObject);
    }

	public virtual void doAction(){
		// The flag guards against a second explosion from either this collision handler or an
		// outside caller.
		if(exploded){
			return;
		}
		exploded = true;
		// As a trigger, the collider no longer blocks bodies after the blast.
		myCollider.isTrigger = true;
		explode();
		animat.SetBool("exploded", true);
	}

    public virtual void Main()
    {
    }
}
