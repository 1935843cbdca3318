/*
 * Moves its object on a circle of Radius in the XZ plane around its parent, advancing the angle by
 * W radians per second each frame.
 */
using UnityEngine;

public class ParentRevolving : MonoBehaviour
{
    [SerializeField]
    private float angle = 0f;

    public float Radius = 1f;

    public float W = 1f;

    private Vector3 ComputePosition()
    {
        return new Vector3(Mathf.Cos(angle), 0, Mathf.Sin(angle)) * Radius;
    }

    // Update is called once per frame
    void Update()
    {
        angle += W * Time.deltaTime;
        gameObject.transform.localPosition = ComputePosition();
    }
}
