using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Handles the player's bird: left click sets upward speed, any collision marks it dead and shows
/// the game-over text, right click then reloads the scene.
/// </summary>
public class bird : MonoBehaviour
{
    private bool isDead;
    private Rigidbody2D mybody;
    public GameObject gameOvertext;
    public bool gameOver;
    public static GameOver instance;
    public Scene CloudyDay;
    public float jumpForce = 200f;
    // Start is called before the first frame update
    void Start()
    {
        mybody = GetComponent<Rigidbody2D>();
        gameOver = false;
    }

    void FixedUpdate()
    {
        
    }
    private void Birdjump()
    {
        if (Input.GetMouseButtonDown(0) && isDead == false)
        {
            // Sets vertical velocity outright rather than adding force, so each jump gives the
            // same lift whatever the fall speed.
            mybody.velocity = new Vector2(mybody.velocity.x, jumpForce);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    void Update()
    {
        Birdjump();
        Debug.Log(gameOver);
            //RESTART GAME IF TRUE
            if (gameOver && Input.GetMouseButtonDown(1))
            {
            SceneManager.LoadScene (SceneManager.GetActiveScene().name);
                Debug.Log("AdasdHI");
            }
        }
 
    /// <summary>
    /// Any collision at all counts as death; there is no check of what was hit.
    /// </summary>
    private void OnCollisionEnter2D()
    {
        isDead = true;
        BirdDied();
    }
    public void BirdDied () 
    {
            gameOvertext.SetActive(true);
            gameOver = true;
            GameOver.instance.BirdDied();
    }
}
