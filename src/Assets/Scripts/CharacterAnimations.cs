/*
 * Turns currentState, which other scripts set directly, into one Animator trigger each time it
 * changes. FixedUpdate compares currentState with previousState and fires a trigger only on a
 * change, so a script can set the same state every frame without restarting the animation.
 */
using UnityEngine;

public class CharacterAnimations : MonoBehaviour
{
    public static CharacterAnimations instance;
    Animator thisAnimator;
    public enum AnimationState {Running,Jumping,Swinning,Win,Defeated,Roll,None }
    public AnimationState currentState;
    public AnimationState previousState;
    private void Awake()
    {
        instance = this;    
    }
    // Start is called before the first frame update
    void Start()
    {
        // previousState starts as Running (enum value 0) unless set in the Inspector, so setting
        // None here makes the first FixedUpdate see a change and fire the default Running trigger.
        currentState =AnimationState.None;
        thisAnimator =GetComponent<Animator>();
    }

    void FixedUpdate()
    {
        CharacterAnimationState();
    }

    public void CharacterAnimationState()
    {
        if (currentState != previousState)
        {
         switch (currentState)
         {
            case AnimationState.Running:
                    thisAnimator.SetTrigger("Running");
                break;
            case AnimationState.Jumping:
                    thisAnimator.SetTrigger("Jumping");
                break; 
            case AnimationState.Swinning:
                    thisAnimator.SetTrigger("Swining");
                break;
            case AnimationState.Win:
                    thisAnimator.SetTrigger("HipHopDance");
                break;
            case AnimationState.Defeated:
                    thisAnimator.SetTrigger("Defeated");
                break; 
            case AnimationState.Roll:
                    thisAnimator.SetTrigger("Roll");
                break; 
            default:
                    thisAnimator.SetTrigger("Running");
                break;  

            }
            // Recording the fired state is what keeps the same trigger from firing again on later
            // fixed steps.
            previousState = currentState;
        }

    }
}
