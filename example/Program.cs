// The start: does the engine's part for one small level, calling the scripts' event methods in
// the engine's order, and prints what happens.
using System;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// The tag is used as both the name and the tag, so GameObject.Find and FindGameObjectsWithTag
    /// both reach the object; it is placed at (x, 0, 0).
    /// </summary>
    private static GameObject Make(string tag, float x = 0)
    {
        GameObject o = new GameObject(tag) { tag = tag };
        o.transform.position = new Vector3(x, 0, 0);
        return o;
    }

    /// <summary>
    /// Each call makes a new music object whose AudioSource plays on awake by default.
    /// </summary>
    private static SoundDontDestroy Music()
    {
        GameObject music = Make("music");
        music.AddComponent<AudioSource>();
        return music.AddComponent<SoundDontDestroy>();
    }

    public static void Main()
    {
        // Only this music object gets Awake before the load. LoadLevel then drops every live
        // object that is not in Object.kept.
        Music().Awake();
        Console.WriteLine("Level load");
        Application.LoadLevel();
        // This second music object is made after the load, as a level's own copy would be.
        SoundDontDestroy music = Music();
        GameObject manager = Make("manager");
        DisableMusic disable = manager.AddComponent<DisableMusic>();
        DispebleMusic dispeble = manager.AddComponent<DispebleMusic>();
        // The slots get every object live at this point in creation order, including the music
        // objects and the manager.
        dispeble.itemsStots = GameObject.live.ToArray();
        GameObject background = Make("background");
        // The material is kept so the loop can print the offset that ScrollUV writes to it.
        Material material = background.AddComponent<Renderer>().material;
        ScrollUV scroll = background.AddComponent<ScrollUV>();
        GameObject tire = Make("tire"), body = Make("bikebody");
        body.AddComponent<Collider2D>();
        Rigidbody2D rigidbody = body.AddComponent<Rigidbody2D>();
        SmoothFollow2D follow = Make("camera").AddComponent<SmoothFollow2D>();
        follow.target = body.transform;
        GameObject crate = Make("tnt", 100);
        TNTScriptjs tnt = crate.AddComponent<TNTScriptjs>();
        tnt.myCollider = crate.AddComponent<BoxCollider2D>();
        tnt.animat = crate.AddComponent<Animator>();
        TNTTrigger trigger = Make("trigger", 100).AddComponent<TNTTrigger>();
        trigger.tntscript = tnt;

        // Awake runs before any Start, and all Starts run before the first frame.
        music.Awake();
        disable.Start();
        dispeble.Start();
        follow.Start();
        tnt.Start();
        trigger.Start();
        Console.WriteLine($"music active: {disable.musicItems[0].activeSelf}, {disable.musicItems[1].activeSelf}");
        for (int frame = 1; frame <= 3; frame++)
        {
            Time.time = frame * 0.5f;
            // Tire and body move together, 30 per frame, so after frame 3 they are at x 90, 10
            // short of the crate and trigger at x 100.
            tire.transform.position.x = body.transform.position.x = frame * 30;
            follow.FixedUpdate();
            scroll.Update();
            tnt.Update();
            trigger.Update();
            dispeble.Update();
            Console.WriteLine($"time {Time.time}: camera x {follow.transform.position.x}, texture offset x {material.mainTextureOffset.x}");
        }
        // The tire hit comes first, so the body entering the trigger afterwards finds the crate
        // already set off.
        tnt.OnCollisionEnter2D(new Collision2D { gameObject = tire });
        trigger.OnTriggerEnter2D(body.GetComponent<Collider2D>());
        Console.WriteLine($"bike force {rigidbody.force.x}, {rigidbody.force.y}, torque {rigidbody.torque}; crate trigger {tnt.myCollider.isTrigger}, exploded {tnt.animat.GetBool("exploded")}");
        tnt.destroyTNT();
        Console.WriteLine($"crate gone: {!GameObject.live.Contains(crate)}");
    }
}
