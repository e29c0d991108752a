/*
 * Runs a press-and-hold charge: holding the UI element fades thirteen materials, fills three
 * stacked loading bars and escalates the camera shake, and releasing it may relocate a character
 * before everything fades back in. OnPointerDown switches the materials to a transparent blend
 * setup, starts a sustained shake and schedules fifteen timed shake steps, then sets charging so
 * LateUpdate does the per-frame alpha fade and bar fill. LateUpdate passes the result to
 * OnPointerUp through the "jump" PlayerPrefs key, which holds 2 only while the fill is between 75
 * and 90. OnPointerUp cancels pending steps, clears charging and raises restoringAlpha. LateUpdate
 * then brings alpha back to 1, returns the materials to opaque mode and fades the shake out.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Unity's EventSystem calls OnPointerDown and OnPointerUp only when a raycaster hits this object,
/// for example a UI Graphic with raycasting enabled.
/// </summary>
public class shakeDemo2 : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {
	/// <summary>
	/// Every step shake from shakeStep1 to shakeStep15 uses these as its position and rotation
	/// influence. The sustained shake from OnPointerDown does not set them.
	/// </summary>
	public Vector3 posInf = new Vector3(0.25f, 0.25f, 0.25f),
		rotInf = new Vector3(1f, 1f, 1f);

	// Config stuff
	public float magn = 1f;
	public float rough = 1f;
	/// <summary>
	/// fadeIn and fadeOut are in seconds and are shared by the sustained shake and every step.
	/// Their sum also sets how long the shaker stays enabled after release: 0.1 + 2 = 2.1 s with
	/// these defaults.
	/// </summary>
	public float fadeIn = 0.1f;
	public float fadeOut = 2f;

    /// <summary>
    /// Activated on a successful release; nothing in this class deactivates it again.
    /// </summary>
    public GameObject bus;

    /// <summary>
    /// True from OnPointerDown until OnPointerUp. LateUpdate branches on it every frame.
    /// </summary>
    bool charging;
    bool modValues;
    bool showList;
    /// <summary>
    /// The sustained shake started in OnPointerDown. After release LateUpdate fades it out and
    /// nulls this field, so the fade-out starts only once.
    /// </summary>
    private EZCameraShake.CameraShakeInstance shake;
    /// <summary>
    /// Time.time up to which LateUpdate keeps the CameraShaker enabled after release. It is 0
    /// before the first release, so the shaker is off from the first frame until a press.
    /// </summary>
    private float shakeFadeEnd;
    public GameObject whooshSound;
    /// <summary>
    /// Moved to firstDestination when a release lands in the 75 to 90 window.
    /// </summary>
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
    /// <summary>
    /// Holds both the CameraShaker and the MotionBlur components that this class toggles.
    /// </summary>
    public GameObject main_cam_shaker;
    /// <summary>
    /// The three Image fills work as consecutive segments of one bar: 0 to 0.75, 0.75 to 0.9, and
    /// 0.9 upward.
    /// </summary>
    public GameObject loadingbar1;
    public GameObject loadingBar2;
    public GameObject loadingBar3;
    /// <summary>
    /// Charge on a 0 to 100 scale. It grows by speed per second while held and is reset to 0 on
    /// every frame the button is up.
    /// </summary>
    public float currentamount;
    /// <summary>
    /// Charge units per second. With speed 20 the fill reaches 75 after 3.75 s and 90 after 4.5 s,
    /// which leaves a 0.75 s window for a successful release.
    /// </summary>
    public float speed;
    bool check;
    /// <summary>
    /// Active only while the button is held.
    /// </summary>
    public GameObject powerBtnSound;
    /// <summary>
    /// Used as a flag: 1 from release until every alpha is back to 1, then 0.
    /// </summary>
    int restoringAlpha;
    /// <summary>
    /// These materials are edited directly rather than per renderer, so every renderer sharing one
    /// of them fades with it.
    /// </summary>
    public Material body, feet, shoes, head,eyes,hand,pent,cap;
    public Material bodybus,tyre1,tyre2,tyre3,tyre4;
    /// <summary>
    /// Working copies of each material's color. Color is a struct and Material.color returns a
    /// copy, so alpha is changed here and then written back.
    /// </summary>
    private Color color,feetcolor,shoescolor,headcolor,eyecolor,handcolor,pentcolor,capcolor;
    private Color bodybuscolor,tyre1color,tyre2color,tyre3Color,tyre4color;
    void Awake(){
        

        
       

    }

    /// <summary>
    /// Forces each material's alpha to 1 at startup, keeping its RGB as read, so the first fade
    /// always begins fully opaque whatever alpha the materials held before.
    /// </summary>
    void Start(){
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
        color.a = 1f;
        feetcolor.a = 1f;
        shoescolor.a = 1f;
        headcolor.a = 1f;
        eyecolor.a = 1f;
        handcolor.a = 1f;
        pentcolor.a = 1f;
        capcolor.a = 1f;
        bodybuscolor.a = 1f;
        tyre1color.a = 1f;
        tyre2color.a = 1f;
        tyre3Color.a = 1f;
        tyre4color.a  = 1f;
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
    /// Per-frame driver for both phases. While charging it fades and fills; otherwise it restores
    /// alpha, fades the shake out and clears the bars.
    /// </summary>
    void LateUpdate(){
        if(charging == true){
            // Enabled on every charging frame, which undoes the disable the released branch
            // applies once the fade time has passed.
            main_cam_shaker.GetComponent<EZCameraShake.CameraShaker>().enabled = true;
            // Alpha drops by 0.1 per second, so going from 1 to 0 takes 10 s. Nothing clamps it:
            // after a 15 s hold alpha is -0.5, and restoring then takes 1.5 s.
            color.a-=Time.deltaTime*0.1f;
            feetcolor.a -= Time.deltaTime*0.1f;
            shoescolor.a -= Time.deltaTime*0.1f;
            headcolor.a -= Time.deltaTime*0.1f;
            eyecolor.a -= Time.deltaTime*0.1f;
            handcolor.a -= Time.deltaTime*0.1f;
            pentcolor.a -= Time.deltaTime*0.1f;
            capcolor.a -= Time.deltaTime*0.1f;
            bodybuscolor.a -= Time.deltaTime*0.1f;
            tyre1color.a -= Time.deltaTime*0.1f;
            tyre2color.a -= Time.deltaTime*0.1f;
            tyre3Color.a -= Time.deltaTime*0.1f;
            tyre4color.a -= Time.deltaTime*0.1f;
            
            // All thirteen colors are written back every frame, because changing the cached copies
            // alone does not reach the materials.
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
            // The guard stops growth at 100, but one frame can overshoot. At 99 with speed 20 and
            // a 0.1 s frame, the value becomes 101.
            if(currentamount < 100){
				currentamount+=speed * Time.deltaTime;
                }
            // Below 75 only the first bar moves, showing currentamount/100; for example, 40 gives
            // a fill of 0.4.
            loadingbar1.GetComponent<Image>().fillAmount = currentamount/100;
            // From 75 the first bar is pinned at 0.75 and the second shows the same overall
            // fraction, so the segments read as one continuous fill.
            if(currentamount >= 75){
                loadingbar1.GetComponent<Image>().fillAmount = .75f;
                loadingBar2.SetActive(true);
                loadingBar2.GetComponent<Image>().fillAmount = currentamount/100;
                // OnPointerUp reads this key on release. LateUpdate rewrites it to 2 on each frame
                // the charge is in the 75 to 90 range.
                PlayerPrefs.SetInt("jump",2);
                // Past 90 the key goes back to 0, so holding too long loses the jump. Bar 2 is
                // pinned at 0.9 and bar 3 shows the rest; for example, 95 gives a fill of 0.95.
                if(currentamount >= 90){
                    PlayerPrefs.SetInt("jump",0);
                    loadingBar3.SetActive(true);
                    loadingBar2.GetComponent<Image>().fillAmount = .9f;
                    loadingBar3.GetComponent<Image>().fillAmount = currentamount/100;
                    }
                }
            
            
            }
        else{
            // Alpha rises by 1 per second, ten times faster than the fade. A 4 s hold leaves alpha
            // at 0.6, which restores in 0.4 s.
            if(restoringAlpha == 1){
                color.a+=Time.deltaTime*1;
                feetcolor.a += Time.deltaTime*1;
                shoescolor.a += Time.deltaTime*1;
                headcolor.a += Time.deltaTime*1;
                eyecolor.a += Time.deltaTime*1;
                handcolor.a += Time.deltaTime*1;
                pentcolor.a += Time.deltaTime*1;
                capcolor.a += Time.deltaTime*1;
                bodybuscolor.a += Time.deltaTime*1;
                tyre1color.a += Time.deltaTime*1;
                tyre2color.a += Time.deltaTime*1;
                tyre3Color.a += Time.deltaTime*1;
                tyre4color.a += Time.deltaTime*1;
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

                // All thirteen alphas start at 1 and change by the same amount each frame, so they
                // cross 1 together. The check passes only once every one of them has.
                if(color.a >= 1f && feetcolor.a >= 1f && shoescolor.a >= 1f && headcolor.a >= 1f && eyecolor.a >= 1f
                    && handcolor.a >= 1f && pentcolor.a >= 1f && capcolor.a >= 1f && bodybuscolor.a >= 1f && tyre1color.a >= 1f
                    && tyre2color.a >= 1f && tyre3Color.a >= 1f && tyre4color.a >= 1f){

                    // Returns each material to the Standard shader's opaque setup: Mode 0,
                    // One/Zero blending, depth writes on and all blend keywords off. renderQueue
                    // -1 makes the material use its shader's own queue.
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



                    

                    // The last increment usually overshoots (for example, 0.98 + 0.05 = 1.03), so
                    // alpha is set back to exactly 1 before restoring stops.
                    color.a = 1f;
                    feetcolor.a = 1f;
                    shoescolor.a = 1f;
                    headcolor.a = 1f;
                    eyecolor.a = 1f;
                    handcolor.a = 1f;
                    pentcolor.a = 1f;
                    capcolor.a = 1f;
                    bodybuscolor.a = 1f;
                    tyre1color.a = 1f;
                    tyre2color.a = 1f;
                    tyre3Color.a = 1f;
                    tyre4color.a  = 1f;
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
                    // Clearing the flag ends the restore, so the opaque setup is applied only once
                    // per release.
                    restoringAlpha = 0;

                    }
                }
                if (this.shake != null)
                {
                    
                    // With DeleteOnInactive set, the shaker can discard the sustained shake once
                    // its fadeOut ends. OnPointerDown had cleared it so the shake was kept while
                    // held.
                    this.shake.DeleteOnInactive = true;
                    this.shake.StartFadeOut(this.fadeOut);
                    // Nulling the field makes this block run once per release instead of every
                    // frame.
                    this.shake = null;
                    // Every shake started before the release has faded out by then.
                    this.shakeFadeEnd = Time.time + this.fadeIn + this.fadeOut;
                }
            // This runs on every frame the button is not held, so the shaker stays disabled once
            // the shakes have faded and the bars stay empty between presses.
            main_cam_shaker.GetComponent<EZCameraShake.CameraShaker>().enabled = Time.time < this.shakeFadeEnd;

            // While the button is up, the charge and all three fills are zeroed every frame, so
            // each press starts from 0. Bars 2 and 3 stay active but show nothing.
            currentamount = 0.0f;
            loadingbar1.GetComponent<Image>().fillAmount = 0;
            loadingBar2.GetComponent<Image>().fillAmount = 0;
            loadingBar3.GetComponent<Image>().fillAmount = 0;
        }
    
    }
    
    /// <summary>
    /// Switches all thirteen materials to the Standard shader's Fade setup before any fading: Mode
    /// 2, SrcAlpha/OneMinusSrcAlpha blending, no depth writes, _ALPHABLEND_ON and the transparent
    /// queue 3000. Without this, LateUpdate's alpha changes would not show.
    /// </summary>
    public void OnPointerDown(PointerEventData eventdata){
        body.SetFloat("_Mode", 2);        
		body.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
		body.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
		body.SetInt("_ZWrite", 0);
		body.DisableKeyword("_ALPHATEST_ON");
		body.EnableKeyword("_ALPHABLEND_ON");
		body.DisableKeyword("_ALPHAPREMULTIPLY_ON");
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
        
        // Motion blur stays on for the whole hold; OnPointerUp turns it off.
        main_cam_shaker.GetComponent<MotionBlur>().enabled = true;
        
            jumper.Play("powerBus");
            // Setting charging hands the fade-out, camera shake and bar filling to LateUpdate.
            charging = true;
            
            // Both values go back to 1 before the sustained shake starts, so a press never reuses
            // the zeros from the last release or the values left by the last step.
            magn = 1f;
		rough = 1f;
		// The sustained shake fades in over fadeIn and lasts until LateUpdate fades it out after
		// release. DeleteOnInactive false keeps the shaker from dropping it while held.
		shake = EZCameraShake.CameraShaker.Instance.StartShake(magn, rough, fadeIn);
		shake.DeleteOnInactive = false;
		
        
        
         
        // Turned on here and off again in OnPointerUp.
        powerBtnSound.SetActive(true);
        // These calls escalate the shake in steps every half second from 0.5 s to 8 s, except for
        // a one-second gap between shakeStep1 and shakeStep2. CancelInvoke on release drops
        // whichever steps have not yet run.
        Invoke("shakeStep1",0.5f);
        Invoke("shakeStep2",1.5f);
        Invoke("shakeStep3",2f);
        Invoke("shakeStep4",2.5f);
        Invoke("shakeStep5",3f);
        Invoke("shakeStep6",3.5f);
        Invoke("shakeStep7",4f);
        Invoke("shakeStep8",4.5f);
        Invoke("shakeStep9",5f);
        Invoke("shakeStep10",5.5f);
        Invoke("shakeStep11",6f);
        Invoke("shakeStep12",6.5f);
        Invoke("shakeStep13",7f);
        Invoke("shakeStep14",7.5f);
        Invoke("shakeStep15",8f);
        
    
        
    }
    /// <summary>
    /// Decides the jump from the key LateUpdate wrote, then ends charging and starts the fade back
    /// in through restoringAlpha.
    /// </summary>
    public void OnPointerUp(PointerEventData eventdata){
        // GetInt returns 0 when the key is missing, which is the case if the fill has not reached
        // 75 since the last release.
        int jump = PlayerPrefs.GetInt("jump");
        
        if(jump == 2){
            // Random.Range with int arguments excludes the maximum, so numberRange is 1 to 7. Each
            // of those branches stores 2 under "save", moves jumperCharacter to firstDestination
            // and activates the bus and whoosh objects.
            int numberRange = Random.Range(1,8);
            Debug.Log(numberRange);
            if(numberRange == 1){
                PlayerPrefs.SetInt("save", 2);
                
                jumperCharacter.transform.position = firstDestination.transform.position;
                
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
            else if(numberRange == 2){
                PlayerPrefs.SetInt("save", 2);
            
                jumperCharacter.transform.position = firstDestination.transform.position;
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
            else if(numberRange == 3){
                PlayerPrefs.SetInt("save", 2);

                jumperCharacter.transform.position = firstDestination.transform.position;
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
            else if(numberRange == 4){
                PlayerPrefs.SetInt("save", 2);
                jumperCharacter.transform.position = firstDestination.transform.position;
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
            else if(numberRange == 5){
                PlayerPrefs.SetInt("save", 2);
                jumperCharacter.transform.position = firstDestination.transform.position;
                bus.SetActive(true);
                whooshSound.SetActive(true);

            }
            else if(numberRange == 6){
                PlayerPrefs.SetInt("save", 2);

                jumperCharacter.transform.position = firstDestination.transform.position;
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
            else if(numberRange == 7){
                PlayerPrefs.SetInt("save", 2);

                jumperCharacter.transform.position = firstDestination.transform.position;
                whooshSound.SetActive(true);
                bus.SetActive(true);
            }
            else if(numberRange == 8){
                PlayerPrefs.SetInt("save", 2);

                jumperCharacter.transform.position = firstDestination.transform.position;
                bus.SetActive(true);
                whooshSound.SetActive(true);
            }
         
            PlayerPrefs.DeleteKey("jump");
        }
        
        // powerOnOff is set true here, and nothing in this class sets it back to false.
        jumper.SetBool("powerOnOff",true);
        jumper.Play("IdleVariation-1");
        
        // Motion blur turns off as soon as the button is up, while the camera shake keeps fading
        // for fadeIn + fadeOut.
        main_cam_shaker.GetComponent<MotionBlur>().enabled = false;
        
        // This cancels every pending Invoke on this component, which stops the remaining
        // shakeStepN steps. It also cancels any whooshOff still waiting from an earlier release, so
        // whooshOff is scheduled again after this call.
        CancelInvoke();
        // Clearing charging switches LateUpdate to its released branch on the next frame, which
        // also zeroes the bars.
        charging = false;
        // Only the shake calls read these. OnPointerDown sets them again before it starts its next
        // shake.
        magn = 0;
		rough = 0;
        powerBtnSound.SetActive(false);
        restoringAlpha = 1;
        // Deleting the key on every release means the next press has no jump until the fill passes
        // 75 again.
        PlayerPrefs.DeleteKey("jump");
        // Hides the whoosh object one second after release, whether or not a jump happened.
        Invoke("whooshOff", 1f);

    }

    /// <summary>
    /// Invoked by name from OnPointerUp, so renaming this method breaks that string.
    /// </summary>
    void whooshOff(){
        whooshSound.SetActive(false);
    }
    /// <summary>
    /// Called by name through Invoke from OnPointerDown, as are shakeStep2 to shakeStep15, so each
    /// method name must match its string.
    /// </summary>
    void shakeStep1(){
        magn = 1.4f;
		rough = 4f;
    // Each ShakeOnce adds a one-off shake on top of the sustained one. It uses fadeIn and fadeOut,
    // so overlapping steps blend together. Magnitude and roughness rise from 1.4/4 here to 5.9/20
    // in shakeStep15.
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    /// <summary>
    /// Fires 1.5 s into the hold. A release before then cancels it, so a short tap gets shakeStep1
    /// at most.
    /// </summary>
    void shakeStep2(){
        magn = 1.6f;
		rough = 5f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }    
    /// <summary>
    /// From here on, steps come every 0.5 s while each ShakeOnce lasts fadeIn + fadeOut (2.1 s by
    /// default), so up to five step shakes overlap at once.
    /// </summary>
    void shakeStep3(){
        magn = 1.7f;
		rough = 7f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }    
    void shakeStep4(){
        magn = 1.9f;
		rough = 8f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    /// <summary>
    /// Fires 3 s into the hold, halfway through the schedule, when magnitude passes 2.
    /// </summary>
    void shakeStep5(){
        magn = 2.1f;
		rough = 10f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep6(){
        magn = 2.6f;
		rough = 11f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep7(){
        magn = 3.1f;
		rough = 12f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep8(){
        magn = 3.5f;
		rough = 13f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    /// <summary>
    /// Fires at 5 s. With speed 20, the fill has already passed 90 by now, so a release at this
    /// point gives no jump.
    /// </summary>
    void shakeStep9(){
        magn = 3.9f;
		rough = 14f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep10(){
        magn = 4f;
		rough = 15f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    /// <summary>
    /// Roughness stays at 15 as in shakeStep10; only magnitude rises, from 4 to 4.4.
    /// </summary>
    void shakeStep11(){
        magn = 4.4f;
		rough = 15f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep12(){
        magn = 4.9f;
		rough = 16f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep13(){
        magn = 5f;
		rough = 17f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    void shakeStep14(){
        magn = 5.5f;
		rough = 18f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
    /// <summary>
    /// The last scheduled step, at 8 s. Its shake ends about 2.1 s later with the default fades, so
    /// a hold past roughly 10.1 s leaves only the magnitude-1 sustained shake.
    /// </summary>
    void shakeStep15(){
        magn = 5.9f;
		rough = 20f;
    var shakeInstance = EZCameraShake.CameraShaker.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
		shakeInstance.PositionInfluence = posInf;
		shakeInstance.RotationInfluence = rotInf;
    }
}
