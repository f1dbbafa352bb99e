// The example host: builds the scenes as the editor would, runs frames on typed lines, shows the level.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Play
{
    public static void Scenes()
    {
        SceneManager.scenes["title"] = () => new GameObject().AddComponent<start>();
        SceneManager.scenes["cloudy day"] = () =>
        {
            var text = new GameObject();
            text.SetActive(false);
            var b = new GameObject();
            var counter = b.AddComponent<GameOver>();
            // The bird and the GameOver component share one hidden object, and Line reports game
            // over once that object has been made active.
            b.AddComponent<bird>().gameOvertext = counter.gameOvertext = text;
            b.AddComponent<Rigidbody2D>();
            counter.scoreText = new GameObject().AddComponent<Text>();
            counter.scoreText.text = "score:0";
            var prefab = new GameObject();
            prefab.AddComponent<pipe>();
            // The template stays inactive, so frames and Find skip it; copies made from it by
            // Instantiate are new objects and start active.
            prefab.SetActive(false);
            var s = new GameObject().AddComponent<spawner>();
            s.pipe = prefab;
            s.bird = b;
        };
        SceneManager.LoadScene("title");
    }

    /// <summary>
    /// Only components of active objects count, in creation order.
    /// </summary>
    public static T[] Find<T>() => GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();

    public static string Line(string line)
    {
        if (line == "L") Input.mouse = 0;
        if (line == "R") Input.mouse = 1;
        if (line == "E") Input.key = KeyCode.Escape;
        // A number runs that many frames ("10" runs ten, "0" none), and any other line runs one;
        // Frame clears the input after the first of them.
        for (int i = int.TryParse(line, out int n) ? n : 1; i > 0; i--) Application.Frame();
        var b = Find<bird>().FirstOrDefault();
        var shown = SceneManager.GetActiveScene().name;
        // The title scene has no bird, so only the scene name is shown, and H and G do nothing.
        if (b == null) return shown;
        // These messages are sent after the frames, so their effect already shows in this line's
        // report.
        if (line == "H") b.gameObject.SendMessage("OnCollisionEnter2D");
        if (line == "G") b.gameObject.SendMessage("OnTriggerEnter2D");
        shown += $" | bird {b.transform.position.y:F2} | pipes";
        foreach (var p in Find<pipe>()) shown += $" {p.transform.position.x:F2},{p.transform.position.y:F2}";
        shown += " | " + Find<Text>()[0].text;
        return b.gameOvertext.activeSelf ? shown + " | game over" : shown;
    }

    static void Main()
    {
        Scenes();
        string line;
        while (Application.isPlaying && (line = Console.ReadLine()) != null) Console.WriteLine(Line(line));
    }
}
