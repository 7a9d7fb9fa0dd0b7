/*
 * Drives an AI racer. Every frame it runs along its facing at a fixed speed under gravity, and it
 * uses the CharacterController's collision callback to turn and jump. OnControllerColliderHit is
 * called from inside controller.Move, so the flags it sets take effect in the next Update.
 * Touching a "Jump" wall turns the racer and jumps it, and a "Sliding" surface only turns it. A
 * "SuperForce" surface touched while grounded launches the racer with superJumpForce.
 */
using UnityEngine;

public class AIController : MonoBehaviour
{
    Vector3 moveVector;
    public float verticalVelocity,speed = 8.0f,jumpFroce =8.0f,gravity = 25.0f,superJumpForce;
    CharacterController controller;
    public ParticleSystem runEffect;
    public bool superJumpEnable;
    bool wallJumpEnable;
    public int lapsCount;

    CharacterAnimations charAnimScript;

    [HideInInspector] public int checkPoints;
    [HideInInspector] public Transform checkPointTransform;

    void Start()
    {
        controller =GetComponent<CharacterController>();
        charAnimScript= GetComponent<CharacterAnimations>();
    }

    // Runs like PlayerController, with a jump off each "Jump" wall in place of the player's press
    void Update()
    {
        moveVector =transform.forward;
        if (controller.isGrounded)
        {
            charAnimScript.currentState =CharacterAnimations.AnimationState.Running;
            runEffect.gameObject.SetActive(true);
            // A small downward speed keeps the racer pressing into the ground, so the next Move
            // pushes it back up and again reports isGrounded.
            verticalVelocity = -1;

            // Set by the collision callback during the previous Move; it replaces the -1 and is
            // cleared as soon as the racer is airborne.
            if (superJumpEnable ==true)
            {
                verticalVelocity =superJumpForce;
            }
        }
        else
        {
            runEffect.gameObject.SetActive(false);
            verticalVelocity -= gravity * Time.deltaTime;
            superJumpEnable =false;
        }

        // Checked after the ground branch, so a wall jump overrides both the -1 and a super jump
        // set in the same frame.
        if (wallJumpEnable ==true)
        {
            verticalVelocity =jumpFroce;
            charAnimScript.currentState =CharacterAnimations.AnimationState.Jumping;
            wallJumpEnable =false;
        }

        // y is cleared before normalising, so horizontal speed equals speed whatever the pitch,
        // and the vertical part comes only from verticalVelocity.
        moveVector.y =0;
        moveVector.Normalize();
        moveVector *=speed;
        moveVector.y =verticalVelocity;

        controller.Move(moveVector * Time.deltaTime);
    }

    private void OnControllerColliderHit(ControllerColliderHit hit) {
        // Contains matches any tag that includes the word, not only an exact tag.
        if (hit.collider.tag.Contains("Jump"))
        {
            ChangeDirectionBasedOnJump(hit);
            wallJumpEnable =true;
        }
        else if (hit.collider.tag.Contains("Sliding"))
        {
            ChangeDirectionBasedOnJump(hit);
        }
        else if (controller.isGrounded == true && hit.collider.tag.Contains("SuperForce"))
        {
            superJumpEnable =true;
        }
    }

    void ChangeDirectionBasedOnJump(ControllerColliderHit hit)
    {
        // The push normal's x becomes a yaw of ±90°. Hitting the far wall from the left gives
        // normal x -1 and yaw 270 after wrapping, so the racer faces -x. Hitting the near wall
        // gives +1 and yaw 90, so it faces +x.
        transform.eulerAngles =new Vector3(0, hit.normal.normalized.x, 0) * 90;
    }
}
