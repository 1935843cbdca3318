using UnityEngine;

public class BallLauncher : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // We get the RigidBody component attached to the GameObject
        Rigidbody rb = this.gameObject.GetComponent<Rigidbody>();
        // Launches at 5 units per second along world +z; physics then takes over.
        rb.velocity = new Vector3(0, 0, 5);
    }

    private void OnCollisionEnter(Collision collision)
    {
        Material material = this.gameObject.GetComponent<MeshRenderer>().material;
        // Reading .material gives this renderer its own material copy, so only this ball changes
        // colour.
        material.SetColor("_Color", new Color(Random.value, Random.value, Random.value));
    }

}
