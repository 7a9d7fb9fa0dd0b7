/*
 * Holds the four racers, ranks them every frame by distance travelled, and applies the finishing
 * results. Update sorts the racers ascending by PlayerProperties.distanceTravelled, writes ranks 1
 * to 4, and passes names to InGame in reverse order, so the farthest racer becomes firstName.
 * Finish fills the winner name fields and then calls SettingWinnerPlayer or
 * SettingRemainingPlayer. These stop the racer, change its animation and, for the first finisher,
 * show the win or fail screen through CanvasScript.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public GameObject[] players;
    List<float> sortingArr = new List<float>();
    /// <summary>
    /// Copy of players that CalculatingRank reorders every frame; players itself keeps its
    /// Inspector order.
    /// </summary>
    List<GameObject> sortArray = new List<GameObject>();
    public string firstWinner;
    public string secondWinner;
    public string thirdWinner;
    public string fourthWinner;
    /// <summary>
    /// Set by Finish when a collider tagged Player completes its laps.
    /// </summary>
    public bool gameOver;

    CanvasScript canvas;
    InGame ig;

    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        canvas = FindObjectOfType<CanvasScript>();
        ig=FindObjectOfType<InGame>();

        // The loop copies every entry, but the naming below and CalculatingRank use indexes 0 to
        // 3, so players needs at least four elements.
        for (int i = 0; i <players.Length; i++)
        {
            sortArray.Add(players[i]);
        }
        players[0].name = "玩家";
        players[1].name = "小蓝";
        players[2].name = "小黄";
        players[3].name = "小绿";
    }

    // Update is called once per frame
    void Update()
    {
        CalculatingRank();
    }

    void CalculatingRank()
    {
        // OrderBy sorts ascending, so index 0 is the racer with the least distance. For example,
        // distances 10, 40, 25 and 5 sort to 5, 10, 25, 40: the racer at 5 gets rank 1, the racer
        // at 40 gets rank 4, and the labels below name the racer at 40 first.
        sortArray = sortArray.OrderBy(x => x.GetComponent<PlayerProperties>().distanceTravelled).ToList();
        sortArray[0].GetComponent<PlayerProperties>().rank = 1;
        sortArray[1].GetComponent<PlayerProperties>().rank = 2;
        sortArray[2].GetComponent<PlayerProperties>().rank = 3;
        sortArray[3].GetComponent<PlayerProperties>().rank = 4;

        ig.fourthName =sortArray[0].name;
        ig.thirdName =sortArray[1].name;
        ig.secondName =sortArray[2].name;
        ig.firstName =sortArray[3].name;
       }

    /// <summary>
    /// Acts only when other is the racer Finish has just stored as firstWinner. It turns the racer
    /// to yaw 180, hides its run effect, plays Win and disables its controller. A Player winner
    /// shows the win screen and an AI winner shows the fail screen.
    /// </summary>
    public void SettingWinnerPlayer(Collider other)
    {
       if (firstWinner==other.name)
       {
            canvas.inGame.SetActive(false);    
            if (other.tag.Contains("Player"))
            {
                other.transform.eulerAngles =new Vector3(0,180,0);
                other.GetComponent<PlayerController>().runEffect.gameObject.SetActive(false);
                other.GetComponent<CharacterAnimations>().currentState=CharacterAnimations.AnimationState.Win;
                other.GetComponent<PlayerController>().enabled =false;
                canvas.gameWin() ;  
            }
            else if (other.tag.Contains("AIEnemy"))
            {
                canvas.gameFail();    
                other.transform.eulerAngles =new Vector3(0,180,0);
                other.GetComponent<AIController>().runEffect.gameObject.SetActive(false);
                other.GetComponent<CharacterAnimations>().currentState=CharacterAnimations.AnimationState.Win;
                other.GetComponent<AIController>().enabled =false;
            }
       }

    }
    /// <summary>
    /// Stops a finisher that is not first: hides its run effect, sets Defeated and disables its
    /// controller so it no longer moves.
    /// </summary>
    public void SettingRemainingPlayer(Collider other)
    {
       
            if (other.tag.Contains("Player"))
            {
                other.GetComponent<PlayerController>().runEffect.gameObject.SetActive(false);
                other.GetComponent<CharacterAnimations>().currentState=CharacterAnimations.AnimationState.Defeated;  
                other.GetComponent<PlayerController>().enabled =false;
            }            
            else if (other.tag.Contains("AIEnemy"))
            {    
                other.GetComponent<AIController>().runEffect.gameObject.SetActive(false);
                other.GetComponent<AIController>().enabled =false;
                other.GetComponent<CharacterAnimations>().currentState=CharacterAnimations.AnimationState.Defeated;
            }
    }
}
