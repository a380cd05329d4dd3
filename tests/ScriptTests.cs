using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps the level in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so clearing here gives every test an empty level;
    /// without it, objects from earlier tests would turn up in Find, tag searches and
    /// OverlapCircleAll.
    /// </summary>
    public ScriptTests()
    {
        GameObject.live.Clear();
        UnityEngine.Object.kept.Clear();
    }

    private static GameObject Make(string tag, float x = 0)
    {
        GameObject o = new GameObject(tag) { tag = tag };
        o.transform.position = new Vector3(x, 0, 0);
        return o;
    }

    /// <summary>
    /// The object on the other side of the collision stays in the level, tagged as given.
    /// </summary>
    private static Collision2D Hit(string tag) => new Collision2D { gameObject = Make(tag) };

    [Fact]
    public void SoundDontDestroyKeepsItsObjectAcrossALevelLoad()
    {
        GameObject music = Make("music");
        music.AddComponent<SoundDontDestroy>().Awake();
        Make("other");
        Application.LoadLevel();
        // other was never kept, so the load removes it and leaves only the music object.
        Assert.Equal(new[] { music }, GameObject.live);
    }

    [Fact]
    public void DisableMusicSwitchesOffLaterMusicThatPlaysOnAwake()
    {
        // Expected result: first stays active, second is switched off because it plays on awake,
        // and silent stays active because its AudioSource has playOnAwake set to false.
        GameObject first = Make("music"), second = Make("music"), silent = Make("music");
        first.AddComponent<AudioSource>();
        second.AddComponent<AudioSource>();
        silent.AddComponent<AudioSource>().playOnAwake = false;
        first.AddComponent<DisableMusic>().Start();
        Assert.Equal(new[] { true, false, true }, new[] { first.activeSelf, second.activeSelf, silent.activeSelf });
    }

    [Fact]
    public void DispebleMusicListsItsSlotsAndTheMusicObject()
    {
        GameObject slot = Make("slot");
        Make("music");
        DispebleMusic script = slot.AddComponent<DispebleMusic>();
        // The null slot is printed as an empty name, which gives the expected line "1for loop =".
        script.itemsStots = new[] { slot, null };
        StringWriter output = new StringWriter();
        // Console output is captured, and carriage returns are stripped before comparing so the
        // expected text holds with either kind of line ending.
        Console.SetOut(output);
        script.Start();
        Assert.Equal(script.itemsStots, script.itemstListArray);
        Assert.Equal("0for loop =slot\n1for loop =\nmusiceArraymusic1\n", output.ToString().Replace("\r", ""));
    }

    [Fact]
    public void ScrollUVOffsetsTheTextureByTime()
    {
        GameObject background = Make("background");
        Renderer renderer = background.AddComponent<Renderer>();
        // At time 4 the expected offset is 2 on both axes.
        Time.time = 4;
        background.AddComponent<ScrollUV>().Update();
        Assert.Equal(new Vector2(2, 2), renderer.material.mainTextureOffset);
    }

    [Fact]
    public void SmoothFollow2DPutsItsObjectOnTheTargetButKeepsZ()
    {
        GameObject camera = Make("camera");
        // The camera starts at z -10 and the target is at (3, 4, 5); after one FixedUpdate the
        // camera has the target's x and y but keeps its own z.
        camera.transform.position = new Vector3(0, 0, -10);
        SmoothFollow2D follow = camera.AddComponent<SmoothFollow2D>();
        follow.target = Make("bike").transform;
        follow.target.position = new Vector3(3, 4, 5);
        follow.Start();
        follow.FixedUpdate();
        Assert.Equal(new Vector3(3, 4, -10), camera.transform.position);
    }

    private static TNTScriptjs Crate()
    {
        GameObject crate = Make("tnt");
        TNTScriptjs tnt = crate.AddComponent<TNTScriptjs>();
        tnt.myCollider = crate.AddComponent<BoxCollider2D>();
        tnt.animat = crate.AddComponent<Animator>();
        return tnt;
    }

    private static Rigidbody2D Body(string tag, float x)
    {
        GameObject body = Make(tag, x);
        body.AddComponent<Collider2D>();
        return body.AddComponent<Rigidbody2D>();
    }

    [Fact]
    public void TireSetsTheCrateOffOnceAndDestroyTNTRemovesIt()
    {
        TNTScriptjs tnt = Crate();
        // The crate is at x 0. near is 50 away, otherCrate is 10 away but tagged tnt, and far is
        // 300 away. Only near should be pushed: force (675000, 886500), that is 900000 × 0.75 and
        // 900000 × 0.985, with torque 100.
        Rigidbody2D near = Body("bikebody", 50), otherCrate = Body("tnt", 10), far = Body("bikebody", 300);
        // A bikebody hit on the crate itself does not set it off; only a tire does.
        tnt.OnCollisionEnter2D(Hit("bikebody"));
        Assert.False(tnt.animat.GetBool("exploded"));
        tnt.OnCollisionEnter2D(Hit("tire"));
        // The second tire hit must add nothing: torque stays at 100 rather than 200.
        tnt.OnCollisionEnter2D(Hit("tire"));
        Assert.Equal(new Vector2(900000 * 0.75f, 900000 * (1 - 3 / 200f)), near.force);
        Assert.Equal(100, near.torque);
        Assert.Equal(default, otherCrate.force);
        Assert.Equal(default, far.force);
        Assert.True(tnt.myCollider.isTrigger);
        Assert.True(tnt.animat.GetBool("exploded"));
        tnt.destroyTNT();
        Assert.DoesNotContain(tnt.gameObject, GameObject.live);
    }

    [Fact]
    public void TNTTriggerSetsItsCrateOffOnceForTheBikeBody()
    {
        TNTScriptjs tnt = Crate();
        Rigidbody2D near = Body("bikebody", 50);
        TNTTrigger trigger = Make("trigger").AddComponent<TNTTrigger>();
        trigger.tntscript = tnt;
        // A tire entering the trigger and a ground collision both leave the crate unexploded.
        trigger.OnTriggerEnter2D(Make("tire").AddComponent<Collider2D>());
        trigger.OnCollisionEnter2D(Hit("ground"));
        Assert.False(tnt.animat.GetBool("exploded"));
        trigger.OnTriggerEnter2D(Make("bikebody").AddComponent<Collider2D>());
        // The bike body both enters and hits the trigger, yet torque ends at 100, so the crate
        // goes off only once.
        trigger.OnCollisionEnter2D(Hit("bikebody"));
        Assert.Equal(100, near.torque);
        Assert.True(tnt.animat.GetBool("exploded"));
        // A crate that a tire set off does not go off again when the bike body reaches its trigger.
        trigger = Make("trigger").AddComponent<TNTTrigger>();
        // The new crate is also at x 0, so near is pushed again; the tire hit raises torque from
        // 100 to 200, and the trigger entry after it adds nothing.
        trigger.tntscript = tnt = Crate();
        tnt.OnCollisionEnter2D(Hit("tire"));
        trigger.OnTriggerEnter2D(near.GetComponent<Collider2D>());
        Assert.Equal(200, near.torque);
    }
}
