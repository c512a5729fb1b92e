// The start, the engine's host part: builds the scenes, runs frames from typed commands, prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static Dictionary<string, Action> buttons;
    public static GameObject player;

    public static void Main()
    {
        Start();
        while (Console.ReadLine() is string line)
        {
            Console.WriteLine(Run(line));
        }
    }

    public static void Start()
    {
        // The home builder also replaces the command table, so Play is the only command there;
        // calling Start again just overwrites both builders.
        SceneManager.scenes["home"] = () => buttons = new() { ["Play"] = Add("Play").AddComponent<scenechangehomeplay>().StartPlay };
        SceneManager.scenes["Play"] = BuildPlay;
        SceneManager.LoadScene("home");
        // A zero-length frame applies the pending load at its end, building the home scene and
        // filling buttons, which Run needs before its first lookup.
        SceneManager.RunFrame(0);
    }

    public static string Run(string line)
    {
        // The appended space makes Split give at least two words, so words[1] exists even for a
        // bare command: "left" gives "left" and "".
        string[] words = (line + " ").Split(' ');
        // The default is one frame, and esc runs two frames with Escape held; the input values
        // stay set across all frames of the command.
        float seconds = words[0] == "esc" ? 2 / 60f : 1 / 60f;
        Input.horizontal = words[0] == "left" ? -1 : words[0] == "right" ? 1 : 0;
        Input.held = words[0] == "esc" ? KeyCode.Escape : null;
        // A button click is followed by the default single frame. Any other word must be esc, or
        // left, right or wait with a number; otherwise the help text returns and no frame runs, as
        // with "left" alone.
        if (buttons.TryGetValue(words[0], out Action click))
        {
            click();
        }
        else if (words[0] != "esc" && !(words[0] is "left" or "right" or "wait" && float.TryParse(words[1], out seconds)))
        {
            return "commands: " + string.Join(", ", buttons.Keys) + ", esc, left N, right N, wait N";
        }
        // Each frame is 1/60 s before timeScale, so "left 0.5" runs Math.Round(30) = 30 frames.
        for (int i = 0; i < Math.Round(seconds * 60); i++)
        {
            SceneManager.RunFrame(1f / 60);
        }
        List<GameObject> objects = SceneManager.objects;
        if (SceneManager.active == "home")
        {
            return "home";
        }
        // Only active objects with no components are listed; in Play these are the bare title,
        // panel and icon objects made by Add.
        string shown = string.Join(", ", objects.Where(o => o.activeSelf && o.components.Count == 0).Select(o => o.name));
        string who = $"x {player.transform.position.x:0.##} facing " + (player.GetComponent<SpriteRenderer>().flipX ? "left" : "right");
        // objects[0] is GameManager because BuildPlay adds it first, and its Text holds the score
        // line; the player reads gone once its object leaves the scene list.
        return $"Play | {objects[0].GetComponent<Text>().text} | shown: {shown} | player {(objects.Contains(player) ? who : "gone")}"
            + $" | obstacles {objects.Count(o => o.name == "Obstacle")} | generators {objects.Count(o => o.name == "Generator")} | time scale {Time.timeScale}";
    }

    /// <summary>
    /// Inactive objects get no Start or Update calls and stay out of the shown list until SetActive
    /// turns them on.
    /// </summary>
    static GameObject Add(string name, bool active = true)
    {
        GameObject obj = new() { name = name, activeSelf = active };
        SceneManager.objects.Add(obj);
        return obj;
    }

    static void BuildPlay()
    {
        GameObject manager = Add("GameManager");
        manager.AddComponent<GameMaster>().scoreText = manager.AddComponent<Text>();
        GameManager titles = manager.AddComponent<GameManager>();
        titles.phase1Title = Add("Phase 1", false);
        titles.phase2Title = Add("Phase 2", false);
        ESCClicker esc = Add("ESC").AddComponent<ESCClicker>();
        esc.EscCanvas = Add("control panel", false);
        esc.GameManager = manager;
        player = Add("Player");
        player.transform.position = new Vector3(0, -4, 0);
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Collider2D>();
        PlayerMovement movement = player.AddComponent<PlayerMovement>();
        esc.destoyIcon = movement.destoyIcon = Add("game over", false);
        movement.GameManager = manager;
        // The Generator and Obstacle templates are never added to the scene list, so they run no
        // scripts and are not counted; only the Instantiate copy at y 6 is in the scene, giving
        // generators 1.
        EntityGenarator generator = new GameObject { name = "Generator" }.AddComponent<EntityGenarator>();
        generator.enemyPrefab = new GameObject { name = "Obstacle" };
        generator.enemyPrefab.AddComponent<SpriteRenderer>();
        generator.enemyPrefab.AddComponent<Collider2D>();
        generator.enemyPrefab.AddComponent<EntityMoveUP>();
        generator.genaratorPrefab = generator.gameObject;
        MonoBehaviour.Instantiate(generator.gameObject, new Vector3(0, 6, 0), default);
        buttons = new() { ["Control"] = esc.onEscClick, ["Return"] = esc.Return, ["Restart"] = titles.ReStart,
            ["Home"] = Add("Home").AddComponent<scenereturn>().StartHome };
    }
}
