using System;
using System.IO;
using System.Reflection;
using EZCameraShake;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in holds one scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene and cleared PlayerPrefs, as a fresh start of the game would.
public abstract class SceneTest
{
    protected const float Frame = 1f / 60;

    protected SceneTest()
    {
        Host.Reset();
        EnemyCount.enemyCount = 0;
        jumpNowTrafficScript.testing = 0;
        scoreSaved.score = 0;
    }

    // Sets every empty object, animator and material field the way the scene would; the objects
    // start inactive, each at its own place, and loading bars get their Image.
    protected static T Wired<T>(T component) where T : Component
    {
        float x = 0;
        foreach (FieldInfo f in typeof(T).GetFields())
        {
            if (f.GetValue(component) != null) continue;
            if (f.FieldType == typeof(GameObject))
            {
                GameObject o = new GameObject(f.Name);
                o.transform.position = new Vector3(x += 10, 0, 0);
                if (f.Name.StartsWith("loading")) o.AddComponent<Image>();
                o.SetActive(false);
                f.SetValue(component, o);
            }
            else if (f.FieldType == typeof(Animator)) f.SetValue(component, new GameObject(f.Name).AddComponent<Animator>());
            else if (f.FieldType == typeof(Material)) f.SetValue(component, new Material(Shader.Find("Standard")) { name = f.Name });
        }
        return component;
    }

    protected static GameObject Field(object component, string name)
    {
        return (GameObject)component.GetType().GetField(name).GetValue(component);
    }

    // A power button of the charge-jump levels, with the camera that shakes, in the given level.
    protected static T ChargeButton<T>(string level) where T : MonoBehaviour
    {
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<CameraShaker>();
        camera.AddComponent<MotionBlur>();
        T button = new GameObject("powerButton").AddComponent<T>();
        typeof(T).GetField("main_cam_shaker").SetValue(button, camera);
        typeof(T).GetField("speed").SetValue(button, 20f);
        Wired(button);
        Application.LoadLevel(level);
        Host.Frame(Frame);
        return button;
    }

    protected static Collider Tagged(string tag)
    {
        return new GameObject(tag) { tag = tag }.AddComponent<BoxCollider>();
    }

    // What the scripts log while the action runs.
    protected static string Logged(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try { action(); } finally { Console.SetOut(console); }
        return log.ToString();
    }
}
