/*
 * Turns a clicked UI button into a game start by passing this button's Difficulty value to the
 * scene's GameManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class DifficultyScript : MonoBehaviour
{
    private Button Button;
    private GameManager gamemanager;
    public int Difficulty;
    void Start()
    {
        Button = GetComponent<Button>();
        gamemanager = GameObject.Find("GameManager").GetComponent<GameManager>();
        Button.onClick.AddListener(setdifficulty);
    }
        
    void Update()
    {
        
    }

    void setdifficulty()
    {
        // Difficulty is the divisor for the spawn interval.
        gamemanager.startgame(Difficulty);
    }
}
