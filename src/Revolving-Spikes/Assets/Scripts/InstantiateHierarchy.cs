/*
 * Builds a sun, earth and moon chain of spheres at start, each sharing the assigned material and
 * carrying ParentRevolving, with Radius and W set on the two children.
 */
using UnityEngine;

public class InstantiateHierarchy : MonoBehaviour
{
    public Material material;

    // Start is called before the first frame update
    void Start()
    {
        GameObject sun = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        sun.GetComponent<MeshRenderer>().material = material;
        sun.AddComponent<ParentRevolving>();

        GameObject earth = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        earth.GetComponent<MeshRenderer>().material = material;
        // Parenting makes earth's transform local to the sun, and the moon nests under earth the
        // same way.
        earth.transform.parent = sun.transform;
        earth.AddComponent<ParentRevolving>();
        earth.GetComponent<ParentRevolving>().Radius = 5;
        earth.GetComponent<ParentRevolving>().W = 2.5f;
        earth.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

        GameObject moon = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        moon.GetComponent<MeshRenderer>().material = material;
        moon.transform.parent = earth.transform;
        moon.AddComponent<ParentRevolving>();
        moon.GetComponent<ParentRevolving>().Radius = 3;
        moon.GetComponent<ParentRevolving>().W = 4;
        // Local scales compound, so the moon's 0.5 under earth's 0.5 gives a world scale of 0.25
        // while the sun stays at 1.
        moon.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
    }

}
