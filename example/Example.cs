// The start, in Unity's place: builds and plays the scenes.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

static class Example
{
    static GameManager manager;
    static Player_controller player;

    /// <summary>
    /// Runs from SceneManager.LoadScene after the scene list is cleared; every scene gets a
    /// GameManager, but only the scene named by its game field also gets the UI, player and spawner
    /// wiring.
    /// </summary>
    static void Build(string scene)
    {
        manager = new GameObject().AddComponent<GameManager>();
        if (scene != manager.game)
        {
            return;
        }
        manager.gameover_ui = new GameObject();
        manager.text = new TMPro.TextMeshProUGUI();
        player = new GameObject().AddComponent<Player_controller>();
        player.GameManager = manager.gameObject;
        player.partical = new ParticleSystem();
        var spawner = new GameObject().AddComponent<SpawnManager>();
        spawner.GameManager = manager.gameObject;
        spawner.Points = [new GameObject(), new GameObject(), new GameObject()];
        spawner.Block = new GameObject { tag = "Enemy" };
        spawner.Block.AddComponent<Rigidbody2D>();
        spawner.Block.AddComponent<outofscreen>();
        // Takes the block template out of the scene list, so frames do not update it and enemy
        // queries skip it; clones made from it still get its tag and components.
        GameObject.scene.Remove(spawner.Block);
    }

    static void Main()
    {
        // LoadScene calls this hook, so it has to be set first.
        SceneManager.build = Build;
        SceneManager.LoadScene("menu");
        Predicate<GameObject> enemy = obj => obj.CompareTag("Enemy");
        // Each input line is one step: apply a command, set the axis, advance ten frames of 0.1 s
        // (one second at time scale 1), then print the state.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            switch (line)
            {
                case "play": manager.playgame(); break;
                case "restart": manager.restart(); break;
                case "hit": GameObject.scene.FindAll(enemy).ForEach(block => player.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = block })); break;
                case "off": GameObject.scene.FindAll(enemy).ForEach(block => block.SendMessage("OnBecameInvisible")); break;
            }
            // Any line other than left or right, commands included, sets the axis back to 0.
            Input.horizontal = line == "left" ? -1 : line == "right" ? 1 : 0;
            Enumerable.Repeat(0.1f, 10).ToList().ForEach(Time.Frame);
            var gravity = GameObject.scene.FindAll(enemy).Select(block => block.GetComponent<Rigidbody2D>().gravityScale);
            Console.WriteLine($"{manager.text?.text} x {player?.transform.position.x} blocks {string.Join(" ", gravity)}{(manager.gameover_ui?.activeSelf == true ? " GAME OVER" : "")}");
        }
    }
}
