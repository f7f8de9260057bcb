/*
 * Tests the scenery scripts by adding them to bare root objects and stepping Engine.Frame with
 * chosen frame lengths. Each test then reads what the scripts drive: light colour and cookie,
 * particle and sound plays counted in the captured log, facing direction, joints and velocity. The
 * frame lengths are picked so that each timer crosses its threshold in a known frame.
 */
using System;
using UnityEngine;
using Xunit;

public class EffectTests : GameTest
{
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    [Fact]
    public void LightsFlickerAndCycleCookies()
    {
        var candle = Add<Light>("Candle");
        candle.gameObject.AddComponent<CandleLight>();
        // Time.time reads 0.02, 0.04, 0.06 and 0.08 after the four frames. The colour must
        // therefore hold from 0.02 to 0.06 and change by 0.08.
        Engine.Frame(0.02f);
        var first = candle.color;
        Engine.Frame(0.02f);
        Engine.Frame(0.02f);
        Assert.Equal(first, candle.color);
        Engine.Frame(0.02f);
        Assert.NotEqual(first, candle.color);
        for (int i = 0; i < 100; i++)
        {
            Engine.Frame(0.05f);
            Assert.Equal(1, candle.color.r);
            // Green must stay between 0.7 and 1; the extra 0.001 on each side allows for float
            // rounding.
            Assert.InRange(candle.color.g, 0.699f, 1.001f);
            Assert.Equal(0.35f, candle.color.b);
        }

        var lamp = Add<Light>("Lamp");
        var cycle = lamp.gameObject.AddComponent<CycleCookiesTimer>();
        cycle.cookies = new[] { new Cubemap(), new Cubemap(), new Cubemap() };
        cycle.interval = 1;
        // Game time is already 5.08 s here (4 × 0.02 + 100 × 0.05). The cookies therefore follow
        // time counted from the lamp's own first frame: cookie 0 at 0.5 s, cookie 1 at 1 s, cookie
        // 2 at 2 s, and back to cookie 0 at 3 s.
        Engine.Frame(0.5f);
        Assert.Same(cycle.cookies[0], lamp.cookie);
        Engine.Frame(0.5f);
        Assert.Same(cycle.cookies[1], lamp.cookie);
        Engine.Frame(1);
        Assert.Same(cycle.cookies[2], lamp.cookie);
        Engine.Frame(1);
        Assert.Same(cycle.cookies[0], lamp.cookie);
    }

    [Fact]
    public void TriggersPlayParticlesAndSounds()
    {
        var fountain = Add<ParticleSystem>("Fountain");
        fountain.gameObject.AddComponent<AudioSource>();
        var timer = fountain.gameObject.AddComponent<TriggerParticlesTimer>();
        timer.delay = 1;
        timer.interval = 2;
        var sparks = Add<ParticleSystem>("Sparks");
        sparks.gameObject.AddComponent<TriggerParticlesTimer>().interval = 2;
        // The fountain plays at 1 s and again at 3 s, so after its delay it repeats every
        // interval, and its AudioSource plays each time. Sparks has no delay set and plays in the
        // first frame, even without an AudioSource.
        Engine.Frame(0.5f);
        Assert.Equal(0, Count("Particles: Fountain play"));
        Assert.True(sparks.isPlaying);
        Engine.Frame(0.5f);
        Assert.Equal(1, Count("Particles: Fountain play"));
        Assert.Equal(1, Count("Sound: Fountain plays"));
        Engine.Frame(1.5f);
        Assert.Equal(1, Count("Particles: Fountain play"));
        Engine.Frame(0.5f);
        Assert.Equal(2, Count("Particles: Fountain play"));
        Assert.Equal(2, Count("Sound: Fountain plays"));

        var splash = Add<ParticleSystem>("Splash");
        splash.gameObject.AddComponent<TriggerParticlesTouch>();
        var bell = Add<AudioSource>("Bell");
        bell.gameObject.AddComponent<TriggerSoundTouch>();
        // SendMessage reaches OnMouseDown even when the method is private.
        splash.gameObject.SendMessage("OnMouseDown");
        bell.gameObject.SendMessage("OnMouseDown");
        Assert.True(splash.isPlaying);
        Assert.True(bell.isPlaying);
    }

    [Fact]
    public void RotatorsTurnByDegreesPerSecond()
    {
        var turntable = Add<Rotate>("Turntable");
        turntable.speed = 90;
        var wheel = Add<WheelRotate>("Wheel");
        // One second in all. The turntable turns 90 degrees about Y, so its forward moves from +Z
        // to +X. The wheel's forward tilts π/9 (20 degrees) about X, to y = −sin 20°, z = cos 20°.
        Engine.Frame(0.5f);
        Engine.Frame(0.5f);
        Assert.Equal(1, turntable.transform.forward.x, 4);
        Assert.Equal(0, turntable.transform.forward.z, 4);
        Assert.Equal(-Math.Sin(Math.PI / 9), wheel.transform.forward.y, 4);
        Assert.Equal(Math.Cos(Math.PI / 9), wheel.transform.forward.z, 4);
    }

    [Fact]
    public void RopeHingesItsLinksAndBottleLaunchesForward()
    {
        var rope = new GameObject("Rope");
        var links = new Rigidbody[3];
        for (int i = 0; i < links.Length; i++)
        {
            links[i] = Add<Rigidbody>("Link" + i);
            links[i].transform.parent = rope.transform;
        }
        rope.AddComponent<Rope>();
        var bottle = Add<Rigidbody>("Bottle");
        // The 90-degree turn points the bottle's forward along +X. A launch along forward at speed
        // 9 gives velocity x 9 and z 0.
        bottle.transform.Rotate(0, 90, 0);
        bottle.gameObject.AddComponent<BottleInstantiate>();
        Engine.Frame(0.1f);

        var anchor = rope.GetComponent<Rigidbody>();
        Assert.True(anchor.isKinematic);
        Assert.Same(anchor, links[0].GetComponent<HingeJoint>().connectedBody);
        Assert.Same(links[0], links[1].GetComponent<HingeJoint>().connectedBody);
        Assert.Same(links[1], links[2].GetComponent<HingeJoint>().connectedBody);
        Assert.All(links, link => Assert.True(link.GetComponent<HingeJoint>().useSpring));
        Assert.Equal(9, bottle.velocity.x, 4);
        Assert.Equal(0, bottle.velocity.z, 4);
    }
}
