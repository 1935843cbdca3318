/*
 * Pushes randomly picked vertices outward along their normals by 0.5 at start to make spikes; one
 * pick per vertex, so some repeat and some are never picked.
 */
using UnityEngine;

public class MeshSpikes : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Mesh mesh = this.GetComponent<MeshFilter>().sharedMesh;
        Vector3[] vertices = mesh.vertices;
        Vector3[] normals = mesh.normals;

        for (int i = 0; i < vertices.Length; i++)
        {
            // Truncation maps Random.value * (n - 1) to 0..n-2, and to n-1 only when Random.value
            // is exactly 1.
            int index = (int)(Random.value * (vertices.Length - 1));
            vertices[index] += normals[index] * 0.5f;
        }

        this.GetComponent<MeshFilter>().mesh.vertices = vertices;
    }

}
