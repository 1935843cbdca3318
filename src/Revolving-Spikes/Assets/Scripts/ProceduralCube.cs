/*
 * Builds a cube mesh spanning -1 to 1 on each axis at start, adds a MeshFilter and a MeshRenderer
 * to its own object, and assigns a material loaded from Resources.
 */
using UnityEngine;

public class ProceduralCube : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Each face has its own four corners, 24 in all, so RecalculateNormals gives flat per-face
        // normals rather than averaging across edges.
        Vector3[] vertices = new Vector3[24];
        vertices[0] = new Vector3(-1f, -1f, -1f);
        vertices[1] = new Vector3(1f, -1f, -1f);
        vertices[2] = new Vector3(1f, 1f, -1f);
        vertices[3] = new Vector3(-1f, 1f, -1f);
        vertices[4] = new Vector3(1f, -1f, -1f);
        vertices[5] = new Vector3(1f, -1f, 1f);
        vertices[6] = new Vector3(1f, 1f, 1f);
        vertices[7] = new Vector3(1f, 1f, -1f);
        vertices[8] = new Vector3(1f, -1f, 1f);
        vertices[9] = new Vector3(-1f, -1f, 1f);
        vertices[10] = new Vector3(-1f, 1f, 1f);
        vertices[11] = new Vector3(1f, 1f, 1f);
        vertices[12] = new Vector3(-1f, -1f, 1f);
        vertices[13] = new Vector3(-1f, -1f, -1f);
        vertices[14] = new Vector3(-1f, 1f, -1f);
        vertices[15] = new Vector3(-1f, 1f, 1f);
        vertices[16] = new Vector3(-1f, 1f, -1f);
        vertices[17] = new Vector3(1f, 1f, -1f);
        vertices[18] = new Vector3(1f, 1f, 1f);
        vertices[19] = new Vector3(-1f, 1f, 1f);
        vertices[20] = new Vector3(-1f, -1f, 1f);
        vertices[21] = new Vector3(1f, -1f, 1f);
        vertices[22] = new Vector3(1f, -1f, -1f);
        vertices[23] = new Vector3(-1f, -1f, -1f);

        // Each triangle winds clockwise seen from outside, which Unity renders as the front; e.g.
        // the front face seen from -z goes 0 (-1,-1), 2 (1,1), 1 (1,-1).
        int[] triangles = new int[] { 0, 2, 1, //face front
    0, 3, 2,
    4, 6, 5, //face right
    4, 7, 6,
    8, 10, 9, //face back
    8, 11, 10,
    12, 14, 13, //face left
    12, 15, 14,
    16, 18, 17, // face top
    16, 19, 18,
    20, 22, 21, // face bottom
    20, 23, 22 };

        Mesh mesh = new Mesh();
        mesh.vertices = vertices;
        mesh.triangles = triangles;
        // Normals are derived from both vertices and triangles, so this must come after both are
        // assigned.
        mesh.RecalculateNormals();

        MeshFilter meshFilter = gameObject.AddComponent<MeshFilter>();
        meshFilter.mesh = mesh;

        gameObject.AddComponent<MeshRenderer>();

        // Resources.Load returns null when no material named Diffuse exists under a Resources
        // folder.
        Material material = Resources.Load<Material>("Diffuse");
        this.GetComponent<MeshRenderer>().material = material;

    }
}
