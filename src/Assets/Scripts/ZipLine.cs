/*
 * Carries the player to endPositionTransfrom. Entering the trigger stores the player as mover and
 * disables its PlayerController. Update then eases the player toward the end point each frame
 * until it is within 0.2 units.
 */
using UnityEngine;

public class ZipLine : MonoBehaviour
{
    public Transform endPositionTransfrom;

    public GameObject mover;
    public bool startMoving =false ;

    public float speed;

    void Start()
    {
        startMoving =false;
    }

    void Update()
    {
        if (mover)
        {
            // The stop check runs before movement. PlayerController stays disabled after arrival.
            if (Vector3.Distance(mover.transform.position,endPositionTransfrom.position) <=0.2f)
            {
                startMoving =false;
            }
        }        
        if (startMoving == true)
        {
            // Lerp with speed*deltaTime covers a fixed fraction of the remaining gap each frame,
            // so movement slows near the end. For example, speed 2 at 60 fps moves about 3.3% of
            // the gap per frame, and the 0.2 threshold is what ends the ride.
            mover.transform.position =Vector3.Lerp(mover.transform.position,endPositionTransfrom.position,speed *Time.deltaTime);
        }
    }
    private void OnTriggerEnter(Collider other) 
    {
        if (other.tag.Contains("Player"))
        {
            startMoving =true;
            mover =other.gameObject;
            mover.GetComponent<PlayerController>().enabled =false;
        }        
    }

      
                
}
