/*
 * Empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class Collisions : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }

      
                
}
