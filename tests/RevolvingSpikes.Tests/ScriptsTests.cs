/*
 * Checks with xUnit the scene that Program.Main leaves. The constructor empties the static
 * Scene.objects, captures console output and reruns Main, so each test starts fresh. Tests find
 * objects by name or by place at the end of Scene.objects, may send more frames or messages, then
 * compare the log, meshes, materials and vectors.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScriptsTests
{
    private readonly StringWriter log = new();

    public ScriptsTests()
    {
        Scene.objects.Clear();
        Console.SetOut(log);
        Program.Main();
    }

    private static GameObject Find(string name) => Scene.objects.Find(g => g.name == name);

    [Fact]
    public void RevolvingLogsStartAndRevolves()
    {
        Assert.StartsWith("Start!\n", $"{log}");
        // Matches two 0.1-second frames at W = 1 and Radius = 1: the angle reaches 0.2, and (cos
        // 0.2, 0, sin 0.2) prints as (0.98, 0.00, 0.20).
        Assert.Equal("(0.98, 0.00, 0.20)", $"{Find("Instantiated sphere").transform.position}");
    }

    [Fact]
    public void RotateTurnsOnceOnHorizontal()
    {
        Scene.Frame(0.1f);
        Assert.Contains("Button down\n", $"{log}");
        // (3, 0, 0) turned 10 degrees about the up axis through the origin by the stub
        // RotateAround gives (3 cos 10°, 0, −3 sin 10°) = (2.95, 0.00, −0.52); the extra frame
        // without a button must not turn it again.
        Assert.Equal("(2.95, 0.00, -0.52)", $"{Find("Cube").transform.position}");
    }

    [Fact]
    public void ProceduralCubeHasOutwardNormalsAndDiffuse()
    {
        Mesh mesh = Find("Cube").GetComponent<MeshFilter>().mesh;
        Assert.Equal((24, 36), (mesh.vertices.Length, mesh.triangles.Length));
        Assert.Equal(new Vector3(0, 0, -1), mesh.normals[0]);
        Assert.NotNull(Find("Cube").GetComponent<MeshRenderer>().material);
    }

    [Fact]
    public void MeshSpikesPushesAlongNormals()
    {
        Mesh mesh = Find("Cube").GetComponent<MeshFilter>().mesh;
        // Pushing a vertex d along its unit normal raises its dot with that normal by exactly d,
        // so the 24 × 0.5 term is a 0.5 push for each of the 24 vertices.
        Assert.Equal(24 + 24 * 0.5f, mesh.vertices.Zip(mesh.normals, Vector3.Dot).Sum());
    }

    [Fact]
    public void BallLauncherLaunchesAndRecolours()
    {
        GameObject ball = Find("Ball");
        Material material = ball.GetComponent<MeshRenderer>().material;
        Color before = material.GetColor("_Color");
        ball.SendMessage("OnCollisionEnter", new Collision());
        Assert.NotEqual(before, material.GetColor("_Color"));
        Assert.Equal(new Vector3(0, 0, 5), ball.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void InstantiateSpawnsARevolvingSphere()
    {
        GameObject sphere = Find("Instantiated sphere");
        Assert.Same(Find("Spawner").GetComponent<Instantiate>().material, sphere.GetComponent<MeshRenderer>().material);
    }

    [Fact]
    public void InstantiateHierarchyRevolvesEarthAndMoon()
    {
        Transform moon = Scene.objects[^1].transform, earth = moon.parent;
        Assert.Equal(new Vector3(0.5f, 0.5f, 0.5f), moon.localScale);
        Assert.Equal("(5.37, 0.00, 2.60)", $"{earth.position}");
        // Positions are summed through parents, so the moon sits (2.09, 0, 2.15) from the earth.
        Assert.Equal("(7.46, 0.00, 4.75)", $"{moon.position}");
    }

    [Fact]
    public void ChangeWSetsWAndShrinksWhileStaying()
    {
        float w = Scene.objects[^2].GetComponent<ParentRevolving>().W;
        Assert.NotEqual(2.5f, w);
        Assert.InRange(Math.Abs(w), 2.5f, 7.5f);
        GameObject zone = Find("Zone");
        Collider ball = Find("Ball").GetComponent<Collider>();
        zone.SendMessage("OnTriggerEnter", ball);
        zone.SendMessage("OnTriggerStay", ball);
        zone.SendMessage("OnTriggerStay", ball);
        // 0.9025 = 0.95 × 0.95, two factors for the two OnTriggerStay calls.
        Assert.Equal(new Vector3(0.9025f, 0.9025f, 0.9025f), ball.transform.localScale);
        zone.SendMessage("OnTriggerExit", ball);
        Assert.Equal(new Vector3(1, 1, 1), ball.transform.localScale);
    }
}
