/*
 * Reuses a fixed pool of pipes rather than creating new ones. Start parks arraySize copies at y =
 * -30, x = 0, 10, 20 and so on. Every spawnGap seconds, Update moves the next copy to x = 30 at a
 * random height.
 */
using UnityEngine;

public class spawner : MonoBehaviour
{
    public int arraySize = 5;
    public GameObject pipe;
    public GameObject bird;
    GameObject[] pipes;

    int curPipe = 0;

    public float spawnGap = 4f;
    /// <summary>
    /// Starting at the default gap moves the first pipe on the first frame.
    /// </summary>
    float time = 4f;
    // Start is called before the first frame update
    void Start()
    {
        pipes = new GameObject[arraySize];

        for(int i = 0; i < arraySize; i++)
        {
            pipes[i] = Instantiate(this.pipe, new Vector2(i * 10, -30), Quaternion.identity);
        }
    }

    // Update is called once per frame
    void Update()
    {
        time = time + Time.deltaTime;
        if(time >= spawnGap)
        {
            time = 0;
            float randY = Random.Range(1f, 9f);

            pipes[curPipe].transform.position = new Vector2(30, randY);

            curPipe++;

            // With five pipes, each one is reused every fifth gap.
            if(curPipe >= arraySize)
            {
                curPipe = 0;
            }
        }
    
    }
}
