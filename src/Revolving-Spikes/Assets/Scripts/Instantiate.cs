using UnityEngine;

public class Instantiate : MonoBehaviour
{
    public Material material;

    // Start is called before the first frame update
    void Start()
    {
        GameObject g = GameObject.CreatePrimitive(PrimitiveType.Sphere);
        g.name = "Instantiated sphere";
        // Revolving sets the position every frame, so the sphere orbits the world origin at radius
        // 1.
        g.AddComponent<Revolving>();
        g.GetComponent<MeshRenderer>().material = material;

    }

}
