/*
 * Each press of the Horizontal button turns the object 10 degrees about the world Y axis through
 * the origin.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    float angle = 0;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Horizontal"))
        {
            Debug.Log("Button down");
            transform.RotateAround(Vector3.zero, Vector3.up, 10);
        }
    }
}
