using UnityEngine;
using UnityEngine.UI;
public class InGame : MonoBehaviour
{
    public Text[] namesTxt;
    public string a,b,c,d;
    void Start()
    {
        for (int i = 0; i < namesTxt.Length; i++)
        {
            transform.Find((i+1).ToString()).gameObject.SetActive(false);
        }    
    }

    void Update()
    {
        namesTxt[3].text =a;
        namesTxt[2].text =b;
        namesTxt[1].text =c;
        namesTxt[0].text =d;
    }
}
