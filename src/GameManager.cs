/*
 * Keeps the game-over flag and score that other scripts set, shows the game-over panel and score
 * text each frame, and reloads or switches scenes.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using TMPro;
using System;

public class GameManager : MonoBehaviour
{
    public bool GameOver;
    public GameObject gameover_ui;
    public String game="level";
    public int score;
    public TextMeshProUGUI text;
    void Start()
    { if(gameover_ui != null){
          gameover_ui.SetActive(false);
      }
      // Time scale survives scene loads, so a restart after the slowed collision needs it reset.
      Time.timeScale = 1;
    }

    
    void Update()
    {
       if(GameOver == true){
           gameover_ui.SetActive(true);
       }
       if(text != null){
           text.text = "Score : " + score.ToString();
       }
    }

    public void restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void playgame(){
        SceneManager.LoadScene(game);
    }
}
