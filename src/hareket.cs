/*
 * Drives a touch-controlled truck level. Each frame, Update first runs kameravedireksiyon for the
 * on-screen wheel and camera dragging, then handles Escape, the parking finish, on-screen buttons
 * and pedals, and tilt steering. It passes throttle, brake and steering to the CarControl
 * component on the same object. OnGUI reads the same shared flags (park1tamam, park2tamam,
 * cikismi, kazami, pausemi, loadingmi) to choose one screen: loading, level complete, exit, crash,
 * pause or the driving display. The four park methods are the only code that changes the parking
 * flags, and the level counts as finished only while both flags are true.
 */
using UnityEngine;
using System.Collections;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[System.Serializable]
public class hareket : MonoBehaviour
{

	/// <summary>
	/// Fetched in Start, so every method that steers or applies pedals depends on Start having run
	/// first.
	/// </summary>
	private CarControl script;

	/// <summary>
	/// Set by park1giris and cleared by park1cikis; together with park2tamam it ends the level,
	/// freezes controls and shows the completion menu.
	/// </summary>
	private bool park1tamam;
	private bool park2tamam;
	private bool bikerebitti;
				
	public Texture restarttexture;
	public Texture resumetexture;
	public Texture menutexture;
	public Texture nexttexture;
	public Texture ratetexture;
	public Texture exittexture;
	public GameObject motorsesi;
	public Camera ickamera;
	public Camera diskamera;
	public Camera ustkamera;
	public Camera tepekamera;
	public Texture direksiyon;
	public TextMesh hizsayi;
	public GUISkin guiSkin;
	/// <summary>
	/// Active view in the cycle 1 ickamera, 2 diskamera, 3 ustkamera, 0 tepekamera; views 1 to 3
	/// can also be rotated by dragging.
	/// </summary>
	int hangikamera = 1;
	/// <summary>
	/// Pedal code: 111 while the gas band is held, 222 for brake, 0 after release.
	/// </summary>
	double basilanpedal;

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
	bool sinyaldeger;
	/// <summary>
	/// Turn signal state: 0 off, 1 left, 2 right; sinyalayari reads it on each blink.
	/// </summary>
	int hangisinyal;
	public GameObject kamyonfar;
	bool faracikmi;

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
	int ilkz;
	int can = 3;
	bool cikismi;
	bool pausemi;
	bool kazami;
	bool oyunbittimi;
	public Texture yildiz;
	int bikere = 0;
	int reklamsayi = 0;
	bool loadingmi;
	int bikerereklam = 0;
	int bikerebitis = 0;

	double kamerailkx3;
	double kamerailkx2;
	public GameObject sphere2;
	public GameObject sphere;
	double kamerailky1;
	double kamerailkx1;
	int kamerailkdokunmax1;
	int kamerailkdokunmay1;
	int kameradokunmax1;
	int kameradokunmay1;
	int kamerailkdokunmax;
	int kamerailkdokunmay;
	int kameradokunmax;
	int kameradokunmay;
	bool kamerailkdokunmami;
	double kamerailky;
	double kamerailkx;
	public GameObject kamerakuresi;
	public GameObject kamerakuresi2;
	public GameObject kamerakuresi3;

	int bikerebitis2;

	bool direksiyondami;
	int direksiyonparmak;

	/// <summary>
	/// Steering wheel angle in degrees, clamped to ±360; it rotates the drawn wheel and is scaled
	/// into the CarControl steering input.
	/// </summary>
	double direksiyonaci;

	/// <summary>
	/// Wheel angle saved when a drag starts or enters a new quadrant; each move adds the finger's
	/// offset to it.
	/// </summary>
	double deger;
	double ilkdokunmax;
	double ilkdokunmay;
	double dokunmax;
	double dokunmay;

	/// <summary>
	/// One flag per quadrant of the wheel (a upper left, b upper right, c lower left, d lower
	/// right); a flag is false until a drag first enters that quadrant, which rebases the drag
	/// origin there.
	/// </summary>
	bool ilkkeza;
	bool ilkkezb;
	bool ilkkezc;
	bool ilkkezd;
	int ilksayi;

	/// <summary>
	/// Control scheme from the "control" preference: 0 uses the on-screen wheel, 2 uses tilt, and
	/// any other value turns on neither; it stays 0 when the key is absent.
	/// </summary>
	int controlsayi;

	public void Start ()
	{
		if (PlayerPrefs.HasKey ("control")) {
			controlsayi = PlayerPrefs.GetInt ("control");
		}
		// Time.timeScale is global and survives scene loads, so it is set back to 1 here in case
		// the pause menu left it at 0.
		Time.timeScale = 1;
		script = (CarControl)GetComponent ("CarControl");
		ilkz = (int)transform.position.z;
	}

	public void LateUpdate ()
	{
		
	}

	public void FixedUpdate ()
	{

	}

	public void Update ()
	{
		
		// Runs before the button and pedal code, so a wheel or camera touch is handled before the
		// same touch is checked against the buttons below.
		kameravedireksiyon ();
		// bikere makes this edge-triggered: holding Escape sets cikismi once, and the key must be
		// released before another press counts; nothing in this class clears cikismi.
		if (Input.GetKey (KeyCode.Escape)) {
			if (bikere == 0) {
				cikismi = true;
				bikere = 1;
			}
		} else {
			bikere = 0;
		}
		// bikerebitti makes the truck kinematic once when both parking flags become true, and
		// re-arms when either flag drops.
		if (park1tamam == true && park2tamam == true) {
			if (bikerebitti == false) {
				gameObject.rigidbody.isKinematic = true;
				bikerebitti = true;
			}
		} else {
			bikerebitti = false;
		}

		// Button and pedal touches are ignored once parking is complete. Touch coordinates start
		// at the bottom left, while GUI rectangles start at the top left, so each touch band is
		// the drawn rectangle flipped vertically.
		if (Input.touchCount != 0) {
			if (park1tamam == false || park2tamam == false) {
				for (int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.touches [i];
					if (touch.phase == TouchPhase.Began) {
						// Gas band. With integer division at height 720 and width 1280, h/60*17 is
						// 12*17=204 and h/30 is 24, so x runs from 1076 to 1256.
						if (touch.position.x > Screen.width - Screen.height / 60 * 17) {
							if (touch.position.x < Screen.width - Screen.height / 30) {
								// The pedal bands, here and in the Moved and Ended checks below, run
								// from height/60*5 to height/60*20, where the pedals are drawn.
								if (touch.position.y > Screen.height / 60 * 5) {
									if (touch.position.y < Screen.height / 60 * 20) {
										script.gaz (true);
										basilanpedal = 111;
										motorsesi.audio.active = true;
									}
								}
							}
						}
						// Brake band, left of the gas band: at 720 by 1280, x runs from
						// 1280-408=872 to 1280-228=1052.
						if (touch.position.x > Screen.width - Screen.height / 60 * 34) {
							if (touch.position.x < Screen.width - Screen.height / 60 * 19) {
								if (touch.position.y > Screen.height / 60 * 5) {
									if (touch.position.y < Screen.height / 60 * 20) {
										script.fren (true);
										solstop.renderer.enabled = true;
										sagstop.renderer.enabled = true;
										basilanpedal = 222;
										frenobject.audio.Play ();
									}
								}
							}
						}
						// Pause button at the top right. Setting timeScale to 0 stops physics, but
						// Update and OnGUI keep running, so the pause menu stays usable.
						if (touch.position.x > Screen.width - Screen.height / 120 * 19) {
							if (touch.position.x < Screen.width - Screen.height / 30) {
								if (touch.position.y > Screen.height - Screen.height / 120 * 19) {
									if (touch.position.y < Screen.height - Screen.height / 30) {
										pausemi = true;
										Time.timeScale = 0;
									}
								}
							}
						}
						// Headlight button: switches the light range between 0 and 300.
						if (touch.position.x > Screen.height / 120 * 4) {
							if (touch.position.x < Screen.height / 120 * 19) {
								if (touch.position.y > Screen.height - Screen.height / 120 * 48) {
									if (touch.position.y < Screen.height - Screen.height / 120 * 33) {
										if (faracikmi == true) {
											kamyonfar.light.range = 0;
											faracikmi = false;
										} else {
											kamyonfar.light.range = 300;
											faracikmi = true;
										}
									}
								}
							}
						}
						if (touch.position.x > Screen.height / 120 * 23) {
							if (touch.position.x < Screen.height / 120 * 38) {
								if (touch.position.y > Screen.height - Screen.height / 120 * 48) {
									if (touch.position.y < Screen.height - Screen.height / 120 * 33) {
										kornaobject.audio.Play ();
									}
								}
							}
						}
						// Right signal button. Pressing the active side again turns it off.
						// Otherwise sinyaliptal runs first, which cancels any repeating blink, so
						// two InvokeRepeating timers never run at once.
						if (touch.position.x > Screen.height / 120 * 23) {
							if (touch.position.x < Screen.height / 120 * 38) {
								if (touch.position.y > Screen.height - Screen.height / 120 * 19) {
									if (touch.position.y < Screen.height - Screen.height / 30) {
										if (hangisinyal == 2) {
											hangisinyal = 0;
											sinyaliptal ();	
										} else {
											sinyaliptal ();
											hangisinyal = 2; 
											InvokeRepeating ("sinyalayari", 0, 0.5F); 
										}
									}
								}
							}
						}
						if (touch.position.x > Screen.height / 120 * 4) {
							if (touch.position.x < Screen.height / 120 * 19) {
								if (touch.position.y > Screen.height - Screen.height / 120 * 19) {
									if (touch.position.y < Screen.height - Screen.height / 30) {
										if (hangisinyal == 1) {
											hangisinyal = 0;
											sinyaliptal ();
										} else {
											sinyaliptal ();
											hangisinyal = 1; 
											InvokeRepeating ("sinyalayari", 0, 0.5F); 
										}
									}
								}
							}
						}
						// Camera button: enables exactly one of the four cameras and moves
						// hangikamera to the next value in the cycle.
						if (touch.position.x > Screen.width - Screen.height / 120 * 38) {
							if (touch.position.x < Screen.width - Screen.height / 120 * 23) {
								if (touch.position.y > Screen.height - Screen.height / 120 * 19) {
									if (touch.position.y < Screen.height - Screen.height / 30) {
										if (hangikamera == 0) {
											diskamera.camera.enabled = false;
											ickamera.camera.enabled = true;
											ustkamera.camera.enabled = false;
											tepekamera.camera.enabled = false;
											hangikamera = 1;
										} else if (hangikamera == 1) {
											diskamera.camera.enabled = true;
											ickamera.camera.enabled = false;
											ustkamera.camera.enabled = false;
											tepekamera.camera.enabled = false;
											hangikamera = 2;
										} else if (hangikamera == 2) {
											diskamera.camera.enabled = false;
											ickamera.camera.enabled = false;
											ustkamera.camera.enabled = true;
											tepekamera.camera.enabled = false;
											hangikamera = 3;
										} else {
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
			

					}
					// A finger sliding into one pedal band releases the other pedal, so one thumb
					// can rock between gas and brake without lifting.
					if (touch.phase == TouchPhase.Moved) {
						if (touch.position.x > Screen.width - Screen.height / 60 * 17) {
							if (touch.position.x < Screen.width - Screen.height / 30) {
								if (touch.position.y > Screen.height / 60 * 5) {
									if (touch.position.y < Screen.height / 60 * 20) {
										script.gaz (true);
										basilanpedal = 111;
										script.fren (false);
										motorsesi.audio.active = true;
									}
								}
							}
						}
						if (touch.position.x > Screen.width - Screen.height / 60 * 34) {
							if (touch.position.x < Screen.width - Screen.height / 60 * 19) {
								if (touch.position.y > Screen.height / 60 * 5) {
									if (touch.position.y < Screen.height / 60 * 20) {
										script.gaz (false);
										basilanpedal = 222;
										script.fren (true);
									}
								}
							}
						}
				
				
					}

					// A pedal is released only if the finger lifts inside its band; a finger that
					// slides off and lifts elsewhere leaves that pedal applied.
					if (touch.phase == TouchPhase.Ended) {
						if (touch.position.x > Screen.width - Screen.height / 60 * 17) {
							if (touch.position.x < Screen.width - Screen.height / 30) {
								if (touch.position.y > Screen.height / 60 * 5) {
									if (touch.position.y < Screen.height / 60 * 20) {
										script.gaz (false);
										basilanpedal = 0;
										motorsesi.audio.active = false;
									}
								}
							}
						}
						if (touch.position.x > Screen.width - Screen.height / 60 * 34) {
							if (touch.position.x < Screen.width - Screen.height / 60 * 19) {
								if (touch.position.y > Screen.height / 60 * 5) {
									if (touch.position.y < Screen.height / 60 * 20) {
										script.gaz (false);
										script.fren (false);
										solstop.renderer.enabled = false;
										sagstop.renderer.enabled = false; 
										basilanpedal = 0;
									}
								}
							}
						}
					}
				}
			}
		}

		// Tilt steering: -dir.z equals Input.acceleration.x, so the input is
		// acceleration.x*12/speed; a tilt of 0.5 at speed 12 gives 0.5, and the same tilt at speed
		// 24 gives 0.25.
		if (controlsayi == 2) {
			Vector3 dir = Vector3.zero;
			dir.x = -Input.acceleration.y;
			dir.z = -Input.acceleration.x;
			dir.y = -Input.acceleration.z;
			script.direksiyon (-dir.z / (gameObject.rigidbody.velocity.magnitude / 12));
		}  
		
	}

	/// <summary>
	/// The else-if chain sets the priority: loading first, then level complete, exit, crash and
	/// pause, and the driving display only when none of these apply.
	/// </summary>
	public void OnGUI ()
	{
		GUI.skin = guiSkin;
		int genislik = Screen.width;
		int yukseklik = Screen.height;
		if (loadingmi == true) {
			GUI.Button (new Rect (genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), "LOADING...");
		} else if (park1tamam == true && park2tamam == true) {
			reklamgoster ();
			GUI.Box (new Rect (0, 0, genislik, yukseklik), "");
			// "kacacik" holds the highest unlocked level, and scene names are parsed as integers.
			// In scene "4" a stored 4 becomes 5, and a stored 7 stays. The equality check means
			// the write happens once, although OnGUI runs many times per frame.
			if (PlayerPrefs.HasKey ("kacacik")) {
				if (PlayerPrefs.GetInt ("kacacik") == int.Parse (Application.loadedLevelName)) {
					PlayerPrefs.SetInt ("kacacik", int.Parse (Application.loadedLevelName) + 1);
					PlayerPrefs.Flush ();
				}
			} else {
				PlayerPrefs.SetInt ("kacacik", int.Parse (Application.loadedLevelName) + 1);
				PlayerPrefs.Flush ();
			}
			// Each menu entry draws a texture and then places an empty button over the same
			// rectangle to catch the tap.
			GUI.DrawTexture (new Rect (genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), nexttexture, ScaleMode.StretchToFill, true, 10f);
			// loadingmi switches OnGUI to the LOADING label while yenibolum waits.
			if (GUI.Button (new Rect (genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), "")) {
				loadingmi = true;
				StartCoroutine (yenibolum ());
			}
			if( GUI.Button( new Rect( genislik / 3, yukseklik / 10*3 + 50, genislik / 3, yukseklik / 10 ), yildiz ) ) {
				Application.OpenURL("market://details?id=com.example.trucksimulator");
			}
		
		} else if (cikismi == true) {
			GUI.Box (new Rect (0, 0, genislik, yukseklik), "");
			if( GUI.Button( new Rect( genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10 ), yildiz ) ) {
				Application.OpenURL("market://details?id=com.example.trucksimulator");
			}
			
			GUI.DrawTexture (new Rect (genislik / 3, yukseklik / 10*3 + 50, genislik / 3, yukseklik / 10), exittexture, ScaleMode.StretchToFill, true, 10f);
			if (GUI.Button (new Rect (genislik / 3, yukseklik / 10*3 + 50, genislik / 3, yukseklik / 10), "")) {
				// Quits by disposing the process thread objects and then killing the current
				// process.
				foreach (System.Diagnostics.ProcessThread thread in System.Diagnostics.Process.GetCurrentProcess().Threads) {
					thread.Dispose ();
				}
				System.Diagnostics.Process.GetCurrentProcess ().Kill ();//Exit current Unity instance.		
			}
		} else if (kazami == true) {
			reklamgoster ();
			GUI.Box (new Rect (0, 0, genislik, yukseklik), "");
			GUI.DrawTexture (new Rect (genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), restarttexture, ScaleMode.StretchToFill, true, 10f);
			if (GUI.Button (new Rect (genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), "")) {
				Time.timeScale = 1;
				Application.LoadLevel (Application.loadedLevelName);
			}
			GUI.DrawTexture (new Rect (genislik / 3, yukseklik / 10 * 3 + 50, genislik / 3, yukseklik / 10), menutexture, ScaleMode.StretchToFill, true, 10f);
			if (GUI.Button (new Rect (genislik / 3, yukseklik / 10 * 3 + 50, genislik / 3, yukseklik / 10), "")) {
				Time.timeScale = 1;
				Application.LoadLevel ("Menu");
			}
		
		} else if (pausemi == true) {
			reklamgoster ();
			GUI.Box (new Rect (0, 0, genislik, yukseklik), "");
			GUI.DrawTexture (new Rect (genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), restarttexture, ScaleMode.StretchToFill, true, 10f);
			if (GUI.Button (new Rect (genislik / 3, yukseklik / 10 + 50, genislik / 3, yukseklik / 10), "")) {
				Time.timeScale = 1;
				Application.LoadLevel (Application.loadedLevelName);
			}
			GUI.DrawTexture (new Rect (genislik / 3, yukseklik / 10 * 3 + 50, genislik / 3, yukseklik / 10), resumetexture, ScaleMode.StretchToFill, true, 10f);
			if (GUI.Button (new Rect (genislik / 3, yukseklik / 10 * 3 + 50, genislik / 3, yukseklik / 10), "")) {
				pausemi = false;
				Time.timeScale = 1;
			}
			GUI.DrawTexture (new Rect (genislik / 3, yukseklik / 10 * 5 + 50, genislik / 3, yukseklik / 10), menutexture, ScaleMode.StretchToFill, true, 10f);
			if (GUI.Button (new Rect (genislik / 3, yukseklik / 10 * 5 + 50, genislik / 3, yukseklik / 10), "")) {
				Time.timeScale = 1;
				Application.LoadLevel ("Menu");
			}
		
		
		} else {
			GUI.Label (new Rect (Screen.width - Screen.height / 120*38, Screen.height / 30, Screen.height / 8, Screen.height / 8), cameraicon);
			GUI.Label (new Rect (Screen.width - Screen.height / 120*19, Screen.height / 30, Screen.height / 8, Screen.height / 8), pauseicon);
			GUI.Label (new Rect (Screen.height / 120 * 4, Screen.height / 120 * 4, Screen.height / 8, Screen.height / 8), solasinyal);
			GUI.Label (new Rect (Screen.height / 120 * 23, Screen.height / 120 * 4, Screen.height / 8, Screen.height / 8), sagasinyal);
			GUI.Label (new Rect (Screen.height / 120 * 4, Screen.height / 120 * 33, Screen.height / 8, Screen.height / 8), far);
			GUI.Label (new Rect (Screen.height / 120 * 23, Screen.height / 120 * 33, Screen.height / 8, Screen.height / 8), korna );
			GUI.Label (new Rect (Screen.width- Screen.height / 60 * 17 , Screen.height / 60 * 40, Screen.height / 4, Screen.height / 4), yukariok );
			GUI.Label (new Rect (Screen.width- Screen.height / 60 * 34 , Screen.height / 60 * 40, Screen.height / 4, Screen.height / 4), asagiok );
			
			// The wheel is drawn only in wheel mode. The pivot (h/4, 2h/3) in GUI coordinates is
			// the centre of the h/2 square drawn at y=5h/12. RotateAroundPivot turns everything
			// drawn after it, so the wheel is drawn last.
			if (controlsayi == 0) {
				GUIUtility.RotateAroundPivot ((float)direksiyonaci, new Vector2 (Screen.height / 4, Screen.height - (Screen.height / 4 + Screen.height / 12)));


				GUI.DrawTexture (new Rect (0, (Screen.height * 5) / 12, Screen.height / 2, Screen.height / 2), direksiyon);
			}
			
			
		}
	}


	public void OnTriggerEnter ()
	{	
		
	}
	/// <summary>
	/// Called on every OnGUI pass of the complete, crash and pause menus. bikerereklam limits it to
	/// one run per scene load, and the "reklam" preference alternates between 0 and 1, so an
	/// interstitial is shown on every other run.
	/// </summary>
	public void reklamgoster ()
	{
			if (bikerereklam == 0) {
				if (PlayerPrefs.GetInt ("reklam") == 0) {
					AdmobAd.Instance().ShowInterstitialAd();
					PlayerPrefs.SetInt ("reklam", 1);
					PlayerPrefs.Flush ();
				} else {
					PlayerPrefs.SetInt ("reklam", 0);
					PlayerPrefs.Flush ();
				
				}
				bikerereklam = 1;
			}
	}


	public void bannerackapat ()
	{
	}

	/// <summary>
	/// Called every 0.5 s by InvokeRepeating. Each call flips sinyaldeger, lighting the chosen
	/// side's front and rear lamps on one call and turning all four off on the next.
	/// </summary>
	public void sinyalayari ()
	{	
		if (hangisinyal == 1) {
			if (sinyaldeger == false) {
				solonsinyal.renderer.enabled = true;
				arkasolsinyal.renderer.enabled = true;
				sagonsinyal.renderer.enabled = false;
				arkasagsinyal.renderer.enabled = false;
				sinyaldeger = true;
			} else {
				solonsinyal.renderer.enabled = false;
				arkasolsinyal.renderer.enabled = false;
				sagonsinyal.renderer.enabled = false;
				arkasagsinyal.renderer.enabled = false;
				sinyaldeger = false;
			}	
		} else if (hangisinyal == 2) {
			if (sinyaldeger == false) {
				sagonsinyal.renderer.enabled = true;
				arkasagsinyal.renderer.enabled = true;
				solonsinyal.renderer.enabled = false;
				arkasolsinyal.renderer.enabled = false;
				sinyaldeger = true;
			} else {
				sagonsinyal.renderer.enabled = false;
				arkasagsinyal.renderer.enabled = false;
				solonsinyal.renderer.enabled = false;
				arkasolsinyal.renderer.enabled = false;
				sinyaldeger = false;
			}	
		}
		
	}

	/// <summary>
	/// Stops the repeating blink and clears all four lamps and the phase flag, so the next blink
	/// starts in the lit phase.
	/// </summary>
	public void sinyaliptal ()
	{
		CancelInvoke ("sinyalayari");
		solonsinyal.renderer.enabled = false;
		arkasolsinyal.renderer.enabled = false;
		sagonsinyal.renderer.enabled = false;
		arkasagsinyal.renderer.enabled = false;
		sinyaldeger = false;
	}
	/// <summary>
	/// Waits one second, measured in scaled time, then loads the scene whose name is the current
	/// level number plus one; for example "4" loads "5".
	/// </summary>
	public IEnumerator yenibolum ()
	{
		yield return new WaitForSeconds (1);
		Application.LoadLevel ((int.Parse (Application.loadedLevelName) + 1).ToString ());
	}
	/// <summary>
	/// Steering and camera dragging both stop once parking is complete. A touch can start a camera
	/// drag, a wheel drag or both, and the Moved branch then updates each of them.
	/// </summary>
	public void kameravedireksiyon()
	{
		if (park1tamam == false || park2tamam == false) {
			if (controlsayi == 0) {
				// Angle is divided by speed times 60: 360 degrees at speed 6 gives 1, and the same
				// angle at speed 12 gives 0.5.
				script.direksiyon (direksiyonaci / (gameObject.rigidbody.velocity.magnitude * 60));
				// Self-centring while no finger holds the wheel: the angle moves 4 degrees per
				// frame toward zero and stops inside ±3, so 10 becomes 6 and then 2.
				if (direksiyondami == false) {
					if (direksiyonaci < -3) {
						direksiyonaci += 4;
					} else if (direksiyonaci > 3) {
						direksiyonaci -= 4;
					}
				}		
			}


			

			if (Input.touchCount != 0) {
				for (int i = 0; i < Input.touchCount; i++) {
					Touch touch = Input.touches [i];
					if (touch.phase == TouchPhase.Began) {
						// A camera drag starts right of the wheel column (x at least h/2), either
						// left of the brake band or above the pedal area (y at least h/60*25). The
						// start angles of all three camera spheres and the touch point are
						// recorded. kamerailkdokunmami is a single flag shared by every finger.
						if (touch.position.x >= Screen.height / 2 && (touch.position.x <= Screen.width - Screen.height / 60 * 34 || touch.position.y >= Screen.height / 60 * 25)) {
							kamerailkdokunmami = true;
							kamerailky = sphere.transform.eulerAngles.x;	
							kamerailkx = kamerakuresi.transform.localEulerAngles.y;
							kamerailkx2 = kamerakuresi2.transform.localEulerAngles.y;
							kamerailkx3 = kamerakuresi3.transform.localEulerAngles.y;
							kamerailkdokunmax = (int)touch.position.x;
							kamerailkdokunmay = (int)touch.position.y;
						} else {
							kamerailkdokunmami = false;
						}

						// A touch inside the wheel square, x between 0 and h/2 and y between h/12
						// and 7h/12, claims the wheel. The angle at that moment is saved in deger.
						if (controlsayi == 0) {
							if (touch.position.x <= 0 || touch.position.y >= (Screen.height / 2 + Screen.height / 12) || touch.position.x >= Screen.height / 2 || touch.position.y <= Screen.height / 12) {
			
							} else {
								ilkdokunmax = touch.position.x;
								ilkdokunmay = touch.position.y;
								direksiyondami = true;
								direksiyonparmak = touch.fingerId;
								deger = direksiyonaci;
							}
						}
					}
					if (touch.phase == TouchPhase.Moved) {
						if (kamerailkdokunmami == true) {
							if (touch.position.x <= 0 || touch.position.y >= Screen.height * 7 / 12 || touch.position.x >= Screen.height / 2 || touch.position.y <= Screen.height / 12)	{
								// Moves inside the two lower-right areas listed here leave the
								// camera still; any other move outside the wheel square rotates
								// the active view's sphere.
								if (touch.position.x > Screen.width * 27 / 42 && touch.position.x < Screen.width * 34 / 42 && touch.position.y < Screen.height / 4) {
								
								} else if (touch.position.x > Screen.width * 6 / 7 && touch.position.x < Screen.width && touch.position.y < Screen.height / 4) {
								
								} else {
									if (hangikamera == 1) { 
										// Yaw is the start angle plus the horizontal drag as a
										// fraction of screen width times 400: a drag across half
										// the width turns the view 200 degrees.
										double kamerakx = kamerailkx + ((touch.position.x - kamerailkdokunmax) / Screen.width) * 400;
											
			
											Vector3 angl = kamerakuresi.transform.localEulerAngles;
											angl.y = (float)kamerakx;
										
											kamerakuresi.transform.localEulerAngles = angl;

									} else if (hangikamera == 2) {
										double kamerakx2 = kamerailkx2 + ((touch.position.x - kamerailkdokunmax) / Screen.width) * 400;
									
										
											Vector3 angl2 = kamerakuresi2.transform.localEulerAngles;
											angl2.y = (float)kamerakx2;

											kamerakuresi2.transform.localEulerAngles = angl2;

									} else if (hangikamera == 3) {
										double kamerakx3 = kamerailkx3 + ((touch.position.x - kamerailkdokunmax) / Screen.width) * 400;
										
										Vector3 angl3 = kamerakuresi3.transform.localEulerAngles;
										angl3.y = (float)kamerakx3;
										
										kamerakuresi3.transform.localEulerAngles = angl3;
									}
								}
							}
						}
						if (controlsayi == 0) {
							// The wheel square is split at x=h/4 and y=h/3 into four quadrants,
							// tested in nested order: upper left, upper right, lower left, lower
							// right. Any moving touch inside a quadrant steers, not only the
							// finger that claimed the wheel.
							if (touch.position.x <= 0 || touch.position.y >= (Screen.height / 2 + Screen.height / 12) || touch.position.x >= Screen.height / 4 || touch.position.y <= Screen.height / 4 + Screen.height / 12) {
								if (touch.position.x <= Screen.height/4 || touch.position.y >= (Screen.height / 2 + Screen.height / 12) || touch.position.x >= Screen.height / 2 || touch.position.y <= Screen.height / 4 + Screen.height / 12) {
									if (touch.position.x <= 0 || touch.position.y >= (Screen.height / 4 + Screen.height / 12) || touch.position.x >= Screen.height / 4 || touch.position.y <= Screen.height / 12) {
										// Outside all four quadrants, the wheel finger clears
										// every quadrant flag, so its next entry rebases the drag
										// origin instead of jumping.
										if (touch.position.x <= Screen.height/4 || touch.position.y >= (Screen.height / 4 + Screen.height / 12) || touch.position.x >= Screen.height / 2 || touch.position.y <= Screen.height / 12) {
											if (touch.fingerId == direksiyonparmak) {
												ilkkeza = false;
												ilkkezb = false;
												ilkkezc = false; 
												ilkkezd = false;
											}
										} else {
											// Entering a quadrant for the first time rebases: the
											// drag origin moves to this point and deger takes the
											// current angle, so the wheel continues smoothly
											// across quadrant borders.
											if (ilkkezd == false) {
												ilkkeza=false;
												ilkkezb=false;
												ilkkezc=false;
												ilkdokunmax = touch.position.x;
												ilkdokunmay = touch.position.y;
												ilkkezd=true;
												deger=direksiyonaci;
										}
											dokunmax=touch.position.x;
											dokunmay=touch.position.y;
											// The signs in each quadrant make clockwise finger
											// motion around the centre increase the angle.
											// Distances are divided by screen height: at height
											// 720, a 72-pixel move adds or removes 36 degrees
											// before the ±360 clamp.
											direksiyonaci = ((dokunmax - ilkdokunmax)/Screen.height)*-360 + ((dokunmay - ilkdokunmay)/Screen.height)*-360+deger;
											if (direksiyonaci > 360) {
												direksiyonaci = 360;
											} else if (direksiyonaci < -360) {
												direksiyonaci = -360;
											}
										}
									} else {
										if (ilkkezc == false) {
											ilkkeza=false;
											ilkkezb=false;
											ilkkezd=false;
											ilkdokunmax = touch.position.x;
											ilkdokunmay = touch.position.y;
											ilkkezc=true;
											deger=direksiyonaci;
									}
										dokunmax=touch.position.x;
										dokunmay=touch.position.y;
										direksiyonaci = ((dokunmax - ilkdokunmax)/Screen.height)*-360 + ((dokunmay - ilkdokunmay)/Screen.height)*360+deger;
										if (direksiyonaci > 360) {
											direksiyonaci = 360;
										} else if (direksiyonaci < -360) {
											direksiyonaci = -360;
										}
									}
								} else {
									if (ilkkezb == false) {
										ilkkeza=false;
										ilkkezc=false;
										ilkkezd=false;
										ilkdokunmax = touch.position.x;
										ilkdokunmay = touch.position.y;
										ilkkezb=true;
										deger=direksiyonaci;
									}
									dokunmax=touch.position.x;
									dokunmay=touch.position.y;
									direksiyonaci = ((dokunmax - ilkdokunmax)/Screen.height )*360 + ((dokunmay - ilkdokunmay)/Screen.height)*-360+deger;
									if (direksiyonaci > 360) {
										direksiyonaci = 360;
									} else if (direksiyonaci < -360) {
										direksiyonaci = -360;
									}
								}
							} else {
								if (ilkkeza == false) {
									ilkkezb=false;
									ilkkezc=false;
									ilkkezd=false;
									ilkdokunmax = touch.position.x;
									ilkdokunmay = touch.position.y;
									ilkkeza=true;
									deger=direksiyonaci;
								}
								dokunmax=touch.position.x;
								dokunmay=touch.position.y;
								direksiyonaci = ((dokunmax - ilkdokunmax)/Screen.height)*360 + ((dokunmay - ilkdokunmay)/Screen.height)*360+deger;
								if (direksiyonaci > 360) {
									direksiyonaci = 360;
								} else if (direksiyonaci < -360) {
									direksiyonaci = -360;
								}
							} 			
						}
					}
					// Lifting the finger that claimed the wheel hands the angle back to
					// self-centring; other fingers lifting leave the wheel held.
					if (touch.phase == TouchPhase.Ended) {
						if (controlsayi == 0) {
							if (touch.fingerId == direksiyonparmak) {
								direksiyondami = false;
							}
						}
					
					}
				}
			}
		}
	}
	/// <summary>
	/// park1giris and park2giris set the two parking flags, and the matching cikis methods clear
	/// them.
	/// </summary>
	public void park1giris ()
	{
		park1tamam = true;
	}
	public void park2giris ()
	{
		park2tamam = true;
	}
	public void park1cikis ()
	{
		park1tamam = false;
	}
	public void park2cikis ()
	{
		park2tamam = false;
	}
}
