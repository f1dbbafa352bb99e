using UnityEngine;

/// <summary>
/// Slides the object left at speed units per second, independent of frame rate.
/// </summary>
public class pipe : MonoBehaviour
{
    public float speed = 3f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 pos = transform.position;
        pos.x -= speed * Time.deltaTime;
        transform.position = pos;
    }
}
