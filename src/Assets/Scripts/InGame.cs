/*
 * Shows the running order. Start hides the child objects named 1 to N, where N is the number of
 * namesTxt entries. Update copies the four names set by GameManager into namesTxt, with index 0
 * getting firstName.
 */
using UnityEngine;
using UnityEngine.UI;
public class InGame : MonoBehaviour
{
    public Text[] namesTxt;
    public string fourthName,thirdName,secondName,firstName;
    void Start()
    {
        for (int i = 0; i < namesTxt.Length; i++)
        {
            transform.Find((i+1).ToString()).gameObject.SetActive(false);
        }    
    }

    void Update()
    {
        namesTxt[3].text =fourthName;
        namesTxt[2].text =thirdName;
        namesTxt[1].text =secondName;
        namesTxt[0].text =firstName;
    }
}
