/*
 * Runs a round. startgame resets the score, divides the spawn interval by the chosen difficulty
 * and starts a coroutine that instantiates random target prefabs while isgameactive holds. Targets
 * report points through updatescore and call gameover, which clears that flag so the spawn loop
 * ends. restartgame reloads the scene, which resets every field.
 */
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public List<GameObject> targets;
    public TextMeshProUGUI ScoreText;
    public TextMeshProUGUI gameovertext;
    private int score;

    public Button restartButton;

    public bool isgameactive;

    public GameObject TitleScreen;

    public AudioSource SFXboom;
    public AudioSource SFXgameover;
    public AudioSource BGmusic;
    public AudioSource SFXrandom;

    private float SpawnRate = 1.0f;

    public TextMeshProUGUI Scoretext;
    
    void Start()
    {
        
    }
        
    void Update()
    {
        
        
    }

    IEnumerator SpawnTarget()
    {
        // The flag is checked only before each wait, so one more target can still spawn after
        // gameover.
        while (isgameactive)
        {
            yield return new WaitForSeconds(SpawnRate);
            int index = Random.Range(0, targets.Count);
            Instantiate(targets[index]);
            ScoreText.gameObject.SetActive(true);
        }
    }

    public void updatescore(int scoreadd)
    {
        score += scoreadd;
        ScoreText.text ="Score " + score;
    }

    public void gameover()
    {
        restartButton.gameObject.SetActive(true);
        gameovertext.gameObject.SetActive(true);
        isgameactive = false;
        BGmusic.Stop();
        SFXgameover.Play();
    }

    public void restartgame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);  
    }

    public void startgame(int difficulty)
    {
        isgameactive = true;
        score = 0;
        
        // With difficulty 2 the one-second wait becomes 0.5 seconds.
        SpawnRate /= difficulty;
        StartCoroutine(SpawnTarget());
        updatescore(0);
        TitleScreen.gameObject.SetActive(false);
    }
}
