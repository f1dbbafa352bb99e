using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Start screen: left click loads the level scene by name, Escape quits.
/// </summary>
public class start : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetMouseButtonDown(0))
        {
            // The name must match the scene exactly, including the space.
            SceneManager.LoadScene("cloudy day");
        }
         if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
