// The level's states, on the Canvas.
using UnityEngine;

public class GameStates : MonoBehaviour
{
    public GameObject LevelFailPanel;
    public void LevelFail()
    {
        LevelFailPanel.SetActive(true);
    }
}
