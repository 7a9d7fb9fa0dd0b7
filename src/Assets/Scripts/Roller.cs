/*
 * Trigger zone that switches a racer into rolling. On entry it turns the PlayerController's
 * playerDummy to yaw 180 and sets Roll; on exit it restores yaw 90 and Running. startRolling shows
 * whether a collider is inside.
 */
using UnityEngine;

public class Roller : MonoBehaviour
{
    public bool startRolling;

    void Start()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        // Expects the entering collider to carry PlayerController, since the next lines use it
        // without a check.
        startRolling =true;
        other.GetComponent<PlayerController>().playerDummy.transform.eulerAngles =new Vector3(0,180,0);
        other.GetComponent<PlayerController>().charAnimScript.currentState =CharacterAnimations.AnimationState.Roll;

    }
       private void OnTriggerExit(Collider other)
    {
        startRolling =false;
        other.GetComponent<PlayerController>().playerDummy.transform.eulerAngles =new Vector3(0,90,0);
        other.GetComponent<PlayerController>().charAnimScript.currentState =CharacterAnimations.AnimationState.Running;

    }

      
                
}
