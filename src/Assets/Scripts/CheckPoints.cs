/*
 * Checkpoint trigger that stores itself as the last checkpoint reached and adds one to the count
 * on whichever of PlayerController, AIController and PlayerProperties the entering collider
 * carries.
 */
using UnityEngine;

public class CheckPoints : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        // Contains matches any tag that includes the text, not only an exact tag.
        if (other.tag.Contains("Player"))
        {
            other.GetComponent<PlayerController>().checkPointTransform =transform;
            other.GetComponent<PlayerController>().checkPoints++;
        }
        if (other.tag.Contains("AIEnemy"))
        {
            other.GetComponent<AIController>().checkPointTransform =transform;
            other.GetComponent<AIController>().checkPoints++;
        }
        // The empty catch swallows the exception raised when the collider has no PlayerProperties,
        // so such objects are skipped.
        try
        {
            other.GetComponent<PlayerProperties>().checkPointTransform =transform;
            other.GetComponent<PlayerProperties>().checkPoints++;
        }
        catch (System.Exception)
        {
            
        }
    }
}
