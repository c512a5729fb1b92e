// Stand-in for the Unity engine: its scenes and their frames; colliders are unit boxes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Dictionary<string, Action> scenes = new();
    public static List<GameObject> objects = new();
    public static string active;
    static string next;
    internal static List<(GameObject owner, Action action, float due, float repeat)> timers = new();
    static HashSet<(Collider2D, Collider2D)> touching = new();

    public static void LoadScene(string name)
    {
        next = name;
    }

    public static void RunFrame(float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        List<GameObject> shown = objects.Where(o => o.activeSelf).ToList();
        List<MonoBehaviour> scripts = shown.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        scripts.Where(s => !s.started).ToList().ForEach(s => { s.started = true; s.Call("Start"); });
        scripts.ForEach(s => s.Call("Update"));
        List<Collider2D> colliders = shown.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
        // Unlike Unity, contact here needs no Rigidbody2D or isTrigger: centers less than one unit
        // apart on both axes call OnTriggerEnter2D once per entry on each side.
        foreach (var (a, b) in colliders.SelectMany(a => colliders.Where(b => b != a).Select(b => (a, b))))
        {
            Vector3 d = a.transform.position - b.transform.position;
            if (Math.Abs(d.x) >= 1 || Math.Abs(d.y) >= 1)
            {
                touching.Remove((a, b));
            }
            else if (touching.Add((a, b)))
            {
                a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => s.Call("OnTriggerEnter2D", b));
            }
        }
        foreach (var timer in timers.Where(t => t.due <= Time.time).ToList())
        {
            timers.Remove(timer);
            if (timer.repeat > 0)
            {
                timers.Add((timer.owner, timer.action, timer.due + timer.repeat, timer.repeat));
            }
            timer.action();
        }
        if (next != null)
        {
            (active, next) = (next, null);
            objects.Clear();
            scenes[active]();
        }
        timers.RemoveAll(t => !objects.Contains(t.owner));
    }
}
