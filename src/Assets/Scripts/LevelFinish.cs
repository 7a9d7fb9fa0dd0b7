/*
 * End-of-level screen. It shows the current and next level numbers from the CurrentLevel
 * preference, sets the filled sprites, and copies the four finisher names from GameManager every
 * frame. exit returns to StartScene and requests an ad through SDKManager. Next loads the
 * following numbered scene, wrapping back to 1, and saves it as CurrentLevel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelFinish : MonoBehaviour
{
    public Text nameTxt1, nameTxt2, nameTxt3, nameTxt4, currentLvl, nextLvl;
    public Image currentLvlImg, nextLvlImg, fillImg;
    public Sprite currentLvlFilledImg, nextLvlFilledImg,filledImg;
    GameManager gmScript;

    // Start is called before the first frame update
    void Start()
    {
        gmScript = FindObjectOfType<GameManager>();
        int lvl = PlayerPrefs.GetInt("CurrentLevel", 1);
        currentLvl.text = lvl.ToString();
        nextLvl.text = (lvl + 1).ToString();
        // Clearing the listeners first makes exit the only handler on the Exit button, even if
        // others were assigned in the Inspector.
        transform.Find("Exit").GetComponent<Button>().onClick.RemoveAllListeners();
        transform.Find("Exit").GetComponent<Button>().onClick.AddListener(exit);
        currentLvlImg.sprite = currentLvlFilledImg;
        nextLvlImg.sprite = nextLvlFilledImg;
        

        fillImg.sprite =filledImg;
    }

    // Update is called once per frame
    void Update()
    {
        GivingRanks();
    }

    public void exit()
    {
        SceneManager.LoadScene("StartScene");
        FindObjectOfType<SDKManager>().ShowAdvertising(ShowAdvertisingCode._CHAPING, "1", "", EventTypeCodeRewardADSCode.NONE);

        // Restores normal time scale so the loaded scene does not inherit a changed one.
        Time.timeScale = 1f;
    }

    public void Next()
    {
        // Scene names must be plain integers or int.Parse throws. For example, from scene "5"
        // nextLevel is 6, which wraps to 1, so scenes 1 to 5 repeat in a loop.
        int nextLevel = int.Parse(SceneManager.GetActiveScene().name) + 1;
        if (nextLevel >= 6)
        {
            nextLevel = 1;
        }
        SceneManager.LoadScene(nextLevel.ToString());
 
        Time.timeScale = 1f;
        // Saved so MenuScript and this screen show the new level number when they next start.
        PlayerPrefs.SetInt("CurrentLevel", nextLevel);
    }

    public void GivingRanks()
    {
            nameTxt1.text =gmScript.firstWinner;       
            nameTxt2.text =gmScript.secondWinner;
            nameTxt3.text =gmScript.thirdWinner;
            nameTxt4.text =gmScript.fourthWinner;
        
    }
}
