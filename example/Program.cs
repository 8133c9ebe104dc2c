/*
 * Builds a small level from engine objects, sets the fields of five behaviours, then drives them
 * by sending messages by name and advancing the clock through Time.Advance. It yields one text
 * line per reading, each starting with a label and a colon. Play is lazy, so nothing runs until
 * its result is enumerated; Main prints every line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Level
{
    /// <summary>
    /// Creates a named object, sets its tag (null when omitted) and returns a new T added beside
    /// the Transform its constructor adds.
    /// </summary>
    static T Add<T>(string name, string tag = null) where T : Component, new() => new GameObject(name) { tag = tag }.AddComponent<T>();

    /// <summary>
    /// Joins the triggers the object's Animator has recorded, separated by spaces, and gives an
    /// empty string before any; an object without an Animator throws here.
    /// </summary>
    static string Triggers(Component component) => string.Join(" ", component.GetComponent<Animator>().triggers);

    static void Main() => Console.WriteLine(string.Join("\n", Play()));

    public static IEnumerable<string> Play(bool switchDirection = true)
    {
        // Resets the scene, the pending timers and the pool's list, which LoadScene does not
        // touch, so each enumeration (one per test case) starts from empty.
        SceneManager.LoadScene();
        SmartPool.spawned.Clear();
        Add<Camera>("Main Camera", "MainCamera").orthographicSize = 4.5f;
        var player = Add<Rigidbody2D>("Player", "Player");
        player.gameObject.AddComponent<Collider2D>();
        var background = Add<BackgroundScale>("Background");
        background.gameObject.AddComponent<SpriteRenderer>().sprite = new() { bounds = new(new(8, 4, 0)) };
        var dynamicGround = Add<DynamicGround>("Dynamic Ground");
        (dynamicGround.direction, dynamicGround.speedReduced, dynamicGround.switchDirection, dynamicGround.switchDirectionDelayTime) = (1, 10, switchDirection, 2);
        var fallingGround = Add<FallingGround>("Falling Ground");
        fallingGround.gameObject.AddComponent<Animator>();
        typeof(FallingGround).GetField("fallingDelayTime", MonoBehaviour.Flags).SetValue(fallingGround, 3f);
        var triggerLadder = Add<TriggerLadder>("Trigger Ladder");
        triggerLadder.gameObject.AddComponent<Animator>();
        triggerLadder.animatorLadder = Add<Animator>("Ladder");
        var kong = Add<TheLastKong>("Kong");
        kong.gameObject.AddComponent<Animator>();
        kong.gameObject.AddComponent<CircleCollider2D>();
        (kong.flameLimited, kong.spawnDelayTime, kong.flamePrefabs, kong.objectActive) = (3, 2, new("Flame"), [new("Exit")]);
        kong.objectActive[0].SetActive(false);
        kong.flameSpawnPoint = [new GameObject("Left").transform, new GameObject("Right").transform];
        kong.flameSpawnPoint[1].position = new(6, 0, 0);

        // Awake is sent by hand, after every field is set, because AddComponent here raises no
        // callbacks.
        foreach (var behaviour in new MonoBehaviour[] { background, dynamicGround, fallingGround, triggerLadder, kong })
            behaviour.gameObject.SendMessage("Awake");
        yield return $"BackgroundScale: scale {background.transform.localScale}, filter {background.GetComponent<SpriteRenderer>().sprite.texture.filterMode}";
        // An untagged crate comes first, then the same player twice, so the reports show a
        // non-player contact and a repeated player contact.
        foreach (var other in new[] { Add<Collider2D>("Crate").gameObject, player.gameObject, player.gameObject })
        {
            dynamicGround.gameObject.SendMessage("OnCollisionStay2D", new Collision2D { gameObject = other });
            fallingGround.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });
            triggerLadder.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());
            yield return $"TriggerLadder: [{Triggers(triggerLadder)}], ladder [{Triggers(triggerLadder.animatorLadder)}] after {other.name}";
        }
        yield return $"DynamicGround: player velocity x {player.velocity.x}";
        // Each report at t comes before Advance(2) runs the timers due in the next two seconds, so
        // t = 0 precedes any timer and t = 6 follows those due by 6 s.
        for (int t = 0; t <= 6; t += 2, Time.Advance(2))
        {
            yield return $"DynamicGround: direction {dynamicGround.direction} at {t} s";
            yield return $"FallingGround: [{Triggers(fallingGround)}] at {t} s";
            yield return $"TheLastKong flames: {SmartPool.spawned.Count} at {t} s";
        }
        yield return $"TheLastKong flames: {SmartPool.spawned.Count(f => kong.flameSpawnPoint.Any(p => p.position == f.transform.position))} at spawn points";
        for (int i = 1; i <= 9; i++)
        {
            kong.UnlockKeyStone();
            // All nine unlocks run, but only counts 7 to 9 are reported.
            if (i >= 7)
                yield return $"TheLastKong keystones: {i}, [{Triggers(kong)}], exit active {kong.objectActive[0].activeSelf}";
        }
        kong.Death();
        yield return $"TheLastKong Death: collider enabled {kong.GetComponent<Collider2D>().enabled}, exit active {kong.objectActive[0].activeSelf}";
    }
}
