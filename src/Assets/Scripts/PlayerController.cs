/*
 * Drives the human racer forward with a CharacterController, handling jumps, gravity, wall jumps
 * and boosted jumps, and sets CharacterAnimations states. On the ground Update runs forward and
 * may jump; in the air it keeps the last horizontal movement and applies gravity.
 * OnControllerColliderHit runs during Move: it turns the racer on Jump or Sliding surfaces, allows
 * another jump off a Jump surface, and arms superJumpEnable on SuperForce ground.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    Vector3 moveVector,lastMove;
    public float verticalVelocity,speed = 8.0f,jumpFroce =8.0f,gravity = 25.0f,superJumpForce;
    CharacterController controller;
    public GameObject playerDummy;
    public ParticleSystem runEffect;
    /// <summary>
    /// Set on SuperForce ground and cleared once airborne. While it is set, a grounded frame
    /// launches with superJumpForce.
    /// </summary>
    public bool superJumpEnable;
    public int lapsCount;

    GameManager gmScript;
    public CharacterAnimations charAnimScript;

    Roller rollerScript;

    [HideInInspector] public int checkPoints,rank;
    [HideInInspector] public float distanceTravelled,checkPointDistance,extraDistance;
    [HideInInspector] public Transform checkPointTransform;
    // Start is called before the first frame update
    void Start()
    {
        controller =GetComponent<CharacterController>();
        gmScript =FindObjectOfType<GameManager>();
        charAnimScript= GetComponent<CharacterAnimations>();
        rollerScript =FindObjectOfType<Roller>();
    }

    void Update()
    {
        {
            moveVector = Vector3.zero;    
            moveVector =transform.forward;
            if (controller.isGrounded)
            {
                charAnimScript.currentState =CharacterAnimations.AnimationState.Running;
                runEffect.gameObject.SetActive(true);
                // Using -1 rather than 0 keeps the controller pressed against the ground so
                // isGrounded stays true after the next Move.
                verticalVelocity = -1;

                if (Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
                {
                    verticalVelocity=jumpFroce;
                    charAnimScript.currentState =CharacterAnimations.AnimationState.Jumping;
                }

                // This check runs after the input test, so on SuperForce ground superJumpForce
                // replaces jumpFroce and launches the racer even without input.
                if (superJumpEnable ==true)
                {
                    verticalVelocity =superJumpForce;
                }
            }
            else
            {
                runEffect.gameObject.SetActive(false);
                verticalVelocity -= gravity * Time.deltaTime;   
                // In the air the racer keeps the direction of the previous frame, so its forward
                // rotation has no effect until it lands.
                moveVector =lastMove;
                superJumpEnable =false;
            }

            // Flattening before Normalize keeps horizontal speed exactly at speed whatever the
            // stored vertical part. For example, lastMove (3,-5,4) becomes (3,0,4), then
            // (0.6,0,0.8) times 8 gives (4.8,0,6.4).
            moveVector.y =0;
            moveVector.Normalize();
            moveVector *=speed;
            moveVector.y =verticalVelocity;



            controller.Move(moveVector * Time.deltaTime);
            // Stored after Move, so if OnControllerColliderHit replaced moveVector with a wall
            // normal during Move, the next airborne frame travels along that normal.
            lastMove = moveVector;
            
        }
    }

    private void OnControllerColliderHit(ControllerColliderHit hit) {
        // Only airborne contacts are treated as walls; grounded contacts only check for
        // SuperForce.
        if (controller.isGrounded ==false)
        {
            if (hit.collider.tag.Contains("Jump"))
            {
                ChangeDirectionBasedOnJump(hit);
                if (Input.GetKeyDown(KeyCode.Space) || Input.GetMouseButtonDown(0))
                {
                    verticalVelocity =jumpFroce;
                    moveVector =hit.normal;
                    charAnimScript.currentState =CharacterAnimations.AnimationState.Jumping;
                }
            }
            else if (hit.collider.tag.Contains("Sliding"))
            {
                ChangeDirectionBasedOnJump(hit);
            }
        }        
        else if (controller.isGrounded == true && hit.collider.tag.Contains("SuperForce"))
        {
            superJumpEnable =true;
        }
    }

    void ChangeDirectionBasedOnJump(ControllerColliderHit hit)
    {
        Vector3 boardNormal = hit.normal.normalized;

                // Yaw becomes the normal's x component times 90 degrees. A normal of (1,0,0) gives
                // 90, (-1,0,0) gives -90, and a normal along z gives 0.
                transform.eulerAngles  =new Vector3(0, boardNormal.x, 0) * 90;
    }

    public void DistanceBetweenPlayerandCheckPoint()
    {
        // Requires checkPointTransform, which is set by CheckPoints when the racer enters a
        // checkpoint.
        checkPointDistance = Vector3.Distance(transform.position,checkPointTransform.position);
    }
    void CalculatingExtraDistance()
    {
        // Sums the first checkPoints segment lengths from RankingSystem. For example, 2
        // checkpoints with segments 30 and 45 give 75. Counts above 4 leave the previous value
        // unchanged.
        if (checkPoints ==0)
        {
            extraDistance =0;            
        }
        else if (checkPoints ==1)
        {
            extraDistance =FindObjectOfType<RankingSystem>().distance[0];    
        }        
        else if (checkPoints ==2)
        {
            extraDistance =FindObjectOfType<RankingSystem>().distance[0] +FindObjectOfType<RankingSystem>().distance[1];    
        }        
        else if (checkPoints ==3)
        {
            extraDistance =FindObjectOfType<RankingSystem>().distance[0] +FindObjectOfType<RankingSystem>().distance[1]+FindObjectOfType<RankingSystem>().distance[2];    
        }        
        else if (checkPoints ==4)
        {
            extraDistance =FindObjectOfType<RankingSystem>().distance[0] +FindObjectOfType<RankingSystem>().distance[1]+FindObjectOfType<RankingSystem>().distance[2]+FindObjectOfType<RankingSystem>().distance[3];    
        }
        else
        {
            
        }
    }
    
    void CalculatePosition()
    {
        // Progress is the sum of the completed segments plus the straight-line gap to the last
        // checkpoint.
        distanceTravelled =checkPointDistance +extraDistance ;
    }
}
