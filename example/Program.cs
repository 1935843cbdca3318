/*
 * Builds a scene in code, attaches scripts, and drives them through the stub Scene: a Start
 * broadcast, then two 0.1-second Update frames, the second with Horizontal down. It prints each
 * object's position and scale, then sends the ball two collisions and the zone three trigger
 * messages, printing what changes after each.
 */
using System;
using UnityEngine;

// The editor's part: builds the scene in code and runs its scripts
public static class Program
{
    public static void Main()
    {
        GameObject spawner = new("Spawner"), cube = new("Cube"), zone = new("Zone");
        Material diffuse = Resources.Load<Material>("Diffuse");
        spawner.AddComponent<Instantiate>().material = diffuse;
        spawner.AddComponent<InstantiateHierarchy>().material = diffuse;
        cube.transform.position = new Vector3(3, 0, 0);
        cube.AddComponent<ProceduralCube>();
        cube.AddComponent<MeshSpikes>();
        cube.AddComponent<Rotate>();
        zone.AddComponent<ChangeW>();
        GameObject ball = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        ball.name = "Ball";
        ball.AddComponent<Rigidbody>();
        // CreatePrimitive here leaves the renderer's material null, so a new one is assigned and
        // kept as paint to read its colour after each hit.
        Material paint = ball.GetComponent<MeshRenderer>().material = new();
        ball.AddComponent<BallLauncher>();

        Scene.Send("Start");
        Scene.Frame(0.1f);
        Scene.Frame(0.1f, "Horizontal");
        foreach (GameObject g in Scene.objects)
            Console.WriteLine($"{g.name} {g.transform.position}, scale {g.transform.localScale}");
        Console.WriteLine($"Cube's material {cube.GetComponent<MeshRenderer>().material}");
        for (int hit = 0; hit < 2; hit++)
        {
            ball.SendMessage("OnCollisionEnter", new Collision());
            Console.WriteLine($"Ball's velocity {ball.GetComponent<Rigidbody>().velocity}, colour {paint.GetColor("_Color")}");
        }
        // Counts from the end of Scene.objects, so it picks an object appended after the four
        // built here, the one the tests treat as the earth.
        Collider earth = Scene.objects[^2].GetComponent<Collider>();
        foreach (string message in new[] { "OnTriggerEnter", "OnTriggerStay", "OnTriggerExit" })
        {
            zone.SendMessage(message, earth);
            Console.WriteLine($"{message}: earth's W {earth.GetComponent<ParentRevolving>().W}, scale {earth.transform.localScale}");
        }
    }
}
