/*
 * Start menu that shows the saved level number and the next one. Play loads the scene named after
 * CurrentLevel (default 1) and requests an ad from SDKManager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour
{
    public Image fillImg1,fillImg2;
    public Text currentLevel, nextLevel;
    public Sprite filledImg1,filledImg2;
    // Start is called before the first frame update
    void Start()
    {
        fillImg1.sprite =filledImg1;
        int lvl = PlayerPrefs.GetInt("CurrentLevel", 1);
        currentLevel.text = lvl.ToString();
        nextLevel.text = (lvl + 1).ToString();
    }

    public void Play()
    {
        fillImg2.sprite =filledImg2;
        // Requires a scene whose name is the level number, such as "1", to be loadable.
        SceneManager.LoadScene(PlayerPrefs.GetInt("CurrentLevel", 1).ToString());
        FindObjectOfType<SDKManager>().ShowAdvertising(ShowAdvertisingCode._CHAPING, "1", "", EventTypeCodeRewardADSCode.NONE);
    }
}
