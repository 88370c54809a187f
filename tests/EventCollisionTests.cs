/*
 * Tests EventCollision with xUnit on the example scene, with the head given a known colour. xUnit
 * builds a new instance per test, and the constructor empties the static scene and pending Invoke
 * list first, so objects and queued calls from one test never reach the next.
 */
using Anima2D;
using UnityEngine;
using Xunit;

public class EventCollisionTests
{
    EventCollision events;
    SpriteMeshInstance head, body;
    Collider2D enemy;
    Color color = new Color(0.5f, 0.25f, 0f, 1f);

    // Empties the scene and what is pending, then builds the example's scene.
    public EventCollisionTests()
    {
        GameObject.scene.Clear();
        Time.pending.Clear();
        (events, body, enemy) = Program.Scene();
        head = events.GetComponent<SpriteMeshInstance>();
        head.color = color;
    }

    [Fact]
    public void ListedHitFadesAndRecoversAfterTimePlusOneFrame()
    {
        Program.Hit(events, "Enemigo");
        Assert.False(events.isCanInvoke() || enemy.enabled);
        Assert.Equal(color with { a = 0.35f }, head.color);
        Assert.Equal(0.35f, body.color.a);
        // Exactly events.time is not enough: the collider stays off until one more 1/64 s frame
        // passes.
        Time.Advance(events.time);
        Assert.False(enemy.enabled);
        Time.Advance(Time.deltaTime);
        Assert.True(events.isCanInvoke() && enemy.enabled);
        Assert.Equal(color, head.color);
        Assert.Equal(1f, body.color.a);
    }

    [Fact]
    public void OnlyListedTagsAndNullObjectsCountAsHits()
    {
        Program.Hit(events, "Fruta");
        Assert.True(events.isCanInvoke() && enemy.enabled);
        Assert.Equal(color, head.color);
        events.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(null));
        Assert.False(enemy.enabled);
    }
}
