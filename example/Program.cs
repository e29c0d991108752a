// The host's part for the charge-jump level, which Unity would do from the level's scene: it builds
// the scene's objects, adds the game's components, sets their fields as the scene would, makes
// NewJumper the active level and runs frames at 60 per second.
using System;
using System.Globalization;
using EZCameraShake;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

static class Program
{
    static Material NewMaterial(string name)
    {
        return new Material(Shader.Find("Standard")) { name = name };
    }

    static void Main(string[] args)
    {
        float held = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 4f;

        GameObject jumper = new GameObject("jumperCharacter");
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.transform.position = new Vector3(0, 2, -6);
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraShaker>();
        camera.AddComponent<MotionBlur>();
        GameObject[] bars = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            bars[i] = new GameObject("loadingBar" + (i + 1));
            bars[i].AddComponent<Image>();
            bars[i].SetActive(i == 0);
        }
        GameObject[] destinations = new GameObject[9];
        for (int i = 0; i < 9; i++)
        {
            destinations[i] = new GameObject("destination" + (i + 1));
            destinations[i].transform.position = new Vector3(10 * (i + 1), 0, 20);
        }
        GameObject whoosh = new GameObject("whooshSound");
        GameObject powerSound = new GameObject("powerBtnSound");
        whoosh.SetActive(false);
        powerSound.SetActive(false);

        ShakeDemo demo = new GameObject("powerButton").AddComponent<ShakeDemo>();
        demo.jumperCharacter = jumper;
        demo.jumper = jumper.AddComponent<Animator>();
        demo.main_cam_shaker = camera;
        demo.loadingbar1 = bars[0];
        demo.loadingBar2 = bars[1];
        demo.loadingBar3 = bars[2];
        demo.firstDestination = destinations[0];
        demo.secndDes = destinations[1];
        demo.thirddes = destinations[2];
        demo.fourthDes = destinations[3];
        demo.FifthDes = destinations[4];
        demo.SixthDes = destinations[5];
        demo.SevenDes = destinations[6];
        demo.EightDeS = destinations[7];
        demo.ninthdes = destinations[8];
        demo.whooshSound = whoosh;
        demo.powerBtnSound = powerSound;
        demo.speed = 20;
        demo.body = NewMaterial("body");
        demo.feet = NewMaterial("feet");
        demo.shoes = NewMaterial("shoes");
        demo.head = NewMaterial("head");
        demo.eyes = NewMaterial("eyes");
        demo.hand = NewMaterial("hand");
        demo.pent = NewMaterial("pent");
        demo.cap = NewMaterial("cap");

        Application.LoadLevel("NewJumper");
        Host.Frame(1f / 60);
        Vector3 rest = camera.transform.position;

        Console.WriteLine("Press the power button and hold it for " + held.ToString(CultureInfo.InvariantCulture) + " s");
        demo.OnPointerDown(new PointerEventData());
        int whole = (int)held;
        for (int second = 1; second <= whole; second++)
        {
            Host.Run(1);
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                "{0} s: charge {1:F1}, bars {2:F2} {3:F2} {4:F2}, body alpha {5:F2}, camera {6:F3} from rest",
                second, demo.currentamount, bars[0].GetComponent<Image>().fillAmount, bars[1].GetComponent<Image>().fillAmount,
                bars[2].GetComponent<Image>().fillAmount, demo.body.color.a, Vector3.Distance(camera.transform.position, rest)));
        }
        Host.Run(held - whole);

        demo.OnPointerUp(new PointerEventData());
        GameObject standing = Array.Find(destinations, d => d.transform.position == jumper.transform.position);
        Console.WriteLine("Released: the character stands " + (standing == null ? "where it was" : "at " + standing.name));
        Console.WriteLine("Keys left: jump " + PlayerPrefs.GetInt("jump") + ", destination " + PlayerPrefs.GetInt("destination")
            + ", destination1 " + PlayerPrefs.GetInt("destination1"));

        Host.Run(2);
        Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "2 s later: body alpha {0:F2}, render queue {1}",
            demo.body.color.a, demo.body.renderQueue));
    }
}
