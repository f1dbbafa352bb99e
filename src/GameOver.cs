/*
 * Keeps score and game-over state. Start publishes this object as the static instance, each
 * trigger entry adds a point, and once BirdDied shows the text, later triggers stop scoring.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{
    public static GameOver instance;
    public Text scoreText;
    public float scrollSpeed = -1.5f;
    public GameObject gameOvertext;
    int score;
    public bool gameOver   = false;
    void Start()
    {
        instance = this;
    }
    void Update () 
    {
    }
    public void BirdSCored () 
    {
            // After BirdDied, the score stays frozen.
            if (gameOver)
                return;  
            score++;
            scoreText.text = "score:" + score;
    }
     void OnTriggerEnter2D(Collider2D collision)
    {
        //increase the score 
        BirdSCored();
    }
    public void BirdDied () 
    {
            Debug.Log("hi");
            gameOvertext.SetActive(true);
            gameOver = true;
    }
}
