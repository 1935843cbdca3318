/*
 * Each frame moves its object around a unit circle in the XZ plane centred on the world origin,
 * advancing the angle by w radians per second.
 */
using UnityEngine;

public class Revolving : MonoBehaviour
{
    [SerializeField]
    private float angle = 0f;

    [SerializeField]
    private float w = 1f;

    private Vector3 ComputePosition()
    {
        return new Vector3(Mathf.Cos(angle), 0, Mathf.Sin(angle));
    }

    void Start()
    {
        Debug.Log("Start!");
    }

    // Update is called once per frame
    void Update()
    {
        // Scaling by deltaTime keeps the speed frame-rate independent: w = 1 takes about 6.28
        // seconds per lap.
        angle += w * Time.deltaTime;
        gameObject.transform.position = ComputePosition();
    }
}
