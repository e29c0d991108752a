/*
 * Runs a press-and-hold power charge for a character. Holding the pointer down fades the
 * character's eight materials toward transparent, fills three stacked loading bars and shakes the
 * camera in escalating steps. Releasing may move the character to a destination. OnPointerDown
 * switches the materials to blended rendering and schedules the shake steps. While charging is
 * set, LateUpdate advances the fade, the charge and the bars each frame; once it is cleared,
 * LateUpdate restores opacity and resets the bars. The charge writes PlayerPrefs keys as it passes
 * 75 and 90, and OnPointerUp reads and deletes them to choose where the character goes.
 */
using System;
using UnityEngine;
using EZCameraShake;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
/// <summary>
/// Pointer down and up arrive through the EventSystem handler interfaces, and the up is delivered
/// to the object that received the down, so each press gets its matching release.
/// </summary>
public class ShakeDemo : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// Set by OnPointerDown and cleared by OnPointerUp; LateUpdate chooses between the
    /// fade-and-charge branch and the restore-and-reset branch on this flag alone.
    /// </summary>
    bool charging;
    bool modValues;
    bool showList;
    /// <summary>
    /// The sustained shake started on press; it is non-null only from a press until the first idle
    /// LateUpdate, which fades it out and drops the reference.
    /// </summary>
    CameraShakeInstance shake;
    /// <summary>
    /// Time after which the shaker component is switched off. It is zero until the first release,
    /// so the shaker is off on every idle frame before any press.
    /// </summary>
    float shakeFadeEnd;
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
    public GameObject ninthdes;
    public Animator jumper;
    public GameObject main_cam_shaker;
    public GameObject loadingbar1;
    public GameObject loadingBar2;
    public GameObject loadingBar3;
    /// <summary>
    /// Charge on a 0 to 100 scale, grown by speed per second while charging and zeroed on every
    /// idle frame.
    /// </summary>
    public float currentamount;
    public float speed;
    bool check;
    public GameObject powerBtnSound;
    int restoringAlpha;

    public Material body;
    public Material feet;
    public Material shoes;
    public Material head;
    public Material eyes;
    public Material hand;
    public Material pent;
    public Material cap;

    /// <summary>
    /// Working copies of the material colors. Only their alpha changes after Start, and they are
    /// written back to the materials each frame, so the tint stays the one read in Start.
    /// </summary>
    [SerializeField]
    Color color;
    [SerializeField]
    Color feetcolor;
    [SerializeField]
    Color shoescolor;
    [SerializeField]
    Color headcolor;
    [SerializeField]
    Color eyecolor;
    [SerializeField]
    Color handcolor;
    [SerializeField]
    Color pentcolor;
    [SerializeField]
    Color capcolor;


    private void Awake()
    {
        
    }

    private void Start()
    {

        color = body.color;
        feetcolor = feet.color;
        shoescolor = shoes.color;
        headcolor = head.color;
        eyecolor = eyes.color;
        handcolor = hand.color;
        pentcolor = pent.color;
        capcolor = cap.color;
        // Alpha is forced to 1 and written back so each run starts fully opaque, whatever alpha
        // the materials held before.
        color.a = 1f;
        feetcolor.a = 1f;
        shoescolor.a = 1f;
        headcolor.a = 1f;
        eyecolor.a = 1f;
        handcolor.a = 1f;
        pentcolor.a = 1f;
        capcolor.a = 1f;
        feet.color = feetcolor;
        body.color = color;
        head.color = headcolor;
        shoes.color = shoescolor;
        eyes.color = eyecolor;
        hand.color = handcolor;
        pent.color = pentcolor;
        cap.color = capcolor;
    }

    private void LateUpdate()
    {
        if (charging == true)
        {
            // Enabled on every charging frame, so the shaker runs for the whole hold even though
            // idle frames may have switched it off.
            main_cam_shaker.GetComponent<CameraShaker>().enabled = true;
            // Each part loses 0.21 alpha per second with no clamp. From 1 it reaches 0 after about
            // 4.8 s and goes negative if the hold lasts longer, which lengthens the restore
            // afterwards.
            color.a -= Time.deltaTime*0.21f;
            feetcolor.a -= Time.deltaTime * 0.21f;
            shoescolor.a -= Time.deltaTime * 0.21f;
            headcolor.a -= Time.deltaTime * 0.21f;
            eyecolor.a -= Time.deltaTime * 0.21f;
            handcolor.a -= Time.deltaTime * 0.21f;
            pentcolor.a -= Time.deltaTime * 0.21f;
            capcolor.a -= Time.deltaTime * 0.21f;

            // Writing the copies back is what makes the fade visible; the materials have been in
            // blended mode since OnPointerDown.
            body.color = color;
            feet.color = feetcolor;
            shoes.color = shoescolor;
            head.color = headcolor;
            eyes.color = eyecolor;
            hand.color = handcolor;
            pent.color = pentcolor;
            cap.color = capcolor;
            // With speed 20, the charge reaches 75 after 3.75 s, 90 after 4.5 s and stops near 100
            // after 5 s; the last step can land a little above 100.
            if (currentamount < 100)
            {
                currentamount += speed * Time.deltaTime;
            }
            // The three bars split the charge into segments: bar one tracks currentamount / 100 up
            // to 0.75, bar two is shown from 75 and pinned at 0.9 from 90, and bar three carries
            // on from 90. At a charge of 80, bar one shows 0.75 and bar two 0.8.
            loadingbar1.GetComponent<Image>().fillAmount = currentamount / 100;
            if (currentamount >= 75)
            {
                loadingbar1.GetComponent<Image>().fillAmount = 0.75f;
                loadingBar2.SetActive(true);
                loadingBar2.GetComponent<Image>().fillAmount = currentamount / 100;
                // In these five scenes, jumpNowTrafficScript.testing decides between writing
                // destination1 as 4 and writing jump as 2. Like every write below, this repeats on
                // each frame while the charge is at 75 or more.
                if (SceneManager.GetActiveScene().name == "NewJumper" || SceneManager.GetActiveScene().name == "NewJumper1" || SceneManager.GetActiveScene().name == "NewJumper2" || SceneManager.GetActiveScene().name == "NewJumper3" || SceneManager.GetActiveScene().name == "NewJumper4")
                {
                    if (jumpNowTrafficScript.testing == 2)
                    {
                        PlayerPrefs.SetInt("destination1", 4);
                    }
                    else
                    {
                        PlayerPrefs.SetInt("jump", 2);
                    }
                }

                // This check runs in every scene. With EnemyCount.enemyCount at 0 destination
                // becomes 3, otherwise jump becomes 2, so jump can be set here even when the scene
                // check above wrote destination1.
                if(EnemyCount.enemyCount == 0)
                {
                    PlayerPrefs.SetInt("destination", 3);
                }
                else
                {
                    PlayerPrefs.SetInt("jump", 2);
                }
                // From 90 on, jump is overwritten with 0 after the writes above on each frame. A
                // release at 90 or more therefore never takes the random branch of OnPointerUp,
                // and only destination or destination1 can move the character.
                if (currentamount >= 90)
                {
                    PlayerPrefs.SetInt("jump", 0);
                    loadingBar3.SetActive(true);
                    loadingBar2.GetComponent<Image>().fillAmount = 0.9f;
                    loadingBar3.GetComponent<Image>().fillAmount = currentamount / 100;
                }
            }

        }
        else
        {
            // restoringAlpha is 1 only between a release and the end of the restore fade. At 1 per
            // second, a part that faded for 2 s (alpha about 0.58) is back in about 0.42 s.
            if (restoringAlpha == 1)
            {
                // A part held past its zero point starts the restore below 0; for example, alpha
                // -0.5 needs 1.5 s to get back to 1.
                color.a += Time.deltaTime * 1f;
                feetcolor.a += Time.deltaTime * 1f;
                shoescolor.a += Time.deltaTime * 1f;
                headcolor.a += Time.deltaTime * 1f;
                eyecolor.a += Time.deltaTime * 1f;
                handcolor.a += Time.deltaTime * 1f;
                pentcolor.a += Time.deltaTime * 1f;
                capcolor.a += Time.deltaTime * 1f;

                body.color = color;
                feet.color = feetcolor;
                shoes.color = shoescolor;
                head.color = headcolor;
                eyes.color = eyecolor;
                hand.color = handcolor;
                pent.color = pentcolor;
                cap.color = capcolor;

                // The switch waits until all eight alphas reach 1, because a part still below 1
                // would jump to full opacity once its material leaves blended mode.
                if (color.a >= 1 && feetcolor.a >= 1 && shoescolor.a >= 1 && headcolor.a >= 1 && eyecolor.a >= 1 && handcolor.a >= 1 && pentcolor.a >= 1 && capcolor.a >= 1)
                {
                    // Puts the Standard shader back in Opaque mode: no blending, depth writes on,
                    // blend keywords off, and render queue -1 so the shader's own queue is used.
                    // The same steps repeat for each of the eight materials.
                    body.SetFloat("_Mode", 0);
                    body.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.One);
                    body.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.Zero);
                    body.SetInt("_ZWrite", 1);
                    body.DisableKeyword("_ALPHATEST_ON");
                    body.DisableKeyword("_ALPHABLEND_ON");
                    body.DisableKeyword("_ALPHAPREMULTIPLY_ON");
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

                    // Alphas are pinned to exactly 1, dropping the overshoot of the last step
                    // (1.02 becomes 1), so the next fade starts from full opacity.
                    color.a = 1f;
                    feetcolor.a = 1f;
                    shoescolor.a = 1f;
                    headcolor.a = 1f;
                    eyecolor.a = 1f;
                    handcolor.a = 1f;
                    pentcolor.a = 1f;
                    capcolor.a = 1f;

                    cap.color = capcolor;
                    pent.color = pentcolor;
                    hand.color = handcolor;
                    eyes.color = eyecolor;
                    head.color = headcolor;
                    shoes.color = shoescolor;
                    feet.color = feetcolor;
                    body.color = color;
                    
                    // Clearing restoringAlpha ends the restore, so the opaque switch runs once per
                    // release and not every frame.
                    restoringAlpha = 0;
                }
                
            }

            if (shake != null)
            {

                // Turned on here, the reverse of the false set on press, so the shaker may drop
                // the instance once its fade-out is done.
                shake.DeleteOnInactive = true;
                // Fade out the shake
                shake.StartFadeOut(fadeOut);
                // Dropping the reference makes this block run only once per release.
                shake = null;
                // Every shake started before the release has faded out by then.
                shakeFadeEnd = Time.time + fadeIn + fadeOut;
            }
            
            // The shaker runs until the shakes have faded; the bar and the charge reset on every
            // idle frame, so each press starts from zero.
            main_cam_shaker.GetComponent<CameraShaker>().enabled = Time.time < shakeFadeEnd;
            currentamount = 0;
            loadingbar1.GetComponent<Image>().fillAmount = 0;
            loadingBar2.GetComponent<Image>().fillAmount = 0;
            loadingBar3.GetComponent<Image>().fillAmount = 0;
        }
    }

    /// <summary>
    /// Puts each material into the Standard shader's Fade mode (_Mode 2): source-alpha blending, no
    /// depth writes, the blend keyword on and render queue 3000 (transparent). LateUpdate's alpha
    /// fade needs this to show. The eight blocks mirror the opaque switch in LateUpdate.
    /// </summary>
    public void OnPointerDown(PointerEventData eventdata)
    {
        body.SetFloat("_Mode", 2f);
        body.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        body.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        body.SetInt("_ZWrite", 0);
        body.DisableKeyword("_ALPHATEST_ON");
        body.EnableKeyword("_ALPHABLEND_ON");
        body.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        body.renderQueue = 3000;

        feet.SetFloat("_Mode", 2f);
        feet.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        feet.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        feet.SetInt("_ZWrite", 0);
        feet.DisableKeyword("_ALPHATEST_ON");
        feet.EnableKeyword("_ALPHABLEND_ON");
        feet.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        feet.renderQueue = 3000;

        shoes.SetFloat("_Mode", 2f);
        shoes.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        shoes.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        shoes.SetInt("_ZWrite", 0);
        shoes.DisableKeyword("_ALPHATEST_ON");
        shoes.EnableKeyword("_ALPHABLEND_ON");
        shoes.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        shoes.renderQueue = 3000;

        head.SetFloat("_Mode", 2f);
        head.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        head.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        head.SetInt("_ZWrite", 0);
        head.DisableKeyword("_ALPHATEST_ON");
        head.EnableKeyword("_ALPHABLEND_ON");
        head.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        head.renderQueue = 3000;

        eyes.SetFloat("_Mode", 2f);
        eyes.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        eyes.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        eyes.SetInt("_ZWrite", 0);
        eyes.DisableKeyword("_ALPHATEST_ON");
        eyes.EnableKeyword("_ALPHABLEND_ON");
        eyes.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        eyes.renderQueue = 3000;

        pent.SetFloat("_Mode", 2f);
        pent.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        pent.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        pent.SetInt("_ZWrite", 0);
        pent.DisableKeyword("_ALPHATEST_ON");
        pent.EnableKeyword("_ALPHABLEND_ON");
        pent.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        pent.renderQueue = 3000;

        cap.SetFloat("_Mode", 2f);
        cap.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        cap.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        cap.SetInt("_ZWrite", 0);
        cap.DisableKeyword("_ALPHATEST_ON");
        cap.EnableKeyword("_ALPHABLEND_ON");
        cap.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        cap.renderQueue = 3000;

        hand.SetFloat("_Mode", 2f);
        hand.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
        hand.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
        hand.SetInt("_ZWrite", 0);
        hand.DisableKeyword("_ALPHATEST_ON");
        hand.EnableKeyword("_ALPHABLEND_ON");
        hand.DisableKeyword("_ALPHAPREMULTIPLY_ON");
        hand.renderQueue = 3000;

        // Motion blur is on for the hold and is turned off in OnPointerUp.
        main_cam_shaker.GetComponent<MotionBlur>().enabled = true;

        jumper.Play("power");

        // Setting charging starts the fade and the charge from the next LateUpdate.
        charging = true;
        magn = 1;
        rough = 1;
        // A sustained shake at magnitude 1 and roughness 1. With DeleteOnInactive off, the shaker
        // keeps it until the release fades it out.
        shake = CameraShaker.Instance.StartShake(magn, rough, fadeIn);
        shake.DeleteOnInactive = false;
        powerBtnSound.SetActive(true);
        // Fifteen escalating one-shot shakes are scheduled by name: step one at 0.5 s, step two at
        // 1.5 s, then one every 0.5 s up to 8 s. Invoke finds them by string, so renaming a step
        // method breaks its call.
        Invoke("shakeStep1", 0.5f);
        Invoke("shakeStep2", 1.5f);
        Invoke("shakeStep3", 2);
        Invoke("shakeStep4", 2.5f);
        Invoke("shakeStep5", 3);
        Invoke("shakeStep6", 3.5f);
        Invoke("shakeStep7", 4);
        Invoke("shakeStep8", 4.5f);
        Invoke("shakeStep9", 5);
        Invoke("shakeStep10", 5.5f);
        Invoke("shakeStep11", 6);
        Invoke("shakeStep12", 6.5f);
        Invoke("shakeStep13", 7);
        Invoke("shakeStep14", 7.5f);
        Invoke("shakeStep15", 8);
    }

    /// <summary>
    /// A missing PlayerPrefs key reads as 0. A release before the charge reaches 75 moves the
    /// character only if a destination key was left over from an earlier press.
    /// </summary>
    public void OnPointerUp(PointerEventData eventdata)
    {
        int jump = PlayerPrefs.GetInt("jump");
        int destination = PlayerPrefs.GetInt("destination");
        int destination1 = PlayerPrefs.GetInt("destination1");
        // jump 2 takes priority over both destination keys, and destination 3 is checked before
        // destination1 4.
        if (jump == 2)
        {
            // The integer Random.Range excludes its upper bound, so indx runs from 1 to 8 and each
            // of the eight destinations has a one-in-eight chance. The ninth destination is
            // reached only through the destination keys.
            int indx = UnityEngine.Random.Range(1,9);
            Debug.Log(indx);
            if(indx == 1)
            {                
                jumperCharacter.transform.position = firstDestination.transform.position;
                whooshSound.SetActive(true);
            }
            else if (indx == 2)
            {
                
                jumperCharacter.transform.position = secndDes.transform.position;
                whooshSound.SetActive(true);
            }
            else if (indx == 3)
            {
                
                jumperCharacter.transform.position = thirddes.transform.position;
                whooshSound.SetActive(true);
            }
            else if (indx == 4)
            {
                
                jumperCharacter.transform.position = fourthDes.transform.position;
                whooshSound.SetActive(true);
            }
            else if (indx == 5)
            {
                
                jumperCharacter.transform.position = FifthDes.transform.position;
                whooshSound.SetActive(true);
            }
            else if (indx == 6)
            {
                
                jumperCharacter.transform.position = SixthDes.transform.position;
                whooshSound.SetActive(true);
            }
            else if (indx == 7)
            {
                
                jumperCharacter.transform.position = SevenDes.transform.position;
                whooshSound.SetActive(true);
            }
            else if (indx == 8)
            {
                
                jumperCharacter.transform.position = EightDeS.transform.position;
                whooshSound.SetActive(true);
            }
            // jump is deleted here and again below. When this branch runs, destination and
            // destination1 are kept and stay for a later release.
            PlayerPrefs.DeleteKey("jump");
        }
        else if(destination == 3)
        {            
            jumperCharacter.transform.position = ninthdes.transform.position;
            whooshSound.SetActive(true);
            PlayerPrefs.DeleteKey("destination");
        }
        else if (destination1 == 4)
        {
            jumperCharacter.transform.position = ninthdes.transform.position;
            whooshSound.SetActive(true);
            PlayerPrefs.DeleteKey("destination1");
        }

        // Everything from here runs on every release, whether or not the character moved.
        jumper.SetBool("powerOnOff", true);
        jumper.Play("IdleVariation-1");

        main_cam_shaker.GetComponent<MotionBlur>().enabled = false;
        // CancelInvoke with no argument cancels every pending Invoke on this component. That
        // includes the remaining shake steps and, if this release came within a second of the
        // previous one, a pending whooshOff, which is scheduled again below.
        CancelInvoke();
        charging = false;
        magn = 0;
        rough = 0;
        powerBtnSound.SetActive(false);
        // Starts the alpha restore in the idle branch of LateUpdate.
        restoringAlpha = 1;
        // Deleting jump on every release keeps a 2 written during this hold from carrying over
        // into the next release.
        PlayerPrefs.DeleteKey("jump");
        // Deactivating the whoosh object after 1 s lets the next jump's SetActive(true) switch it
        // from inactive to active again.
        Invoke("whooshOff", 1f);

    }

    /// <summary>
    /// Called by name through Invoke from OnPointerUp.
    /// </summary>
    void whooshOff()
    {
        whooshSound.SetActive(false);
    }

    #region moding
    /// <summary>
    /// Position and rotation weights copied onto each one-shot step shake; the sustained shake
    /// started on press does not get them.
    /// </summary>
    public Vector3 posInf = new Vector3(.25f, .25f, .25f);
    public Vector3 rotInf = new Vector3(1, 1, 1);
    /// <summary>
    /// magn and rough hold the latest step's values. Each step overwrites them, the release zeroes
    /// them, and only the shake calls read them.
    /// </summary>
    public float magn = 1;
    public float rough = 1;
    /// <summary>
    /// Fade times in seconds, shared by the press shake (fade in), every step and the release
    /// fade-out. fadeIn plus fadeOut, 2.1 s by default, also sets how long the shaker stays enabled
    /// after release.
    /// </summary>
    public float fadeIn = .1f;
    public float fadeOut = 2;
    #endregion
    /// <summary>
    /// Each step fires a one-shot shake that fades in over fadeIn and out over fadeOut. Steps half
    /// a second apart therefore overlap with earlier ones that are still fading.
    /// </summary>
    void shakeStep1()
    {
        magn = 1.4f;
        rough = 4;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    /// <summary>
    /// Magnitude and roughness rise from step to step, from 1.4 and 4 at step one up to 5.9 and 20
    /// at step fifteen.
    /// </summary>
    void shakeStep2()
    {
        magn = 1.6f;
        rough = 5;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep3()
    {
        magn = 1.7f;
        rough = 7;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep4()
    {
        magn = 1.9f;
        rough = 8;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep5()
    {
        magn = 2.1f;
        rough = 10;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep6()
    {
        magn = 2.6f;
        rough = 11;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep7()
    {
        magn = 3.1f;
        rough = 12;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep8()
    {
        magn = 3.5f;
        rough = 13;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep9()
    {
        magn = 3.9f;
        rough = 14;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    /// <summary>
    /// Steps ten and eleven share roughness 15 and differ only in magnitude.
    /// </summary>
    void shakeStep10()
    {
        magn = 4;
        rough = 15;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep11()
    {
        magn = 4.4f;
        rough = 15;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep12()
    {

        magn = 4.9f;
        rough = 16;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep13()
    {
        magn = 5;
        rough = 17;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep14()
    {
        magn = 5.5f;
        rough = 18;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
    /// <summary>
    /// The last scheduled step, at 8 s. With the default fades, from about 10.1 s into a hold only
    /// the sustained press shake remains.
    /// </summary>
    void shakeStep15()
    {
        magn = 5.9f;
        rough = 20;
        var shakeInstance = CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut); shakeInstance.PositionInfluence = posInf;
        shakeInstance.RotationInfluence = rotInf;
    }
}
