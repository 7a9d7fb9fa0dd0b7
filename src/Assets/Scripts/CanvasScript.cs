/*
 * Turns on the win or fail screen object on request; neither method touches the in-game HUD.
 */
using UnityEngine;

public class CanvasScript : MonoBehaviour
{
    public GameObject inGame, winScreen, failScreen;

    public void gameWin()
    {
        winScreen.SetActive(true);
    }

    public void gameFail()
    {
        failScreen.SetActive(true);
    }
}
