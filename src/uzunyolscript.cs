/*
 * Runs a touch-driven driving scene. Each Update first calls kameravedireksiyon, which turns drags
 * on an on-screen wheel into a steering angle for the CarControl component and turns drags
 * elsewhere into camera-pivot yaw. Update then maps taps onto pedals, pause, light, horn,
 * indicators and camera switching. OnGUI draws either the control layout or one full-screen menu,
 * picked by flags in a fixed priority: loading, both park flags set, exit request, kazami, then
 * pause. The park1/park2 methods set and clear the two flags. Once both hold, touch driving stops,
 * the rigidbody turns kinematic and the next numbered scene is unlocked. Indicator blinking is a
 * repeating Invoke of sinyalayari, which sinyaliptal cancels.
 */
using System;
using System.Diagnostics;
using UnityEngine;

/// <summary>
/// One component holds all scene input, HUD and menu state. Its touch hit tests and its GUI drawing
/// are kept in step by hand, both scaled from Screen.height.
/// </summary>
[Serializable]
public class uzunyolscript : MonoBehaviour
{

    /// <summary>
    /// CarControl on the same GameObject, looked up in Start. All pedal and steering output goes
    /// through it.
    /// </summary>
    private CarControl script;
    /// <summary>
    /// Set by park1giris and cleared by park1cikis. Only the pair park1tamam &amp;&amp; park2tamam
    /// has an effect: it freezes the car, blocks touch driving and shows the level-complete screen.
    /// </summary>
    private bool park1tamam;
    private bool park2tamam;
    /// <summary>
    /// Latch so isKinematic is set once each time both park flags become true. Clearing either flag
    /// re-arms it.
    /// </summary>
    private bool bikerebitti;
    /// <summary>
    /// Its audio is made active while the gas pad is held and inactive when the gas pad is
    /// released.
    /// </summary>
    public GameObject motorsesi;
    public Camera ickamera;
    public Camera diskamera;
    public Camera ustkamera;
    public Camera tepekamera;
    public Texture direksiyon;
    public TextMesh hizsayi;
    public GUISkin guiSkin;
    /// <summary>
    /// Index of the enabled camera: 1 ickamera (start value), 2 diskamera, 3 ustkamera, 0
    /// tepekamera. It also picks which pivot a camera drag turns: 1 kamerakuresi, 2 kamerakuresi2,
    /// 3 kamerakuresi3; with 0 no pivot turns.
    /// </summary>
    private int hangikamera = 1;
    /// <summary>
    /// Pedal code written on touch: 111 for gas, 222 for brake, 0 after release.
    /// </summary>
    private double basilanpedal;
    public GameObject frenobject;
    public GameObject solstop;
    public GameObject sagstop;
    public Texture solasinyal;
    public Texture sagasinyal;
    public GameObject kornaobject;
    public GameObject sagonsinyal;
    public GameObject solonsinyal;
    public GameObject arkasolsinyal;
    public GameObject arkasagsinyal;
    /// <summary>
    /// Blink phase, true while the active pair of lamps is lit. sinyaliptal sets it false, so a new
    /// blink always starts with the lamps coming on.
    /// </summary>
    private bool sinyaldeger;
    /// <summary>
    /// Indicator mode: 0 off; 1 blinks solonsinyal and arkasolsinyal; 2 blinks sagonsinyal and
    /// arkasagsinyal.
    /// </summary>
    private int hangisinyal;
    public GameObject kamyonfar;
    /// <summary>
    /// Tracks the kamyonfar light, switched by setting its range to 300 or 0 rather than by
    /// disabling the light.
    /// </summary>
    private bool faracikmi;
    public Texture far;
    public Texture korna;
    public Texture yukariok;
    public Texture asagiok;
    public Texture kalpicon;
    public Texture timeicon;
    public Texture yolicon;
    public Texture pauseicon;
    public Texture cameraicon;
    public int varisyeri;
    private int ilkz;
    private int can = 3;
    private bool cikismi;
    private bool pausemi;
    private bool kazami;
    private bool oyunbittimi;
    public Texture yildiz;
    /// <summary>
    /// Escape edge latch. It stays 1 while the key is held, so cikismi is set once per press rather
    /// than every frame.
    /// </summary>
    private int bikere;
    private int reklamsayi;
    private bool loadingmi;
    /// <summary>
    /// Set to 1 on the first reklamgoster call; later calls see 1 and do nothing.
    /// </summary>
    private int bikerereklam;
    private int bikerebitis;
    private double kamerailkx3;
    private double kamerailkx2;
    public GameObject sphere2;
    public GameObject sphere;
    private double kamerailky1;
    private double kamerailkx1;
    private int kamerailkdokunmax1;
    private int kamerailkdokunmay1;
    private int kameradokunmax1;
    private int kameradokunmay1;
    private int kamerailkdokunmax;
    private int kamerailkdokunmay;
    private int kameradokunmax;
    private int kameradokunmay;
    /// <summary>
    /// True when the latest Began touch landed outside every control zone. Only then do Moved
    /// touches turn a camera pivot.
    /// </summary>
    private bool kamerailkdokunmami;
    private double kamerailky;
    /// <summary>
    /// Yaw of each camera pivot when the camera drag began. Drags add an offset to these bases
    /// instead of to the live angle, so the result depends only on total finger travel.
    /// </summary>
    private double kamerailkx;
    public GameObject kamerakuresi;
    public GameObject kamerakuresi2;
    public GameObject kamerakuresi3;
    private int bikerebitis2;
    /// <summary>
    /// True while a finger holds the wheel. While false, kameravedireksiyon springs direksiyonaci
    /// back toward zero.
    /// </summary>
    private bool direksiyondami;
    /// <summary>
    /// fingerId of the touch that grabbed the wheel. Only that finger's Ended releases the wheel.
    /// </summary>
    private int direksiyonparmak;
    /// <summary>
    /// Steering angle in degrees. Wheel drags clamp it to ±360. OnGUI uses it as the wheel image
    /// rotation, and kameravedireksiyon divides it by speed before passing it to CarControl.
    /// </summary>
    private double direksiyonaci;
    /// <summary>
    /// Value of direksiyonaci when the current wheel drag was last re-based. The drag delta is
    /// added to it.
    /// </summary>
    private double deger;
    /// <summary>
    /// Start point of the current wheel drag. It is reset whenever the finger enters a new quadrant
    /// of the wheel.
    /// </summary>
    private double ilkdokunmax;
    private double ilkdokunmay;
    private double dokunmax;
    private double dokunmay;
    /// <summary>
    /// One flag per wheel quadrant (a, b, c, d). The flag that is set marks the quadrant the
    /// current base point came from. Entering another quadrant clears the rest and re-bases.
    /// </summary>
    private bool ilkkeza;
    private bool ilkkezb;
    private bool ilkkezc;
    private bool ilkkezd;
    private int ilksayi;
    public virtual void Start()
    {
        // Start also sets timeScale to 1, so the scene runs even if it was entered with time
        // stopped.
        Time.timeScale = 1;
        // GetComponent by string returns a Component, cast here to CarControl. If the component is
        // missing, script stays null and the first pedal or steering call throws.
        script = (CarControl)GetComponent("CarControl");
        // z of the start position, truncated to int.
        ilkz = (int)transform.position.z;
    }

    public virtual void LateUpdate()
    {
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void Update()
    {
        // Steering and camera handling runs before the button pass below. Both passes walk the
        // same Input.touches independently, so one touch is seen by each.
        kameravedireksiyon();
        // Example: Escape held for ten frames sets cikismi once. bikere returns to 0 on the first
        // frame the key is up, ready for the next press.
        if (Input.GetKey(KeyCode.Escape))
        {
            if (bikere == 0)
            {
                cikismi = true;
                bikere = 1;
            }
        } else
        {
            bikere = 0;
        }
        // While both park flags hold, the rigidbody is made kinematic on the first such frame
        // only, which stops physics from moving the car.
        if (park1tamam && park2tamam)
        {
            if (!bikerebitti)
            {
                rigidbody.isKinematic = true;
                bikerebitti = true;
            }
        } else
        {
            bikerebitti = false;
        }
        if (Input.touchCount != 0)
        {
            // Buttons and pedals are ignored once both park flags are set. The level-complete menu
            // then owns the screen.
            if (!park1tamam || !park2tamam)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch t = Input.touches[i];
                    // A touch that begins is tested against each region in turn through an else-if
                    // chain, so at most one button fires per touch.
                    if (t.phase == TouchPhase.Began)
                    {
                        // Button regions use touch coordinates, with the origin at the
                        // bottom-left. OnGUI draws in GUI coordinates, with the origin at the
                        // top-left. Integer division by 60 or 120 truncates first, so on small
                        // heights the edges shift by a few pixels. The pads run from 5/60 to 20/60
                        // height here and in the Moved and Ended checks, where they are drawn.
                        if (t.position.x > Screen.width - ((Screen.height / 60) * 17)
                            && t.position.x < Screen.width - (Screen.height / 30)
                            && t.position.y > ((Screen.height / 60) * 5)
                            && t.position.y < (Screen.height / 60) * 20)
                        {
                            // Gas pad example at Screen.height 720: 720/60 is 12, so x runs from
                            // width-204 to width-24 and y from 60 to 240, touch coordinates.
                            script.gaz(true);
                            basilanpedal = 111;
                            motorsesi.audio.active = true;
                        } else if (t.position.x > Screen.width - ((Screen.height / 60) * 34)
                            && t.position.x < Screen.width - ((Screen.height / 60) * 19)
                            && t.position.y > ((Screen.height / 60) * 5)
                            && t.position.y < (Screen.height / 60) * 20)
                        {
                            // Brake start lights both stop lamps and plays the brake sound. Only
                            // this Began path does so; a finger sliding onto the brake pad does
                            // not.
                            script.fren(true);
                            solstop.renderer.enabled = true;
                            sagstop.renderer.enabled = true;
                            basilanpedal = 222;
                            frenobject.audio.Play();
                        } else if (t.position.x > Screen.width - ((Screen.height / 120) * 19)
                            && t.position.x < Screen.width - (Screen.height / 30)
                            && t.position.y > Screen.height - ((Screen.height / 120) * 19)
                            && t.position.y < Screen.height - (Screen.height / 30))
                        {
                            // Pause button example at height 720: 720/120 is 6, so x runs from
                            // width-114 to width-24 and y from 606 to 696. Those y values are near
                            // the top of the screen, where OnGUI draws pauseicon. Setting
                            // timeScale to 0 freezes scaled time until a menu button restores it.
                            pausemi = true;
                            Time.timeScale = 0;
                        } else if (t.position.x > (Screen.height / 120) * 4
                            && t.position.x < (Screen.height / 120) * 19
                            && t.position.y > Screen.height - ((Screen.height / 120) * 48)
                            && t.position.y < Screen.height - ((Screen.height / 120) * 33))
                        {
                            // Each tap flips the light between range 0 and range 300.
                            if (faracikmi)
                            {
                                kamyonfar.light.range = 0;
                                faracikmi = false;
                            } else
                            {
                                kamyonfar.light.range = 300;
                                faracikmi = true;
                            }
                        } else if (t.position.x > (Screen.height / 120) * 23
                            && t.position.x < (Screen.height / 120) * 38
                            && t.position.y > Screen.height - ((Screen.height / 120) * 48)
                            && t.position.y < Screen.height - ((Screen.height / 120) * 33))
                        {
                            kornaobject.audio.Play();
                        } else if (t.position.x > (Screen.height / 120) * 23
                            && t.position.x < (Screen.height / 120) * 38
                            && t.position.y > Screen.height - ((Screen.height / 120) * 19)
                            && t.position.y < Screen.height - (Screen.height / 30))
                        {
                            // The button drawn with sagasinyal. A second tap in mode 2 switches
                            // off. Otherwise sinyaliptal cancels any running blink before a new
                            // repeat is started, so two repeats never stack. The new blink calls
                            // sinyalayari at once and then every 0.5 s.
                            if (hangisinyal == 2)
                            {
                                hangisinyal = 0;
                                sinyaliptal();
                            } else
                            {
                                sinyaliptal();
                                hangisinyal = 2;
                                InvokeRepeating("sinyalayari", 0, 0.5f);
                            }
                        } else if (t.position.x > (Screen.height / 120) * 4
                            && t.position.x < (Screen.height / 120) * 19
                            && t.position.y > Screen.height - ((Screen.height / 120) * 19)
                            && t.position.y < Screen.height - (Screen.height / 30))
                        {
                            // Same toggle for mode 1, on the button drawn with solasinyal.
                            if (hangisinyal == 1)
                            {
                                hangisinyal = 0;
                                sinyaliptal();
                            } else
                            {
                                sinyaliptal();
                                hangisinyal = 1;
                                InvokeRepeating("sinyalayari", 0, 0.5f);
                            }
                        } else if (t.position.x > Screen.width - ((Screen.height / 120) * 38)
                            && t.position.x < Screen.width - ((Screen.height / 120) * 23)
                            && t.position.y > Screen.height - ((Screen.height / 120) * 19)
                            && t.position.y < Screen.height - (Screen.height / 30))
                        {
                            // Each tap enables exactly one camera and moves to the next index in
                            // the cycle 1→2→3→0→1.
                            if (hangikamera == 0)
                            {
                                diskamera.camera.enabled = false;
                                ickamera.camera.enabled = true;
                                ustkamera.camera.enabled = false;
                                tepekamera.camera.enabled = false;
                                hangikamera = 1;
                            } else
                            {
                                if (hangikamera == 1)
                                {
                                    diskamera.camera.enabled = true;
                                    ickamera.camera.enabled = false;
                                    ustkamera.camera.enabled = false;
                                    tepekamera.camera.enabled = false;
                                    hangikamera = 2;
                                } else
                                {
                                    if (hangikamera == 2)
                                    {
                                        diskamera.camera.enabled = false;
                                        ickamera.camera.enabled = false;
                                        ustkamera.camera.enabled = true;
                                        tepekamera.camera.enabled = false;
                                        hangikamera = 3;
                                    } else
                                    {
                                        diskamera.camera.enabled = false;
                                        ickamera.camera.enabled = false;
                                        ustkamera.camera.enabled = false;
                                        tepekamera.camera.enabled = true;
                                        hangikamera = 0;
                                    }
                                }
                            }
                        }
                    }
                    // A finger sliding between pads switches pedals without lifting. Gas passes
                    // false to fren and brake passes false to gaz, so only one is held. Stop lamps
                    // and sounds are left unchanged here.
                    if (t.phase == TouchPhase.Moved)
                    {
                        if (t.position.x > Screen.width - ((Screen.height / 60) * 17)
                            && t.position.x < Screen.width - (Screen.height / 30)
                            && t.position.y > ((Screen.height / 60) * 5)
                            && t.position.y < ((Screen.height / 60) * 20))
                        {
                            script.gaz(true);
                            basilanpedal = 111;
                            script.fren(false);
                            motorsesi.audio.active = true;
                        } else if (t.position.x > Screen.width - ((Screen.height / 60) * 34)
                            && t.position.x < Screen.width - ((Screen.height / 60) * 19)
                            && t.position.y > ((Screen.height / 60) * 5)
                            && t.position.y < ((Screen.height / 60) * 20))
                        {
                            script.gaz(false);
                            basilanpedal = 222;
                            script.fren(true);
                        }
                    }
                    // Lifting on a pad releases it. A finger lifted outside both pads leaves the
                    // pedal state as it was.
                    if (t.phase == TouchPhase.Ended)
                    {
                        if (t.position.x > Screen.width - ((Screen.height / 60) * 17))
                            if (t.position.x < Screen.width - (Screen.height / 30))
                                if (t.position.y > ((Screen.height / 60) * 5))
                                    if (t.position.y < ((Screen.height / 60) * 20))
                                    {
                                        script.gaz(false);
                                        basilanpedal = 0;
                                        motorsesi.audio.active = false;
                                        // continue ends handling of this touch after a gas
                                        // release, so the brake test below is skipped.
                                        continue;
                                    }
                        if (t.position.x > Screen.width - ((Screen.height / 60) * 34))
                            if (t.position.x < Screen.width - ((Screen.height / 60) * 19))
                                if (t.position.y > ((Screen.height / 60) * 5))
                                    if (t.position.y < ((Screen.height / 60) * 20))
                                    {
                                        // Releasing the brake also passes false to gaz and hides
                                        // both stop lamps.
                                        script.gaz(false);
                                        script.fren(false);
                                        solstop.renderer.enabled = false;
                                        sagstop.renderer.enabled = false;
                                        basilanpedal = 0;
                                    }
                    }
                }
            }
        }
    }

    public virtual void OnGUI()
    {
        // Only one screen is drawn per call, in priority order: loading, level complete, exit,
        // kazami, pause, then the driving HUD.
        GUI.skin = guiSkin;
        int width = Screen.width;
        int height = Screen.height;
        // loadingmi is set by NEXT and stays set during the one-second wait in yenibolum.
        if (loadingmi)
        {
            GUI.Button(new Rect(width / 3, (height / 10) + 50, width / 3, height / 10), "LOADING...");
        } else
        {
            // The level-complete screen is redrawn on every OnGUI call while both park flags hold.
            // The progress check below therefore runs repeatedly, but it writes only on the first
            // call.
            if (park1tamam && park2tamam)
            {
                reklamgoster();
                GUI.Box(new Rect(0, 0, width, height), string.Empty);
                // kacacik only advances from the current level. Example in scene "4": stored 4
                // becomes 5, a missing key becomes 5, and stored 7 or 2 stays as it is, so
                // replaying an earlier level never lowers it. Each write is followed by Flush.
                if (PreviewLabs.PlayerPrefs.HasKey("kacacik"))
                {
                    if (PreviewLabs.PlayerPrefs.GetInt("kacacik") == int.Parse(Application.loadedLevelName))
                    {
                        PreviewLabs.PlayerPrefs.SetInt("kacacik", int.Parse(Application.loadedLevelName) + 1);
                        PreviewLabs.PlayerPrefs.Flush();
                    }
                } else
                {
                    PreviewLabs.PlayerPrefs.SetInt("kacacik", int.Parse(Application.loadedLevelName) + 1);
                    PreviewLabs.PlayerPrefs.Flush();
                }
                // Menu buttons share one layout: a third of the width, centred, rows at
                // height/10·k + 50. Example at 1280×720: x 426, width 426, rows at y 122, 266 and
                // 410.
                if (GUI.Button(new Rect(width / 3, (height / 10) + 50, width / 3, height / 10), "NEXT"))
                {
                    // loadingmi switches the next OnGUI calls to the LOADING label. This keeps
                    // NEXT from being pressed again while the coroutine waits.
                    loadingmi = true;
                    StartCoroutine(yenibolum());
                }
                if (GUI.Button(new Rect(width / 3, ((height / 10) * 3) + 50, width / 3, height / 10), yildiz))
                {
                    Application.OpenURL("market://details?id=com.example.busroads");
                }
            } else
            {
                if (cikismi)
                {
                    GUI.Box(new Rect(0, 0, width, height), string.Empty);
                    if (GUI.Button(new Rect(width / 3, (height / 10) + 50, width / 3, height / 10), yildiz))
                    {
                        Application.OpenURL("market://details?id=com.example.busroads");
                    }
                    if (GUI.Button(new Rect(width / 3, ((height / 10) * 3) + 50, width / 3, height / 10), "EXIT"))
                    {
                        foreach (ProcessThread thread in Process.GetCurrentProcess().Threads)
                        {
                            thread.Dispose();
                        }
                        Process.GetCurrentProcess().Kill();
                    }
                } else
                {
                    // Failure-style menu offering restart of the current scene or the Menu scene.
                    if (kazami)
                    {
                        reklamgoster();
                        GUI.Box(new Rect(0, 0, width, height), string.Empty);
                        if (GUI.Button(new Rect(width / 3, (height / 10) + 50, width / 3, height / 10), "RESTART"))
                        {
                            // timeScale is restored before every scene load or resume, so the
                            // pause, which sets it to 0, does not carry into the next scene.
                            Time.timeScale = 1;
                            Application.LoadLevel(Application.loadedLevelName);
                        }
                        if (GUI.Button(new Rect(width / 3, ((height / 10) * 3) + 50, width / 3, height / 10), "MENU"))
                        {
                            Time.timeScale = 1;
                            Application.LoadLevel("Menu");
                        }
                    } else
                    {
                        // Shown while pausemi is set by the pause button, with timeScale still 0.
                        // RESUME clears the flag and restarts time without reloading.
                        if (pausemi)
                        {
                            reklamgoster();
                            GUI.Box(new Rect(0, 0, width, height), string.Empty);
                            if (GUI.Button(new Rect(width / 3, (height / 10) + 50, width / 3, height / 10), "RESTART"))
                            {
                                Time.timeScale = 1;
                                Application.LoadLevel(Application.loadedLevelName);
                            }
                            if (GUI.Button(new Rect(width / 3, ((height / 10) * 3) + 50, width / 3, height / 10), "RESUME"))
                            {
                                pausemi = false;
                                Time.timeScale = 1;
                            }
                            if (GUI.Button(new Rect(width / 3, ((height / 10) * 5) + 50, width / 3, height / 10), "MENU"))
                            {
                                Time.timeScale = 1;
                                Application.LoadLevel("Menu");
                            }
                        } else
                        {
                            // Driving HUD. Icon rectangles in GUI coordinates mirror the touch
                            // regions in Update, with y flipped. Example at height 720: the pause
                            // icon is 90 px square with top 24, which covers touch y 606 to 696.
                            GUI.Label(new Rect(width - ((height / 120) * 38), (height / 30), (height / 8), (height / 8)), cameraicon);
                            GUI.Label(new Rect(width - ((height / 120) * 19), (height / 30), (height / 8), (height / 8)), pauseicon);
                            GUI.Label(new Rect(((height / 120) * 4), ((height / 120) * 4), (height / 8), (height / 8)), solasinyal);
                            GUI.Label(new Rect(((height / 120) * 23), ((height / 120) * 4), (height / 8), (height / 8)), sagasinyal);
                            GUI.Label(new Rect(((height / 120) * 4), ((height / 120) * 33), (height / 8), (height / 8)), far);
                            GUI.Label(new Rect(((height / 120) * 23), ((height / 120) * 33), (height / 8), (height / 8)), korna);
                            // Pedal arrows are height/4 squares with top at 40/60 of the height.
                            // At height 720 they span GUI y 480 to 660, which is touch y 60 to
                            // 240, the pad bounds.
                            GUI.Label(new Rect(width - ((height / 60) * 17), ((height / 60) * 40), (height / 4), (height / 4)), yukariok);
                            GUI.Label(new Rect(width - ((height / 60) * 34), ((height / 60) * 40), (height / 4), (height / 4)), asagiok);
                            // RotateAroundPivot rotates the GUI matrix for every later draw in
                            // this call, so it comes after all icons and only the wheel turns. The
                            // pivot is the wheel rect centre. Example at height 720: pivot (180,
                            // 480), and the rect top is 300 with size 360, giving centre y 480.
                            GUIUtility.RotateAroundPivot((float)direksiyonaci, new Vector2((height / 4), Screen.height - ((height / 4) + (height / 12))));
                            GUI.DrawTexture(new Rect(0, (height * 5) / 12, (height / 2), (height / 2)), this.direksiyon, ScaleMode.StretchToFill, true, 0);
                        }
                    }
                }
            }
        }
    }

    public virtual void OnTriggerEnter()
    {
    }

    /// <summary>
    /// First call sets bikerereklam to 1; every later call leaves it at 1.
    /// </summary>
    public virtual void reklamgoster()
    {
        if (bikerereklam == 0)
        {
            bikerereklam = 1;
        }
    }

    public virtual void bannerackapat()
    {
    }

    /// <summary>
    /// Called every 0.5 s while a blink is running. Each call flips sinyaldeger, so each lamp is
    /// lit for 0.5 s and dark for 0.5 s. The lamps of the other side are forced off on every call.
    /// With hangisinyal 0 it changes nothing.
    /// </summary>
    public virtual void sinyalayari()
    {
        if (hangisinyal == 1)
        {
            if (sinyaldeger)
            {
                solonsinyal.renderer.enabled = false;
                arkasolsinyal.renderer.enabled = false;
                sagonsinyal.renderer.enabled = false;
                arkasagsinyal.renderer.enabled = false;
                sinyaldeger = false;
            } else
            {
                solonsinyal.renderer.enabled = true;
                arkasolsinyal.renderer.enabled = true;
                sagonsinyal.renderer.enabled = false;
                arkasagsinyal.renderer.enabled = false;
                sinyaldeger = true;
            }
        } else
        {
            if (hangisinyal == 2)
            {
                if (sinyaldeger)
                {
                    sagonsinyal.renderer.enabled = false;
                    arkasagsinyal.renderer.enabled = false;
                    solonsinyal.renderer.enabled = false;
                    arkasolsinyal.renderer.enabled = false;
                    sinyaldeger = false;
                } else
                {
                    sagonsinyal.renderer.enabled = true;
                    arkasagsinyal.renderer.enabled = true;
                    solonsinyal.renderer.enabled = false;
                    arkasolsinyal.renderer.enabled = false;
                    sinyaldeger = true;
                }
            }
        }
    }

    /// <summary>
    /// Stops the repeating blink and switches all four lamps off. It is called before each new
    /// blink and when a mode is switched off.
    /// </summary>
    public virtual void sinyaliptal()
    {
        CancelInvoke("sinyalayari");
        solonsinyal.renderer.enabled = false;
        arkasolsinyal.renderer.enabled = false;
        sagonsinyal.renderer.enabled = false;
        arkasagsinyal.renderer.enabled = false;
        sinyaldeger = false;
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so the one-second wait only elapses while timeScale is
    /// above zero.
    /// </summary>
    public virtual System.Collections.IEnumerator yenibolum()
    {
        yield return new WaitForSeconds(1);
        // The next scene is named by the current numeric name plus 1. Example: scene "4" loads
        // scene "5". Parsing fails for non-numeric names.
        Application.LoadLevel((int.Parse(Application.loadedLevelName) + 1).ToString());
    }

    /// <summary>
    /// Runs each frame from Update while either park flag is clear. It handles steering output,
    /// spring-back, wheel grab and release, and camera drags. Steering state persists between
    /// frames in the direksiyon and ilk fields.
    /// </summary>
    public virtual void kameravedireksiyon()
    {
        if (!park1tamam || !park2tamam)
        {
            // The angle is divided by speed × 60, so the same wheel angle steers less at higher
            // speed. Example: 90° at speed 5 passes 0.3; at speed 10 it passes 0.15.
            script.direksiyon(direksiyonaci / (rigidbody.velocity.magnitude * 60));
            // With no finger on the wheel, the angle moves 4° toward zero each frame and stops
            // inside ±3. Example: 10 → 6 → 2 stops, and −7 → −3 stops.
            if (!direksiyondami)
            {
                if (direksiyonaci < -3)
                {
                    direksiyonaci += 4;
                } else
                {
                    if (direksiyonaci > 3)
                    {
                        direksiyonaci -= 4;
                    }
                }
            }
            if (Input.touchCount != 0)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch t = Input.touches[i];
                    if (t.phase == TouchPhase.Began)
                    {
                        // Each bracketed test is true when the touch is outside one box. A camera
                        // drag starts only outside all four: a band at the right edge between 1/2
                        // and 3/4 height; the wheel box, x below height/2 and y below 7/12 height;
                        // the brake pad box, x between 27/42 and 34/42 width and y below 1/4
                        // height; and the gas pad box, x beyond 6/7 width and y below 1/4 height.
                        if ((t.position.x <= (Screen.width * 6) / 7 || t.position.x >= Screen.width || t.position.y <= Screen.height / 2 || t.position.y >= (Screen.height * 3) / 4)
                            && (t.position.x <= 0 || t.position.y >= (Screen.height * 7) / 12 || t.position.x >= Screen.height / 2 || t.position.y <= 0)
                            && (t.position.x >= (Screen.width * 34) / 42 || t.position.x <= (Screen.width * 27) / 42 || t.position.y >= Screen.height / 4)
                            && (t.position.x <= (Screen.width * 6) / 7 || t.position.x >= Screen.width || t.position.y >= Screen.height / 4))
                        {
                            kamerailkdokunmami = true;
                            kamerailky = sphere.transform.eulerAngles.x;
                            kamerailkx = kamerakuresi.transform.localEulerAngles.y;
                            kamerailkx2 = kamerakuresi2.transform.localEulerAngles.y;
                            kamerailkx3 = kamerakuresi3.transform.localEulerAngles.y;
                            // Touch start is stored as int, which truncates the sub-pixel part of
                            // the position.
                            kamerailkdokunmax = (int)t.position.x;
                            kamerailkdokunmay = (int)t.position.y;
                        } else
                        {
                            kamerailkdokunmami = false;
                        }
                        // Wheel grab box in touch coordinates: x from 0 to height/2, y from
                        // height/12 to 7/12 height. It matches the drawn wheel, which spans GUI y
                        // 5/12 to 11/12 height. The fingerId and current angle are recorded here.
                        if (t.position.x > 0)
                            if (t.position.y < ((Screen.height / 2) + (Screen.height / 12)))
                                if (t.position.x < Screen.height / 2)
                                    if (t.position.y > Screen.height / 12)
                                    {
                                        ilkdokunmax = t.position.x;
                                        ilkdokunmay = t.position.y;
                                        direksiyondami = true;
                                        direksiyonparmak = t.fingerId;
                                        deger = direksiyonaci;
                                    }
                    }
                    if (t.phase == TouchPhase.Moved)
                    {
                        if (kamerailkdokunmami)
                        {
                            // Moved re-checks the exclusion boxes against the current position. A
                            // camera drag that slides into a control zone freezes there. The lower
                            // bound for the wheel box is height/12 here, not 0 as in Began.
                            if (t.position.x <= 0 || t.position.y >= (Screen.height * 7) / 12 || t.position.x >= Screen.height / 2 || t.position.y <= Screen.height / 12)
                            {
                                if (t.position.x >= Screen.width * 34 / 42 || t.position.x <= Screen.width * 27 / 42 || t.position.y >= Screen.height / 4)
                                {
                                    if (t.position.x <= Screen.width * 6 / 7 || t.position.x >= Screen.width || t.position.y >= Screen.height / 4)
                                    {
                                        if (hangikamera == 1)
                                        {
                                            // Yaw is the base plus horizontal travel as a fraction
                                            // of the width, times 400. Example at width 1280: a
                                            // 320 px drag adds 0.25 × 400 = 100°. A full-width
                                            // drag turns 400°.
                                            double kamerax = kamerailkx + ((t.position.x - kamerailkdokunmax) / Screen.width) * 400;
                                            Vector3 angl = kamerakuresi.transform.localEulerAngles;
                                            angl.y = (float)kamerax;
                                            kamerakuresi.transform.localEulerAngles = angl;
                                        } else
                                        {
                                            if (hangikamera == 2)
                                            {
                                                double kamerax2 = kamerailkx2 + ((t.position.x - kamerailkdokunmax) / Screen.width) * 400;
                                                Vector3 angl2 = kamerakuresi2.transform.localEulerAngles;
                                                angl2.y = (float)kamerax2;
                                                kamerakuresi2.transform.localEulerAngles = angl2;
                                            } else
                                            {
                                                if (hangikamera == 3)
                                                {
                                                    double kamerax3 = kamerailkx3 + ((t.position.x - kamerailkdokunmax) / Screen.width) * 400;
                                                    Vector3 angl3 = kamerakuresi3.transform.localEulerAngles;
                                                    angl3.y = (float)kamerax3;
                                                    kamerakuresi3.transform.localEulerAngles = angl3;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The wheel box is split into four quadrants at x = height/4 and y =
                        // height/3, its centre. Each quadrant gives dx and dy their own sign, so a
                        // clockwise drag around the centre raises direksiyonaci in every quadrant.
                        // Quadrant a is upper left, with +dx and +dy.
                        if (t.position.x > 0
                            && t.position.y < ((Screen.height / 2) + (Screen.height / 12))
                            && t.position.x < (Screen.height / 4)
                            && t.position.y > (Screen.height / 4) + (Screen.height / 12))
                        {
                            // On the first move in this quadrant, the base point and base angle
                            // are reset and the other quadrant flags cleared. Crossing a quadrant
                            // boundary therefore continues from the current angle instead of
                            // jumping.
                            if (!ilkkeza)
                            {
                                ilkkezb = false;
                                ilkkezc = false;
                                ilkkezd = false;
                                ilkdokunmax = t.position.x;
                                ilkdokunmay = t.position.y;
                                ilkkeza = true;
                                deger = direksiyonaci;
                            }
                            dokunmax = t.position.x;
                            dokunmay = t.position.y;
                            // Example at height 720 in quadrant a: the finger moves 72 px right
                            // from its base with deger 30, giving 72/720 × 360 + 30 = 66°.
                            direksiyonaci = ((dokunmax - ilkdokunmax) / Screen.height) * 360 + ((dokunmay - ilkdokunmay) / Screen.height) * 360 + deger;
                            // Clamped so the wheel never turns past one full rotation either way.
                            if (direksiyonaci > 360)
                            {
                                direksiyonaci = 360;
                            } else
                            {
                                if (direksiyonaci < -360)
                                {
                                    direksiyonaci = -360;
                                }
                            }
                        } else if (t.position.x > (Screen.height / 4)
                            && t.position.y < ((Screen.height / 2) + (Screen.height / 12))
                            && t.position.x < (Screen.height / 2)
                            && t.position.y > (Screen.height / 4) + (Screen.height / 12))
                        {
                            // Quadrant b, upper right: +dx and −dy, since moving down on the right
                            // side is clockwise.
                            if (!ilkkezb)
                            {
                                ilkkeza = false;
                                ilkkezc = false;
                                ilkkezd = false;
                                ilkdokunmax = t.position.x;
                                ilkdokunmay = t.position.y;
                                ilkkezb = true;
                                deger = direksiyonaci;
                            }
                            dokunmax = t.position.x;
                            dokunmay = t.position.y;
                            direksiyonaci = ((dokunmax - ilkdokunmax) / Screen.height) * 360 + ((dokunmay - ilkdokunmay) / Screen.height) * -360 + deger;
                            if (direksiyonaci > 360)
                            {
                                direksiyonaci = 360;
                            } else
                            {
                                if (direksiyonaci < -360)
                                {
                                    direksiyonaci = -360;
                                }
                            }
                        } else if (t.position.x > 0
                            && t.position.y < ((Screen.height / 4) + (Screen.height / 12))
                            && t.position.x < (Screen.height / 4)
                            && t.position.y > Screen.height / 12)
                        {
                            // Quadrant c, lower left: −dx and +dy, since moving up on the left
                            // side is clockwise.
                            if (!ilkkezc)
                            {
                                ilkkeza = false;
                                ilkkezb = false;
                                ilkkezd = false;
                                ilkdokunmax = t.position.x;
                                ilkdokunmay = t.position.y;
                                ilkkezc = true;
                                deger = direksiyonaci;
                            }
                            dokunmax = t.position.x;
                            dokunmay = t.position.y;
                            direksiyonaci = ((dokunmax - ilkdokunmax) / Screen.height) * -360 + ((dokunmay - ilkdokunmay) / Screen.height) * 360 + deger;
                            if (direksiyonaci > 360)
                            {
                                direksiyonaci = 360;
                            } else
                            {
                                if (direksiyonaci < -360)
                                {
                                    direksiyonaci = -360;
                                }
                            }
                        } else if (t.position.x > (Screen.height / 4)
                            && t.position.y < ((Screen.height / 4) + (Screen.height / 12))
                            && t.position.x < (Screen.height / 2)
                            && t.position.y > Screen.height / 12)
                        {
                            // Quadrant d, lower right: −dx and −dy, since moving left along the
                            // bottom is clockwise.
                            if (!ilkkezd)
                            {
                                ilkkeza = false;
                                ilkkezb = false;
                                ilkkezc = false;
                                ilkdokunmax = t.position.x;
                                ilkdokunmay = t.position.y;
                                ilkkezd = true;
                                deger = direksiyonaci;
                            }
                            dokunmax = t.position.x;
                            dokunmay = t.position.y;
                            direksiyonaci = ((dokunmax - ilkdokunmax) / Screen.height) * -360 + ((dokunmay - ilkdokunmay) / Screen.height) * -360 + deger;
                            if (direksiyonaci > 360)
                            {
                                direksiyonaci = 360;
                            } else
                            {
                                if (direksiyonaci < -360)
                                {
                                    direksiyonaci = -360;
                                }
                            }
                        } else if (t.fingerId == direksiyonparmak)
                        {
                            // The wheel's own finger dragged outside all four quadrants clears every
                            // flag. Coming back in then re-bases from wherever the finger is.
                            ilkkeza = false;
                            ilkkezb = false;
                            ilkkezc = false;
                            ilkkezd = false;
                        }
                    }
                    if (t.phase == TouchPhase.Ended)
                    {
                        // The wheel is let go when the finger that took it is lifted, wherever
                        // that is.
                        if (t.fingerId == direksiyonparmak)
                        {
                            direksiyondami = false;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each of the four park methods only sets or clears its own flag. Update and OnGUI react on
    /// the next frame once both flags are true.
    /// </summary>
    public virtual void park1giris()
    {
        park1tamam = true;
    }

    public virtual void park2giris()
    {
        park2tamam = true;
    }

    public virtual void park1cikis()
    {
        // Clearing either flag re-enables touch driving and re-arms the bikerebitti latch in
        // Update.
        park1tamam = false;
    }

    public virtual void park2cikis()
    {
        park2tamam = false;
    }
}
