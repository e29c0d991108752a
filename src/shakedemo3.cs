/*
 * Drives a hold-to-charge interaction: while the pointer is held on this object, thirteen
 * materials fade out, a charge value fills three UI bars and the camera shakes harder in timed
 * steps, and on release all of it is wound back. OnPointerDown switches the materials to
 * alpha-blended rendering, starts a sustained shake, schedules fifteen escalating one-shot shakes
 * and sets the charging flag that LateUpdate reads every frame. LateUpdate takes one of two
 * branches: while charging it advances the fade and the charge, and once released it fades the
 * materials back in, restores opaque rendering, fades out the shake and empties the bars.
 * OnPointerUp reads the charge window stored under the "jump" PlayerPrefs key, swaps in the other
 * character objects when the release fell inside it, cancels pending shakes and hands the fade-in
 * over to LateUpdate.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using EZCameraShake;

/// <summary>
/// Pointer events reach this component through the EventSystem, so the object needs something a
/// raycaster can hit, such as a UI graphic set as a raycast target, or a collider with a physics
/// raycaster on the camera.
/// </summary>
public class shakedemo3 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// True from pointer down to pointer up. LateUpdate uses it to choose between the charging
    /// branch and the released branch.
    /// </summary>
    bool charging;
    bool modValues;
    bool showList;
    public GameObject bus;
    /// <summary>
    /// The sustained shake started on press. It is non-null only from the press until the first
    /// LateUpdate after release, which fades it out and clears the field so that the fade-out is
    /// started once per release.
    /// </summary>
    CameraShakeInstance shake;
    /// <summary>
    /// Time at which every shake started before the last release has finished fading. It defaults
    /// to zero, so the shaker component stays disabled until the first press.
    /// </summary>
    float shakeFadeEnd;
    public GameObject RealCharacter;

    public GameObject thisCharacter;

    public GameObject realCharathings;

    public GameObject whooshSound;

    public GameObject jumperCharacter;

    public GameObject firstDestination;
    public GameObject secndDes;

    public GameObject thirddes;

    public GameObject fourthDes;
    public GameObject FifthDes;
    public GameObject SixthDes;
    public GameObject SevenDes;
    public GameObject EightDeS;

   
    public Animator jumper;

    public GameObject main_cam_shaker;
    public GameObject loadingbar1;
    public GameObject loadingBar2;
    public GameObject loadingBar3;
    /// <summary>
    /// Charge level, counted up from 0 toward 100 while held and reset to 0 every frame while
    /// released. Dividing it by 100 gives the bar fill.
    /// </summary>
    public float currentamount;
    /// <summary>
    /// Charge units gained per second of holding. With a speed of 10 the charge reaches 75 after
    /// 7.5 s and 90 after 9 s.
    /// </summary>
    public float speed;
    public Vector3 posInf = new Vector3(0.25f, 0.25f, 0.25f);
    public Vector3 rotInf = new Vector3(1, 1, 1);
    /// <summary>
    /// Magnitude and roughness are public, but each shake step and the press and release handlers
    /// overwrite them. Values set in the inspector only matter until the first press.
    /// </summary>
    public float magn = 1f;
    public float rough = 1f;
    /// <summary>
    /// Fade times in seconds passed to every shake. Together they also decide how long the shaker
    /// stays enabled after release: with the defaults, 0.1 + 2 = 2.1 s.
    /// </summary>
    public float fadeIn = 0.1f;
    public float fadeOut = 2;
    private bool check;
    Rigidbody rigi;

    public GameObject powerBtnSound;
    /// <summary>
    /// Set to 1 on release to make LateUpdate fade the materials back in. LateUpdate sets it back
    /// to 0 once every alpha has reached 1. A new press while it is 1 pauses the fade-in, because
    /// LateUpdate is then in its charging branch, and the fade-in resumes on the next release.
    /// </summary>
    int restoringAlpha;

    /// <summary>
    /// These thirteen materials are handled identically everywhere: alpha faded together, and
    /// switched between opaque and fade rendering together.
    /// </summary>
    public Material body;
    public Material feet;
    public Material shoes;
    public Material head;
    public Material eyes;
    public Material hand;
    public Material pent;
    public Material cap;
    public Material bodybus;

    public  Material tyre1;
    public Material tyre2;
    public Material tyre3;
    public Material tyre4;


    /// <summary>
    /// Working copies of the material colours. Color is a struct, so changing .a on a copy read
    /// from Material.color does nothing until the copy is assigned back. That is why each alpha
    /// change below is followed by writing every colour back.
    /// </summary>
    Color color;
    Color feetcolor;
    Color shoescolor;
    Color headcolor;
    Color eyecolor;
    Color handcolor;
    Color pentcolor;
    Color capcolor;
    Color bodybuscolor;
    Color tyre1color;
    Color tyre2color;
    Color tyre3Color;
    Color tyre4color;


    void Awake()
    {
       
    }
    /// <summary>
    /// Forces every material to full opacity at startup. This gives the fade a known starting alpha
    /// of 1. Because all thirteen alphas start equal and always change by the same amount, they
    /// stay in lockstep for the rest of the run.
    /// </summary>
    void Start()
    {
        color = body.color;
        feetcolor = feet.color;
        shoescolor = shoes.color;
        headcolor = head.color;
        eyecolor = eyes.color;
        handcolor = hand.color;
        pentcolor = pent.color;
        capcolor = cap.color;
        bodybuscolor = bodybus.color;
        tyre1color = tyre1.color;
        tyre2color = tyre2.color;
        tyre3Color = tyre3.color;
        tyre4color = tyre4.color;

        color.a = 1;
        feetcolor.a = 1;
        shoescolor.a = 1;
        headcolor.a = 1;
        eyecolor.a = 1;
        handcolor.a = 1;
        pentcolor.a = 1;
        capcolor.a = 1;
        bodybuscolor.a = 1;
        tyre1color.a = 1;
        tyre2color.a = 1;
        tyre3Color.a = 1;
        tyre4color.a = 1;

        feet.color = feetcolor;
        body.color = color;
        head.color = headcolor;
        shoes.color = shoescolor;
        eyes.color = eyecolor;
        hand.color = handcolor;
        pent.color = pentcolor;
        cap.color = capcolor;
        bodybus.color = bodybuscolor;
        tyre1.color = tyre1color;
        tyre2.color = tyre2color;
        tyre3.color = tyre3Color;
        tyre4.color = tyre4color;
    }

    /// <summary>
    /// Runs after all Update calls each frame and advances either the charge or the recovery,
    /// depending on the charging flag.
    /// </summary>
    void LateUpdate()
    {
        if (charging == true)
        {
            // While held, the shaker is kept enabled. Otherwise neither the sustained shake nor
            // the step shakes would move the camera.
            main_cam_shaker.GetComponent<CameraShaker>().enabled = true;
            // Alpha drops by 0.1 per second. From 1 it reaches 0 after 10 s of holding. Nothing
            // clamps it, so a longer hold pushes the stored alpha below zero, and the fade-in then
            // needs correspondingly longer.
            color.a -= Time.deltaTime * 0.1f;
            feetcolor.a -= Time.deltaTime * 0.1f;
            shoescolor.a -= Time.deltaTime * 0.1f;
            headcolor.a -= Time.deltaTime * 0.1f;
            eyecolor.a -= Time.deltaTime * 0.1f;
            handcolor.a -= Time.deltaTime * 0.1f;
            pentcolor.a -= Time.deltaTime * 0.1f;
            capcolor.a -= Time.deltaTime * 0.1f;
            bodybuscolor.a -= Time.deltaTime * 0.1f;
            tyre1color.a -= Time.deltaTime * 0.1f;
            tyre2color.a -= Time.deltaTime * 0.1f;
            tyre3Color.a -= Time.deltaTime * 0.1f;
            tyre4color.a -= Time.deltaTime * 0.1f;

            // Pushes the lowered alphas into the materials. This only shows as transparency
            // because OnPointerDown has already switched them to fade rendering.
            body.color = color;
            feet.color = feetcolor;
            shoes.color = shoescolor;
            head.color = headcolor;
            eyes.color = eyecolor;
            hand.color = handcolor;
            pent.color = pentcolor;
            cap.color = capcolor;
            bodybus.color = bodybuscolor;
            tyre1.color = tyre1color;
            tyre2.color = tyre2color;
            tyre3.color = tyre3Color;
            tyre4.color = tyre4color;



            // The increment is skipped once the charge reaches 100. The last step can still
            // overshoot: 99.9 + 0.2 gives 100.1.
            if (currentamount < 100)
            {
                currentamount += speed * Time.deltaTime;
            }
            // The first bar tracks the charge directly below 75. The block after it pins this bar
            // at 0.75 and moves progress onto the next bar.
            loadingbar1.GetComponent<Image>().fillAmount = currentamount / 100;
            // At 75 or more, the second bar is shown and "jump" is set to 2. This marks the
            // release window that OnPointerUp checks.
            if (currentamount >= 75)
            {
                loadingbar1.GetComponent<Image>().fillAmount = 0.75f;
                loadingBar2.SetActive(true);
                loadingBar2.GetComponent<Image>().fillAmount = currentamount / 100f;
                PlayerPrefs.SetInt("jump", 2);
               
                // At 90 or more, "jump" is reset to 0 in the same frame it was set to 2, so the
                // window is only 75 up to but not including 90. A release at 82 counts; releases
                // at 60 or 95 do not.
                if (currentamount >= 90)
                {
                    PlayerPrefs.SetInt("jump", 0);
                    loadingBar3.SetActive(true);
                    loadingBar2.GetComponent<Image>().fillAmount = 0.9f;
                    loadingBar3.GetComponent<Image>().fillAmount = currentamount / 100f;
                }
            }
        }
        else
        {
            // The fade-in runs ten times faster than the fade-out. An alpha that fell from 1 to
            // 0.5 during a 5 s hold recovers in about 0.5 s.
            if (restoringAlpha == 1)
            {
                color.a += Time.deltaTime * 1f;
                feetcolor.a += Time.deltaTime * 1f;
                shoescolor.a += Time.deltaTime * 1f;
                headcolor.a += Time.deltaTime * 1f;
                eyecolor.a += Time.deltaTime * 1f;
                handcolor.a += Time.deltaTime * 1f;
                pentcolor.a += Time.deltaTime * 1f;
                capcolor.a += Time.deltaTime * 1f;
                bodybuscolor.a += Time.deltaTime * 1f;
                tyre1color.a += Time.deltaTime * 1f;
                tyre2color.a += Time.deltaTime * 1f;
                tyre3Color.a += Time.deltaTime * 1f;
                tyre4color.a += Time.deltaTime * 1f;

                body.color = color;
                feet.color = feetcolor;
                shoes.color = shoescolor;
                head.color = headcolor;
                eyes.color = eyecolor;
                hand.color = handcolor;
                pent.color = pentcolor;
                cap.color = capcolor;
                bodybus.color = bodybuscolor;
                tyre1.color = tyre1color;
                tyre2.color = tyre2color;
                tyre3.color = tyre3Color;
                tyre4.color = tyre4color;

                // The thirteen alphas move in lockstep, so they all cross 1 in the same frame.
                // Only then is opaque rendering restored, so that the fade-in is visible until it
                // is complete.
                if (color.a >= 1 && feetcolor.a >= 1 && shoescolor.a >= 1 && headcolor.a >= 1 && eyecolor.a >= 1 && handcolor.a >= 1 && pentcolor.a >= 1 && capcolor.a >= 1 && bodybuscolor.a >= 1 && tyre1color.a >= 1 && tyre2color.a >= 1 && tyre3Color.a >= 1 && tyre4color.a >= 1)
                {

                    // Reverses the settings applied in OnPointerDown: opaque mode, source-only
                    // blending, depth writes on and the blend keywords off. These are the Standard
                    // shader's property names.
                    body.SetFloat("_Mode", 0);
                    body.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    body.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    body.SetInt("_ZWrite", 1);
                    body.DisableKeyword("_ALPHATEST_ON");
                    body.DisableKeyword("_ALPHABLEND_ON");
                    body.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    // A render queue of -1 tells Unity to use the shader's own queue again,
                    // instead of the transparent queue 3000 set on press.
                    body.renderQueue = -1;

                    pent.SetFloat("_Mode", 0);
                    pent.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    pent.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    pent.SetInt("_ZWrite", 1);
                    pent.DisableKeyword("_ALPHATEST_ON");
                    pent.DisableKeyword("_ALPHABLEND_ON");
                    pent.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    pent.renderQueue = -1;
                    hand.SetFloat("_Mode", 0);
                    hand.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    hand.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    hand.SetInt("_ZWrite", 1);
                    hand.DisableKeyword("_ALPHATEST_ON");
                    hand.DisableKeyword("_ALPHABLEND_ON");
                    hand.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    hand.renderQueue = -1;
                    head.SetFloat("_Mode", 0);
                    head.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    head.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    head.SetInt("_ZWrite", 1);
                    head.DisableKeyword("_ALPHATEST_ON");
                    head.DisableKeyword("_ALPHABLEND_ON");
                    head.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    head.renderQueue = -1;
                    eyes.SetFloat("_Mode", 0);
                    eyes.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    eyes.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    eyes.SetInt("_ZWrite", 1);
                    eyes.DisableKeyword("_ALPHATEST_ON");
                    eyes.DisableKeyword("_ALPHABLEND_ON");
                    eyes.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    eyes.renderQueue = -1;
                    cap.SetFloat("_Mode", 0);
                    cap.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    cap.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    cap.SetInt("_ZWrite", 1);
                    cap.DisableKeyword("_ALPHATEST_ON");
                    cap.DisableKeyword("_ALPHABLEND_ON");
                    cap.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    cap.renderQueue = -1;
                    feet.SetFloat("_Mode", 0);
                    feet.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    feet.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    feet.SetInt("_ZWrite", 1);
                    feet.DisableKeyword("_ALPHATEST_ON");
                    feet.DisableKeyword("_ALPHABLEND_ON");
                    feet.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    feet.renderQueue = -1;
                    shoes.SetFloat("_Mode", 0);
                    shoes.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    shoes.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    shoes.SetInt("_ZWrite", 1);
                    shoes.DisableKeyword("_ALPHATEST_ON");
                    shoes.DisableKeyword("_ALPHABLEND_ON");
                    shoes.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    shoes.renderQueue = -1;
                    bodybus.SetFloat("_Mode", 0);
                    bodybus.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    bodybus.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    bodybus.SetInt("_ZWrite", 1);
                    bodybus.DisableKeyword("_ALPHATEST_ON");
                    bodybus.DisableKeyword("_ALPHABLEND_ON");
                    bodybus.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    bodybus.renderQueue = -1;
                    tyre1.SetFloat("_Mode", 0);
                    tyre1.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    tyre1.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    tyre1.SetInt("_ZWrite", 1);
                    tyre1.DisableKeyword("_ALPHATEST_ON");
                    tyre1.DisableKeyword("_ALPHABLEND_ON");
                    tyre1.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    tyre1.renderQueue = -1;
                    tyre2.SetFloat("_Mode", 0);
                    tyre2.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    tyre2.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    tyre2.SetInt("_ZWrite", 1);
                    tyre2.DisableKeyword("_ALPHATEST_ON");
                    tyre2.DisableKeyword("_ALPHABLEND_ON");
                    tyre2.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    tyre2.renderQueue = -1;
                    tyre3.SetFloat("_Mode", 0);
                    tyre3.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    tyre3.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    tyre3.SetInt("_ZWrite", 1);
                    tyre3.DisableKeyword("_ALPHATEST_ON");
                    tyre3.DisableKeyword("_ALPHABLEND_ON");
                    tyre3.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    tyre3.renderQueue = -1;
                    tyre4.SetFloat("_Mode", 0);
                    tyre4.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    tyre4.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    tyre4.SetInt("_ZWrite", 1);
                    tyre4.DisableKeyword("_ALPHATEST_ON");
                    tyre4.DisableKeyword("_ALPHABLEND_ON");
                    tyre4.DisableKeyword("_ALPHAPREMULTIPLY_ON");
                    tyre4.renderQueue = -1;

                    // Snaps every alpha to exactly 1. The last increment usually overshoots, for
                    // example 0.99 + 0.0167 = 1.0067, and the next fade-out must start from 1.
                    color.a = 1;
                    feetcolor.a = 1;
                    shoescolor.a = 1;
                    headcolor.a = 1;
                    eyecolor.a = 1;
                    handcolor.a = 1;
                    pentcolor.a = 1;
                    capcolor.a = 1;
                    bodybuscolor.a = 1;
                    tyre1color.a = 1;
                    tyre2color.a = 1;
                    tyre3Color.a = 1;
                    tyre4color.a = 1;

                    cap.color = capcolor;
                    pent.color = pentcolor;
                    hand.color = handcolor;
                    eyes.color = eyecolor;
                    head.color = headcolor;
                    shoes.color = shoescolor;
                    feet.color = feetcolor;
                    body.color = color;
                    bodybus.color = bodybuscolor;
                    tyre1.color = tyre1color;
                    tyre2.color = tyre2color;
                    tyre3.color = tyre3Color;
                    tyre4.color = tyre4color;
                    // Stops the fade-in. Until the next release this branch only handles the shake
                    // and resets the bars.
                    restoringAlpha = 0;
                }
            }

            // Only true in the first released frame after a press, because the field is cleared
            // straight after the fade-out starts.
            if (shake != null)
            {
                // The instance was kept alive while held. Marking it for deletion now lets the
                // shaker drop it once the fade-out has finished.
                shake.DeleteOnInactive = true;
                shake.StartFadeOut(fadeOut);
                shake = null;

                // Every shake started before the release has faded out by then.
                shakeFadeEnd = Time.time + fadeIn + fadeOut;
            }
            // The shaker runs until the shakes have faded.
            main_cam_shaker.GetComponent<CameraShaker>().enabled = Time.time < shakeFadeEnd;
          
            // Charge and bar fill are reset every released frame, so each press starts from zero.
            // Bars two and three are not hidden here and keep any active state set during an
            // earlier charge.
            currentamount = 0;
            loadingbar1.GetComponent<Image>().fillAmount = 0f;
            loadingBar2.GetComponent<Image>().fillAmount = 0;
            loadingBar3.GetComponent<Image>().fillAmount = 0;
        }

    }
    /// <summary>
    /// Starts a charge. The materials are switched to the Standard shader's fade mode first,
    /// because an opaque material ignores alpha and the fade in LateUpdate would not show.
    /// </summary>
    public void OnPointerDown(PointerEventData eventdata)
    {
        body.SetFloat("_Mode", 2);
        body.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        body.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        body.SetInt("_ZWrite", 0);
        body.DisableKeyword("_ALPHATEST_ON");
        body.EnableKeyword("_ALPHABLEND_ON");
        body.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        // Queue 3000 is Unity's transparent queue. Together with depth writes turned off, this
        // lets faded parts draw over what lies behind them.
        body.renderQueue = 3000;

        feet.SetFloat("_Mode", 2);
        feet.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        feet.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        feet.SetInt("_ZWrite", 0);
        feet.DisableKeyword("_ALPHATEST_ON");
        feet.EnableKeyword("_ALPHABLEND_ON");
        feet.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        feet.renderQueue = 3000;

        shoes.SetFloat("_Mode", 2);
        shoes.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        shoes.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        shoes.SetInt("_ZWrite", 0);
        shoes.DisableKeyword("_ALPHATEST_ON");
        shoes.EnableKeyword("_ALPHABLEND_ON");
        shoes.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        shoes.renderQueue = 3000;

        head.SetFloat("_Mode", 2);
        head.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        head.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        head.SetInt("_ZWrite", 0);
        head.DisableKeyword("_ALPHATEST_ON");
        head.EnableKeyword("_ALPHABLEND_ON");
        head.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        head.renderQueue = 3000;

        eyes.SetFloat("_Mode", 2);
        eyes.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        eyes.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        eyes.SetInt("_ZWrite", 0);
        eyes.DisableKeyword("_ALPHATEST_ON");
        eyes.EnableKeyword("_ALPHABLEND_ON");
        eyes.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        eyes.renderQueue = 3000;

        pent.SetFloat("_Mode", 2);
        pent.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        pent.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        pent.SetInt("_ZWrite", 0);
        pent.DisableKeyword("_ALPHATEST_ON");
        pent.EnableKeyword("_ALPHABLEND_ON");
        pent.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        pent.renderQueue = 3000;

        cap.SetFloat("_Mode", 2);
        cap.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        cap.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        cap.SetInt("_ZWrite", 0);
        cap.DisableKeyword("_ALPHATEST_ON");
        cap.EnableKeyword("_ALPHABLEND_ON");
        cap.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        cap.renderQueue = 3000;

        hand.SetFloat("_Mode", 2);
        hand.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        hand.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        hand.SetInt("_ZWrite", 0);
        hand.DisableKeyword("_ALPHATEST_ON");
        hand.EnableKeyword("_ALPHABLEND_ON");
        hand.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        hand.renderQueue = 3000;

        bodybus.SetFloat("_Mode", 2);
        bodybus.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        bodybus.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        bodybus.SetInt("_ZWrite", 0);
        bodybus.DisableKeyword("_ALPHATEST_ON");
        bodybus.EnableKeyword("_ALPHABLEND_ON");
        bodybus.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        bodybus.renderQueue = 3000;

        tyre1.SetFloat("_Mode", 2);
        tyre1.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        tyre1.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        tyre1.SetInt("_ZWrite", 0);
        tyre1.DisableKeyword("_ALPHATEST_ON");
        tyre1.EnableKeyword("_ALPHABLEND_ON");
        tyre1.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        tyre1.renderQueue = 3000;

        tyre2.SetFloat("_Mode", 2);
        tyre2.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        tyre2.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        tyre2.SetInt("_ZWrite", 0);
        tyre2.DisableKeyword("_ALPHATEST_ON");
        tyre2.EnableKeyword("_ALPHABLEND_ON");
        tyre2.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        tyre2.renderQueue = 3000;

        tyre3.SetFloat("_Mode", 2);
        tyre3.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        tyre3.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        tyre3.SetInt("_ZWrite", 0);
        tyre3.DisableKeyword("_ALPHATEST_ON");
        tyre3.EnableKeyword("_ALPHABLEND_ON");
        tyre3.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        tyre3.renderQueue = 3000;

        tyre4.SetFloat("_Mode", 2);
        tyre4.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        tyre4.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        tyre4.SetInt("_ZWrite", 0);
        tyre4.DisableKeyword("_ALPHATEST_ON");
        tyre4.EnableKeyword("_ALPHABLEND_ON");
        tyre4.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        tyre4.renderQueue = 3000;

        // Motion blur is turned on for the length of the hold and turned off again in OnPointerUp.
        main_cam_shaker.GetComponent<MotionBlur>().enabled = true;

       
        jumper.Play("fly");
        charging = true;

        magn = 1;
        rough = 1;

        // The sustained base shake uses magnitude 1 and roughness 1, and fades in over fadeIn. It
        // has no fade-out because it has to last until release.
        shake = CameraShaker.Instance.StartShake(magn, rough, fadeIn);
        // Keeps the instance from being removed by the shaker while it is held. The released
        // branch of LateUpdate needs this live reference to fade it out.
        shake.DeleteOnInactive = false;
        powerBtnSound.SetActive(true);


        // Schedules the escalating shakes: the first after 0.5 s, then one every 0.5 s from 1.5 s
        // to 8 s. All fifteen are pending timers that CancelInvoke in OnPointerUp drops if the
        // pointer is released first.
        Invoke("shakeStep1", 0.5f);
        Invoke("shakeStep2", 1.5f);
        Invoke("shakeStep3", 2f);
        Invoke("shakeStep4", 2.5f);
        Invoke("shakeStep5", 3f);
        Invoke("shakeStep6", 3.5f);
        Invoke("shakeStep7", 4f);
        Invoke("shakeStep8", 4.5f);
        Invoke("shakeStep9", 5f);
        Invoke("shakeStep10", 5.5f);
        Invoke("shakeStep11", 6f);
        Invoke("shakeStep12", 6.5f);
        Invoke("shakeStep13", 7f);
        Invoke("shakeStep14", 7.5f);
        Invoke("shakeStep15", 8f);

    }

    /// <summary>
    /// Ends a charge. Its result depends on where the charge stood when the pointer was released.
    /// </summary>
    public void OnPointerUp(PointerEventData eventdata)
    {

        // GetInt returns 0 when the key is missing, as it is when the release comes before the
        // charge reached 75.
        int jump = PlayerPrefs.GetInt("jump");

        // True only when the release fell in the 75 to 90 window set by LateUpdate.
        if (jump == 2)
        {
            // Every branch below takes the same steps. The random value is logged but does not
            // change the outcome.
            int i = UnityEngine.Random.Range(1, 8);
            Debug.Log(i);
            if (i == 1)
            {
                // Stores 2 under "save" so that the value outlasts this scene. Then it moves the
                // jumper to the first destination and swaps which character objects are active.
                PlayerPrefs.SetInt("save", 2);
                jumperCharacter.transform.position = firstDestination.transform.position;
                realCharathings.SetActive(true);
                thisCharacter.SetActive(false);
                RealCharacter.SetActive(true);
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
            else if (i == 2)
            {
                PlayerPrefs.SetInt("save", 2);
                jumperCharacter.transform.position = firstDestination.transform.position;
                realCharathings.SetActive(true);
                thisCharacter.SetActive(false);
                RealCharacter.SetActive(true);
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }

            else if (i == 3)
            {
                PlayerPrefs.SetInt("save", 2);
                jumperCharacter.transform.position = firstDestination.transform.position;
                realCharathings.SetActive(true);
                thisCharacter.SetActive(false);
                RealCharacter.SetActive(true);
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
            else if (i == 4)
            {
                PlayerPrefs.SetInt("save", 2);
                jumperCharacter.transform.position = firstDestination.transform.position;
                realCharathings.SetActive(true);
                thisCharacter.SetActive(false);
                RealCharacter.SetActive(true);
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
            else if (i == 5)
            {
                PlayerPrefs.SetInt("save", 2);
                jumperCharacter.transform.position = firstDestination.transform.position;
                realCharathings.SetActive(true);
                thisCharacter.SetActive(false);
                RealCharacter.SetActive(true);
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
            else if (i == 6)
            {
                PlayerPrefs.SetInt("save", 2);
                jumperCharacter.transform.position = firstDestination.transform.position;
                realCharathings.SetActive(true);
                thisCharacter.SetActive(false);
                RealCharacter.SetActive(true);
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
            else if (i == 7)
            {
                PlayerPrefs.SetInt("save", 2);
                jumperCharacter.transform.position = firstDestination.transform.position;
                realCharathings.SetActive(true);
                thisCharacter.SetActive(false);
                RealCharacter.SetActive(true);
                whooshSound.SetActive(true);
                bus.SetActive(true);
            }
            else if (i == 8)
            {
                PlayerPrefs.SetInt("save", 2);
                jumperCharacter.transform.position = firstDestination.transform.position;
                realCharathings.SetActive(true);
                thisCharacter.SetActive(false);
                RealCharacter.SetActive(true);
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
            // The key is removed here and again after the branch, so the next release reads the
            // default 0 unless the next charge sets the key again.
            PlayerPrefs.DeleteKey("jump");
        }
   
        // Runs on every release, whether or not the jump happened, and returns the animator to
        // idle.
        jumper.SetBool("powerOnOff",true);
        jumper.Play("IdleVariation-1");
        main_cam_shaker.GetComponent<MotionBlur>().enabled = false;
        // Drops every pending Invoke on this component, which includes any shake steps not yet
        // fired. It has to come before the whooshOff Invoke below, or that call would be cancelled
        // as well.
        CancelInvoke();
        charging = false;
        // Zeroed so that no stale step values linger. The next press sets both back to 1 before
        // starting its shake.
        magn = 0 ;
        rough = 0;
        powerBtnSound.SetActive(false);
        // Starts the fade back in; LateUpdate now takes its released branch, as charging is false.
        restoringAlpha = 1;
        PlayerPrefs.DeleteKey("jump");
        // Turns the whoosh sound object off 1 s after release, whether or not the jump activated
        // it.
        Invoke("whooshOff", 1f);
       
    }

    void whooshOff()
    {
        whooshSound.SetActive(false);
    }


    /// <summary>
    /// Each step fires a one-shot shake that fades in over fadeIn and out over fadeOut. With the
    /// defaults each lasts 2.1 s, so with steps 0.5 s apart several overlap, and the shaker
    /// combines them on top of the sustained shake.
    /// </summary>
    void shakeStep1()
    {
        magn = 1.4f;
        rough = 4;
        // The influences are set on the returned instance right after it starts, so they apply
        // from the shaker's next update.
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep2()
    {
        magn = 1.6f;
        rough = 5;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep3()
    {
        magn = 1.7f;
        rough = 7;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep4()
    {
        magn = 1.9f;
        rough = 8;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep5()
    {
        magn = 2.1f;
        rough = 10;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep6()
    {
        magn = 2.6f;
        rough = 11;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep7()
    {
        magn = 3.1f;
        rough = 12;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep8()
    {
        magn = 3.5f;
        rough = 13;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep9()
    {
        magn = 3.9f;
        rough = 14;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep10()
    {
        magn = 4;
        rough = 15;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep11()
    {
        magn = 4.4f;
        rough = 15;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep12()
    {
        magn = 4.9f;
        rough = 16;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep13()
    {
        magn = 5f;
        rough = 17;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep14()
    {
        magn = 5.5f;
        rough = 18;
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep15()
    {
        magn = 5.9f;
        rough = 20;
        // The last and strongest step, 8 s into the hold, with magnitude 5.9 and roughness 20. It
        // only fires if the pointer is still held by then.
        CameraShakeInstance shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
        shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
}
