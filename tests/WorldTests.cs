/*
 * Scene tests for movement, camera, minimap, traffic and vehicle scripts. Each test builds the
 * objects that a script reads in an empty scene, runs frames or timed runs, and compares
 * positions, angles, animator parameters, PlayerPrefs or active flags with values worked out from
 * its inputs. MainCamera and Box make the tagged camera and the sized colliders that several tests
 * look up or hit.
 */
using System;
using Invector;
using Invector.CharacterController;
using UnityEngine;
using UnityEngine.AI;
using UnityStandardAssets.Utility;
using Xunit;

public class WorldTests : SceneTest
{
    /// <summary>
    /// The tag lets scripts find it as the main camera; nothing else is set, and the lock-on
    /// expectation below takes a 60 degree vertical view.
    /// </summary>
    static Camera MainCamera()
    {
        return new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
    }

    /// <summary>
    /// Size is the full extent, centred on the position.
    /// </summary>
    static BoxCollider Box(Vector3 position, Vector3 size)
    {
        BoxCollider box = new GameObject("box").AddComponent<BoxCollider>();
        box.transform.position = position;
        box.size = size;
        return box;
    }

    [Fact]
    public void BotWandersToRandomPoints()
    {
        GameObject bot = new GameObject("bot");
        Vector3 start = new Vector3(5, 0, 5);
        bot.transform.position = start;
        NavMeshAgent agent = bot.AddComponent<NavMeshAgent>();
        bot.AddComponent<bl_RandomBot>();
        // One 0.02 s step gives a path to a ground-height point within 50 units of the start, and
        // one more second moves the bot.
        Host.Run(0.02f);
        Assert.True(agent.hasPath);
        Assert.Equal(0, agent.destination.y);
        Assert.True(Vector3.Distance(start, agent.destination) <= 50);
        Host.Run(1);
        Assert.NotEqual(start, bot.transform.position);
    }

    [Fact]
    public void TouchDragTurnsTheCamera()
    {
        cameraMovement look = new GameObject("look").AddComponent<cameraMovement>();
        look.cam = MainCamera();
        // It starts at pitch 10 and yaw 20. A drag of (100, 20) pixels brings it to pitch 9 and
        // yaw 25, so sideways drag adds yaw and upward drag lowers pitch, both at 0.05 degrees per
        // pixel here.
        look.cam.transform.eulerAngles = new Vector3(10, 20, 0);
        Host.Frame(Frame);
        Host.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(100, 100) });
        Host.Frame(Frame);
        Host.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(200, 120) });
        Host.Frame(0.1f);
        Vector3 angles = look.cam.transform.eulerAngles;
        Assert.Equal(9, angles.x, 3);
        Assert.Equal(25, angles.y, 3);
    }

    [Fact]
    public void LockOnPointsSitAboveTheTarget()
    {
        // The box spans y from -1 to 1, so an offset of 0.5 above its top gives (0, 1.5, 10).
        Transform target = Box(new Vector3(0, 0, 10), new Vector3(1, 2, 2)).transform;
        Assert.Equal(new Vector3(0, 1.5f, 10), target.GetPointOffBoundsCenter(0.5f));
        Canvas canvas = new GameObject("canvas").AddComponent<Canvas>();
        canvas.gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(800, 600);
        // The camera is at the origin looking along z, and the canvas half-height is 300. The
        // point lies 1.5 up at depth 10, where the half view height is 10·tan 30°, so y = 1.5 /
        // 5.774 · 300 ≈ 77.9 and x = 0.
        Vector2 onCanvas = target.GetScreenPointOffBoundsCenter(canvas, MainCamera(), 0.5f);
        Assert.Equal(0, onCanvas.x, 3);
        Assert.Equal(1.5 / (10 * Math.Tan(Math.PI / 6)) * 300, onCanvas.y, 3);
    }

    [Fact]
    public void PedestrianWalksWhereTheTrafficAIDrives()
    {
        GameObject walker = new GameObject("pedestrian");
        Rigidbody body = walker.AddComponent<Rigidbody>();
        Animator animator = walker.AddComponent<Animator>();
        // The target (10, 0, 10) lies 45 degrees off forward from the origin. Speed reads 1, and
        // Direction comes out as 45·√0.5 ≈ 31.8.
        walker.AddComponent<TSTrafficAI>().targetPoint = new Vector3(10, 0, 10);
        walker.AddComponent<PedestrianController>();
        Host.Run(0.02f);
        Assert.Equal(1, animator.GetFloat("Speed"));
        Assert.Equal(45 * Math.Sqrt(0.5), animator.GetFloat("Direction"), 3);
        Assert.Equal(RigidbodyConstraints.FreezeRotation, body.constraints);

        // A body velocity of 4 along z, and then along x, each drops Speed to 0.
        body.velocity = new Vector3(0, 0, 4);
        Host.Run(0.02f);
        Assert.Equal(0, animator.GetFloat("Speed"));
        body.velocity = new Vector3(4, 0, 0);
        Host.Run(0.02f);
        Assert.Equal(0, animator.GetFloat("Speed"));
    }

    [Fact]
    public void CarsSpawnInTurns()
    {
        Instantiate_Cars spawner = new GameObject("spawner").AddComponent<Instantiate_Cars>();
        spawner.transform.position = new Vector3(5, 0, 0);
        spawner.car1 = new GameObject("car1") { tag = "Car" };
        spawner.car2 = new GameObject("car2") { tag = "Car" };
        // The templates are tagged Car too, so only names ending in (Clone) are counted.
        Func<GameObject[]> cars = () => Array.FindAll(GameObject.FindGameObjectsWithTag("Car"), c => c.name.EndsWith("(Clone)"));
        // Cars appear between 0.05 and 0.15 s at the spawner's position, between 6.05 and 6.25 s,
        // and between 14.95 and 15.25 s.
        Host.Run(0.05f);
        Assert.Empty(cars());
        Host.Run(0.1f);
        Assert.Single(cars());
        Assert.Equal(spawner.transform.position, cars()[0].transform.position);
        Host.Run(5.9f);
        Assert.Single(cars());
        Host.Run(0.2f);
        Assert.Equal(2, cars().Length);
        Host.Run(8.7f);
        Assert.Equal(2, cars().Length);
        Host.Run(0.3f);
        Assert.Equal(3, cars().Length);
    }

    [Fact]
    public void BobRisesAndSettles()
    {
        LerpControlledBob bob = new LerpControlledBob { BobDuration = 0.5f, BobAmount = 1 };
        // The coroutine runs on a throwaway animflyscript. Thirty 1/60 s frames span the 0.5 s
        // duration, the offset peaks above 0.9, drops between 0 and 0.5 after 0.3 s and is 0 after
        // another 0.3 s.
        new GameObject("camera").AddComponent<animflyscript>().StartCoroutine(bob.DoBobCycle());
        float peak = 0;
        for (int i = 0; i < 30; i++) { Host.Frame(Frame); peak = Math.Max(peak, bob.Offset()); }
        Assert.True(peak > 0.9f);
        Assert.True(bob.Offset() > 0.9f);
        Host.Run(0.3f);
        Assert.True(bob.Offset() < 0.5f && bob.Offset() > 0);
        Host.Run(0.3f);
        Assert.Equal(0, bob.Offset());
    }

    [Fact]
    public void MinimapItemsAndHitEffect()
    {
        MainCamera();
        // The box's near face is at z 9.5, where a click at (400, 300) lands; a click at (0, 0)
        // hits nothing and creates no item.
        Box(new Vector3(0, 0, 10), new Vector3(4, 4, 1));
        bl_MiniMap map = new GameObject("minimap").AddComponent<bl_MiniMap>();
        map.HitEffect = new GameObject("hit");
        map.HitEffect.SetActive(false);
        GameObject example = new GameObject("example");
        example.AddComponent<bl_MMExampleManager>().MiniMap = map;
        example.AddComponent<bl_CreateItemExample>();
        Host.Frame(Frame);

        Host.SetMousePosition(new Vector3(0, 0, 0));
        Host.PressButton("Fire1");
        Host.Frame(Frame);
        Assert.Empty(map.Items);
        Host.SetMousePosition(new Vector3(400, 300, 0));
        Host.PressButton("Fire1");
        Host.Frame(Frame);
        Assert.Equal(new Vector3(0, 0, 9.5f), Assert.Single(map.Items).transform.position);

        // H shows the hit effect, which is hidden again within 1 s.
        Host.PressKey(KeyCode.H);
        Host.Frame(Frame);
        Assert.True(map.HitEffect.activeSelf);
        Host.Run(1);
        Assert.False(map.HitEffect.activeSelf);
    }

    [Fact]
    public void DragonLandsOnGround()
    {
        // The ground top is at y 0. isGrounded reads the current position without a frame, and it
        // flips between heights 3.4 and 3.6.
        Box(new Vector3(0, -0.5f, 0), new Vector3(100, 1, 100));
        GameObject dragon = new GameObject("dragon");
        dragon.AddComponent<CapsuleCollider>();
        DragonGrounded grounded = Wired(dragon.AddComponent<DragonGrounded>());
        grounded.joystick.SetActive(true);
        vThirdPersonController controller = grounded.Player.AddComponent<vThirdPersonController>();
        // The controller starts disabled, so the Grounded trigger can be seen enabling it.
        controller.enabled = false;
        dragon.transform.position = new Vector3(0, 3.4f, 0);
        Host.Frame(Frame);
        Assert.True(grounded.isGrounded());
        dragon.transform.position = new Vector3(0, 3.6f, 0);
        Assert.False(grounded.isGrounded());

        // The trigger sets the Free Movement state, hides the joystick and enables the controller.
        dragon.SendMessage("OnTriggerEnter", Tagged("Grounded"));
        Assert.True(grounded.anim.GetCurrentAnimatorStateInfo(0).IsName("Free Movement"));
        Assert.False(grounded.joystick.activeSelf);
        Assert.True(controller.enabled);
    }

    [Fact]
    public void HornPlaysInsideTheHornZone()
    {
        GameObject car = new GameObject("car");
        car.AddComponent<hornScript>();
        hornScriptplayerPref horn = Wired(new GameObject("horn").AddComponent<hornScriptplayerPref>());
        Collider zone = Tagged("horn");
        Host.Frame(Frame);

        // Entering the zone shows the horn audio after one frame. Staying sets horn to 2, and the
        // next frame returns it to 0. Leaving hides the audio.
        car.SendMessage("OnTriggerEnter", zone);
        Host.Frame(Frame);
        Assert.True(horn.hornAudio.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("horn"));
        car.SendMessage("OnTriggerStay", zone);
        Assert.Equal(2, PlayerPrefs.GetInt("horn"));
        Host.Frame(Frame);
        Assert.Equal(0, PlayerPrefs.GetInt("horn"));

        car.SendMessage("OnTriggerExit", zone);
        Host.Frame(Frame);
        Assert.False(horn.hornAudio.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("horn"));
    }

    [Fact]
    public void TrafficIsDestroyedAtTheEnd()
    {
        GameObject end = new GameObject("end");
        end.AddComponent<destroyCar>();
        Collider traffic = Tagged("Traffic"), player = Tagged("Player");
        end.SendMessage("OnTriggerEnter", traffic);
        end.SendMessage("OnTriggerEnter", player);
        // The collider tagged Traffic is destroyed by the end of the frame; Unity's overloaded ==
        // reports a destroyed object as null, while the Player collider survives.
        Host.Frame(Frame);
        Assert.True(traffic.gameObject == null);
        Assert.False(player.gameObject == null);
    }

    [Fact]
    public void AntiRollBarBalancesTheWheels()
    {
        Box(new Vector3(0, -0.5f, 0), new Vector3(100, 1, 100));
        Rigidbody car = new GameObject("car").AddComponent<Rigidbody>();
        car.mass = 1000;
        TSSimpleCar_Wheel left = new GameObject("left").AddComponent<TSSimpleCar_Wheel>();
        TSSimpleCar_Wheel right = new GameObject("right").AddComponent<TSSimpleCar_Wheel>();
        // The wheels sit at heights 0.2 and 0.4, and the bar gives them equal and opposite forces
        // of 2400.
        left.transform.position = new Vector3(-1, 0.2f, 0);
        right.transform.position = new Vector3(1, 0.4f, 0);
        left.carBody = right.carBody = car;
        TSAntiRollBar bar = new GameObject("bar").AddComponent<TSAntiRollBar>();
        bar.wheel1 = left;
        bar.wheel2 = right;
        Host.Frame(0.02f);
        Assert.Equal(2400, left.AntiRollBarForce, 1);
        Assert.Equal(-2400, right.AntiRollBarForce, 1);
        Host.Frame(0.02f);
        // The expected vertical speed after the second step works out as 2 × 0.8 × 20000 / 1000 ×
        // 0.02 = 0.64.
        Assert.Equal(2 * (0.6f + 0.2f) * 20000 / 1000 * 0.02f, car.velocity.y, 3);
    }

    [Fact]
    public void TextureScrolls()
    {
        vAnimateUV uv = new GameObject("water").AddComponent<vAnimateUV>();
        uv._renderer = uv.gameObject.AddComponent<Renderer>();
        uv._renderer.sharedMaterial = new Material(Shader.Find("Standard"));
        uv.speed = new Vector2(0.5f, 0.25f);
        // The offset is speed times time, so after 2 s it is 0.5 × 2 = 1 and 0.25 × 2 = 0.5, read
        // from the instance material.
        Host.Run(2);
        Vector2 offset = uv._renderer.material.GetTextureOffset("_MainTex");
        Assert.Equal(1, offset.x, 3);
        Assert.Equal(0.5f, offset.y, 3);
    }

    [Fact]
    public void PartsSpin()
    {
        Transform tyre = new GameObject("tyre").AddComponent<tyreMove>().transform;
        Transform direc = new GameObject("tyre2").AddComponent<tyre_Rotate_direc>().transform;
        Transform gangsterTyre = new GameObject("tyre3").AddComponent<tyreMoveGangsterCar>().transform;
        Transform fan = new GameObject("fan").AddComponent<helicopMoveFan>().transform;
        // Ten 1/60 s frames give 3.5, 2.5 and 3 degrees of x per frame for the tyres and 0.5
        // degrees of y for the fan.
        Host.Run(10 * Frame);
        Assert.Equal(35, tyre.eulerAngles.x, 2);
        Assert.Equal(25, direc.eulerAngles.x, 2);
        Assert.Equal(30, gangsterTyre.eulerAngles.x, 2);
        Assert.Equal(5, fan.eulerAngles.y, 2);
    }

    [Fact]
    public void MoversGoAlongTheirOwnAxes()
    {
        Transform car = new GameObject("car").AddComponent<traffic_move>().transform;
        Transform gangster = new GameObject("gangster").AddComponent<gangstermove>().transform;
        // After a 90 degree turn about y, local forward maps to world +x and local right to world
        // −z. traffic_move goes 0.5 forward and gangstermove 0.5 to its right over ten frames.
        car.eulerAngles = gangster.eulerAngles = new Vector3(0, 90, 0);
        Host.Run(10 * Frame);
        Assert.Equal(new Vector3(0.5f, 0, 0), car.position);
        Assert.Equal(new Vector3(0, 0, -0.5f), gangster.position);
    }
}
