// The start: plays the engine; each argument's tag hits the head.
using UnityEngine;
using Anima2D;

(EventCollision events, SpriteMeshInstance body, Collider2D enemy) = Program.Scene();
// Arguments are hit in order, with a printout after each.
foreach (string tag in args)
{
    Hit(events, tag);
    Print(tag);
}
// The clock is still at 0 here, so this runs every queued Invoke due within events.time plus one
// frame; for events.time 1 that is every call due by 1.015625 s.
Time.Advance(events.time + Time.deltaTime);
Print(Time.time + " s");

void Print(string what)
{
    System.Console.WriteLine($"{what}: canInvoke {events.isCanInvoke()}, head {events.GetComponent<SpriteMeshInstance>().color.a}, body {body.color.a}, collider {enemy.enabled}");
}

partial class Program
{
    // The head with a sprite and EventCollision, started; the body; an enemy.
    internal static (EventCollision, SpriteMeshInstance, Collider2D) Scene()
    {
        GameObject head = new GameObject();
        head.AddComponent<SpriteMeshInstance>();
        EventCollision events = head.AddComponent<EventCollision>();
        // Both fields get the same array, so a change to an element through one shows through the
        // other.
        events.ObjectsCollisionTag = events.ObjectsTimeCollisionTag = new[] { "Enemigo" };
        head.SendMessage("Start");
        return (events, new GameObject { tag = "CuerpoSerpiente" }.AddComponent<SpriteMeshInstance>(), new GameObject { tag = "Enemigo" }.AddComponent<Collider2D>());
    }

    internal static void Hit(EventCollision events, string tag) => events.gameObject.SendMessage("OnTriggerEnter2D", new GameObject { tag = tag }.AddComponent<Collider2D>());
}
