/*
 * Finish-line trigger that counts laps for racers and, from their third lap on, records the
 * finishing order in GameManager. Each finisher goes into the first empty slot from firstWinner to
 * fourthWinner. The first finisher is handled by SettingWinnerPlayer and later ones by
 * SettingRemainingPlayer. Only a collider tagged Player sets gameOver.
 */
using UnityEngine;

public class Finish : MonoBehaviour
{
    GameManager gmScript;
    // Start is called before the first frame update
    void Start()
    {
        gmScript = FindObjectOfType<GameManager>();    
    }

    private void OnTriggerEnter(Collider other) {
        CountingLaps(other);    
    }

    void CountingLaps(Collider other)
    {
         if (other.tag.Contains("Player"))
         {
             other.GetComponent<PlayerController>().lapsCount++;
             Checklaps(other.GetComponent<PlayerController>().lapsCount,other);
         }   
         
         if (other.tag.Contains("AIEnemy"))
         {
             other.GetComponent<AIController>().lapsCount++;
             Checklaps(other.GetComponent<AIController>().lapsCount,other);
         }
    }
    

    void Checklaps(int laps,Collider other)
    {
        // A racer finishes once lapsCount reaches 3. For example, a Player crossing for the third
        // time raises lapsCount from 2 to 3 and enters this block.
        if (laps >= 3)
        {
            if (other.tag.Contains("Player"))
            {
                gmScript.gameOver =true;    
            }
            

            // Slots are filled in order and compared with the empty string, so they must start
            // empty. Once all four are set, further finishers change nothing.
            if (gmScript.firstWinner == "")
            {
                gmScript.firstWinner = other.name;
                gmScript.SettingWinnerPlayer(other);
            }      
            else if (gmScript.secondWinner == "")
            {
                gmScript.secondWinner = other.name;
                gmScript.SettingRemainingPlayer(other);
            }
            else if (gmScript.thirdWinner =="")
            {
                gmScript.thirdWinner = other.name;
                gmScript.SettingRemainingPlayer(other);
            }    
            else if (gmScript.fourthWinner == "")
            {
                gmScript.fourthWinner = other.name;
                gmScript.SettingRemainingPlayer(other);
            }

        }
        
    }


}
