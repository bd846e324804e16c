// The engine's part for one scene: dotnet run -- <speed> <knockback> <height>
using System;
using UnityEngine;

// the camera shows 20 by 10 units
GameObject scene = new GameObject();
// Size 5 and aspect 2 make GetViewPortRect span x from -10 to 10 and y from -5 to 5.
Camera.main = scene.AddComponent<Camera>();
Camera.main.orthographicSize = 5;
Camera.main.aspect = 2;
scene.AddComponent<GameManager>().bubbleDestroyParticleSystem = new GameObject();
// Awake sets GameManager.Instance before any enemy is spawned.
scene.SendMessage("Awake");

// Height comes from the third argument; float.Parse throws if an argument is missing or not a
// number.
EnemyController enemy = Spawn(float.Parse(args[2]));
enemy.baseSpeed = float.Parse(args[0]);
enemy.knockback = new Vector3(float.Parse(args[1]), 0, 0);
GameObject moving = enemy.gameObject;

// steps of 0.02 s, for 20 s at most
for (int step = 1; step <= 1000 && !moving.destroyed; step++)
{
    // Step 1 gives 0.02 s and step 1000 gives 20 s; delayed destroys are judged against this
    // clock.
    Time.time = step / 50f;
    moving.SendMessage("FixedUpdate");
    Vector3 velocity = enemy.rigidbody.linearVelocity;
    // The stub body does not move itself, so position advances by velocity times 0.02; for
    // example, velocity 3 moves 0.06 per step.
    moving.transform.position += velocity * 0.02f;
    moving.SendMessage("Update");
    Console.WriteLine($"{Time.time:F2} {moving.transform.position.x:F3} {velocity.x:F3} {enemy.IsOnScreen()} {moving.destroyed}");
}

// bubbles hit an enemy, then one that flees
Shoot(Spawn(0));
EnemyController fleeing = Spawn(0);
// This is added after Awake and Start have run, so this component gets neither message.
fleeing.gameObject.AddComponent<RunAwayFromBubble>();
Shoot(fleeing);

EnemyController Spawn(float height)
{
    GameObject spawned = new GameObject();
    spawned.transform.position = new Vector3(0, height, 0);
    spawned.AddComponent<Rigidbody>();
    spawned.AddComponent<Collider>();
    spawned.AddComponent<EnemyController>();
    spawned.SendMessage("Awake");
    spawned.SendMessage("Start");
    return spawned.GetComponent<EnemyController>();
}

void Shoot(EnemyController target)
{
    GameObject bubble = new GameObject();
    bubble.transform.position = new Vector3(-3, -4, 0);
    bubble.AddComponent<Projectile>();
    bubble.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
    Vector3 away = target.currentDirection;
    Console.WriteLine($"enemy {target.gameObject.destroyed} bubble {bubble.destroyed} heading {away.x:F3} {away.y:F3}");
}
