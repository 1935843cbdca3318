/*
 * Gives a random spin to ParentRevolving objects that enter the trigger, shrinks whatever stays
 * inside on each physics step, and puts back the remembered scale on exit.
 */
using UnityEngine;

public class ChangeW : MonoBehaviour
{
    private Vector3? oldScale = null;

    private void OnTriggerEnter(Collider other)
    {
        ParentRevolving pr = other.gameObject.GetComponent<ParentRevolving>();
        if (pr != null)
        {
            // The magnitude falls in [2.5, 7.5] and the sign is random, e.g. Random.value 0.2
            // gives 5 * 0.7 = 3.5.
            pr.W = 5f * (Random.value + 0.5f) * (Random.value < 0.5 ? 1 : -1);
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (oldScale == null)
            oldScale = other.gameObject.transform.localScale;
        other.gameObject.transform.localScale *= 0.95f;
    }

    private void OnTriggerExit(Collider other)
    {
        if (oldScale != null)
        {
            other.gameObject.transform.localScale = (Vector3) oldScale;
            oldScale = null;
        }
    }
}
