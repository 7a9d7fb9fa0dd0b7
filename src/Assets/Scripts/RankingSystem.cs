/*
 * Measures the track as a closed loop of objects tagged Rank. Start collects them in the order
 * FindGameObjectsWithTag returns, stores each gap to the next object in distance, and sums the
 * gaps into totalDistance. PlayerController and PlayerProperties add up leading entries of
 * distance.
 */
using UnityEngine;

public class RankingSystem : MonoBehaviour
{
    public GameObject[] rankObjects;
    public float[] distance;
    public float totalDistance;

    void Start()
    {
        rankObjects =GameObject.FindGameObjectsWithTag("Rank");
        distance = new float[rankObjects.Length];
        DistanceCalculationBetweenRankObjects();
        TotalDistanceBtw();
    }

    public void DistanceCalculationBetweenRankObjects()
    {
        for (int i = 0; i < rankObjects.Length ; i++)
        {
            if (i<rankObjects.Length-1)
            {
        distance[i] =Vector3.Distance(rankObjects[i].transform.position,rankObjects[i+1].transform.position);
                
            }
            // The last entry closes the loop back to object 0. For example, with 4 objects
            // distance[3] is the gap from object 3 to object 0.
            if (i ==rankObjects.Length-1)
            {
        distance[i] =Vector3.Distance(rankObjects[i].transform.position,rankObjects[0].transform.position);
                
            }
        }


    }  

    /// <summary>
    /// Adds to the field's current value, so any Inspector value is included in the total.
    /// </summary>
    void TotalDistanceBtw()
    {
        for (int i = 0; i < distance.Length; i++)
        {
            totalDistance +=distance[i];
            
        }
    }
}
