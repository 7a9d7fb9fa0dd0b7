using UnityEngine;

public class StartCollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        // A Unity object converts to true only when the component exists. Such racers are turned
        // to face 90 degrees.
        if (other.GetComponent<PlayerProperties>()== true)
        {
            other.transform.eulerAngles =new Vector3(0,90,0);
        }
    }
}
