// Plays the Unity player's part: the scenes as the editor holds them, and the frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // Main starts with a lone Menu object; the Crossbear layout is built only when something
        // calls LoadScene with that name.
        SceneManager.layouts["Crossbear"] = Crossbear;
        Add<MenuManagerScript>("Menu");
        // Each input line is one frame; the loop stops at end of input or once Application.Quit
        // sets the flag.
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
        {
            Play(line);
            foreach (var logic in All<LogicScript>())
            {
                Console.WriteLine($"{All<Rigidbody2D>()[0].velocity} arrows {All<ArrowScipt>().Length} bamboo {All<BambooScript>().Length} score {logic.scoreText.text}{(logic.gameOverScreen.activeSelf ? " game over" : "")}");
            }
        }
    }

    public static void Crossbear()
    {
        var logic = Add<LogicScript>("Logic");
        logic.scoreText = logic.gameObject.AddComponent<Text>();
        logic.gameOverScreen = Add<MenuManagerScript>("Menu").gameObject;
        logic.gameOverScreen.SetActive(false);

        var bear = Add<BearMoveScript>("Bear");
        bear.gameObject.AddComponent<Rigidbody2D>();
        bear.gameObject.AddComponent<Collider2D>();
        // Objects made with new rather than Add stay out of the scene list, so they get no frames
        // and no tag lookup finds them.
        bear.CrossbowSpawn = new GameObject("Untagged").transform;
        bear.ArrowProjectile = new GameObject("Arrow");
        bear.ArrowProjectile.AddComponent<Collider2D>();
        bear.ArrowProjectile.AddComponent<ArrowScipt>();

        var bamboo = new GameObject("Untagged").AddComponent<BambooScript>();
        var parts = bamboo.transform.children;
        // Children in this order: two stalk parts, the balloon, then the Middle that parts[3]
        // reaches below; each gets a collider so contact words can reach it.
        parts.AddRange(new[] { bamboo.BamTop = new("Bamboo"), bamboo.BamBottom = new("Bamboo"), bamboo.Balloon = new("Balloon"), new("Middle") });
        parts.ForEach(part => part.AddComponent<Collider2D>());
        bamboo.Balloon.AddComponent<BalloonScript>().bambooScript = bamboo;
        parts[3].AddComponent<MiddleScript>();

        // Before the spawner: sets the first bamboo's speed.
        var timer = Add<DifficultyTimerScript>("Untagged");
        timer.BambooScript = bamboo;
        var spawner = Add<SpawnScript>("Untagged");
        spawner.Bamboo = bamboo.gameObject;
        spawner.transform.position = new Vector3(20, 0, 0);
        spawner.gameObject.AddComponent<UpdateSpawnPositionScript>();
        timer.spawnScript = spawner;
    }

    static T Add<T>(string tag) where T : Component, new()
    {
        var gameObject = new GameObject(tag);
        SceneManager.scene.Add(gameObject);
        return gameObject.AddComponent<T>();
    }

    public static T[] All<T>() => SceneManager.scene.Select(g => g.GetComponent<T>()).Where(c => c != null).ToArray();

    // A 0.02 s frame: keys (w a d space), clicks on the Menu, contacts (TagA/TagB).
    public static void Play(string line)
    {
        // Each word is tried as a key name in any case first, then as a TagA/TagB contact, else
        // sent to the Menu: 'space' sets KeyCode.Space, 'Arrow/Balloon' finds two colliders,
        // 'LoadGame' splits into one tag and goes to the Menu.
        foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            var colliders = word.Split('/').Select(tag => GameObject.FindGameObjectWithTag(tag)?.GetComponent<Collider2D>()).ToList();
            if (Enum.TryParse(word, true, out KeyCode key))
            {
                Input.keys.Add(key);
            }
            else if (colliders.Count < 2)
            {
                GameObject.FindGameObjectWithTag("Menu").SendMessage(word);
            }
            else
            {
                // Zipping the list with its reverse hands each side the other: for Bear/Middle,
                // Bear receives Middle's collider and Middle receives Bear's.
                foreach (var (self, other) in colliders.Zip(colliders.AsEnumerable().Reverse()))
                {
                    // Both messages go out; a script without the method is skipped, so one word
                    // serves collision and trigger handlers alike.
                    self.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { collider = other });
                    self.gameObject.SendMessage("OnTriggerEnter2D", other);
                }
            }
        }
        // Keys stay set through the frame so FixedUpdate and Update both see them, then are
        // cleared so a press lasts one frame.
        SceneManager.Frame(0.02f);
        Input.keys.Clear();
    }
}
