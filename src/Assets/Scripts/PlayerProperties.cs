/*
 * Tracks how far a racer has got so GameManager can rank it. Each frame Update measures the
 * straight-line distance to the last checkpoint reached, adds the summed RankingSystem segment
 * lengths for the checkpoints passed, and stores the total in distanceTravelled. CheckPoints sets
 * checkPointTransform and raises checkPoints, and GameManager writes rank.
 */
using UnityEngine;

public class PlayerProperties : MonoBehaviour
{
    public static PlayerProperties instance;
     
    public int checkPoints,rank;
    public float distanceTravelled,checkPointDistance,extraDistance;
    public Transform checkPointTransform;
    private void Awake()
    {
        instance =this;
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void Update()
    {
        // The three steps run in this order so CalculatePosition uses both values from the current
        // frame. checkPointTransform must be set before the first Update.
        DistanceBetweenPlayerandCheckPoint();
        CalculatingExtraDistance();
        CalculatePosition();
    }

    public void DistanceBetweenPlayerandCheckPoint()
    {
        checkPointDistance = Vector3.Distance(transform.position,checkPointTransform.position);
    }
    /// <summary>
    /// Segment i runs from rank object i to i+1, so passing n checkpoints adds segments 0 to n-1.
    /// For example, segments 20, 35, 50 and 15 with 3 checkpoints give 105. Counts above 4 keep the
    /// last value.
    /// </summary>
    void CalculatingExtraDistance()
    {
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
        // For example, a checkPointDistance of 12 with an extraDistance of 105 gives 117.
        distanceTravelled =checkPointDistance +extraDistance ;
    }
}
