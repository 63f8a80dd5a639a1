/*
 * Runs a multi-screen main menu with Unity's immediate-mode GUI. Start reads saved control,
 * graphics and music choices through PreviewLabs.PlayerPrefs and applies the quality level and
 * music volume. Update animates one-second slide transitions and then switches the visible screen,
 * while OnGUI draws the screen chosen by hangimenu and turns button presses into transitions or
 * preference changes. Screens talk through two integers: a button sets menugecis to a code, Update
 * slides xPosition or x1Position for one second and then sets hangimenu, usually to the same
 * number (8 returns to 1). Picking a level starts transition 10 and the bekle coroutine, which
 * loads the scene named by the level number two seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Diagnostics;

using PreviewLabs;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

[System.Serializable]
public class menuscript : MonoBehaviour {

	public Texture truckyazisi;
	public Texture taptocontiuneyazisi;
	public Texture butonarkasi;

	public Texture starttexture;
	public Texture settingtexture;
	public Texture ratetexture;
	public Texture exittexture;
	public Texture multitexture;
	public Texture loadingtexture;
	public Texture campaigntexture;
	public Texture backtexture;

	public Texture sehirtexture;
	public Texture dagtexture;
	public Texture otobantexture;

	public Texture musictexture;
	public Texture controltexture;
	public Texture graphictexture;

	public Texture besttexture;
	public Texture fasttexture;

	public Texture buttontexture;
	public Texture tilttexture;
	public Texture steeringtexture;

	public Texture ontexture;
	public Texture offtexture;

	public Texture solarrow;
	public Texture sagarrow;

	public GUISkin guiSkin;
	public GUISkin buttonSkin;

	public Texture bir;
	public Texture iki;
	public Texture uc;
	public Texture dort;
	public Texture bes;
	/// <summary>
	/// Image on grid buttons whose level number is above kacacik; those buttons do nothing when
	/// pressed.
	/// </summary>
	public Texture kilit;


	public GameObject musik;
	/// <summary>
	/// Scene name handed to Application.LoadLevel by bekle, set to the decimal text of the chosen
	/// level, for example "18".
	/// </summary>
	private string bolumadi;
	/// <summary>
	/// Offset added to grid positions 1 to 10 on screen 9: 0, 10 or 20, depending on which of the
	/// three tiles on screen 6 was pressed.
	/// </summary>
	private int hangibolum;
	/// <summary>
	/// Highest level number drawn as a numbered button; Start overwrites this with the stored
	/// value.
	/// </summary>
	private int kacacik=1;
	/// <summary>
	/// Pending transition code; 0 means none, and while it is nonzero Update advances the slide and
	/// hangimenu keeps the old screen.
	/// </summary>
	private int menugecis;
	/// <summary>
	/// Latch so that a held Escape key resets the screen only on the first frame it is seen down.
	/// </summary>
	private int bikere;

	/// <summary>
	/// Screen drawn by OnGUI: 0 waits for a touch, 1 main, 2 mode, 3 settings, 5 title only, 6
	/// region tiles, 9 level grid, 10 loading.
	/// </summary>
	private int hangimenu;

	/// <summary>
	/// Seconds elapsed in the current transition; reset to 0 once it passes 1.
	/// </summary>
	private float cumulativeTime;
	/// <summary>
	/// Slide offset used only by transition 1 for the screen-0 prompt; x1Position serves every
	/// other transition.
	/// </summary>
	private float xPosition;
	private float x1Position;

	/// <summary>
	/// Current setting images; the settings buttons also compare these references to decide which
	/// state to switch to.
	/// </summary>
	private Texture controltex;
	private Texture musictex;
	private Texture graphictex;

	/// <summary>
	/// While true, OnGUI draws only the reklam image and its two buttons in place of any menu
	/// screen.
	/// </summary>
	private bool reklamacilsin;

	public Texture reklam;
	public Texture carpi;

	void Start () {
		// Defaults set first, so any missing preference key leaves steering, music on and best
		// graphics.
		controltex=steeringtexture;
		musictex=ontexture;
		graphictex=besttexture;
		// Writes 30 and flushes on every start, so the HasKey("kacacik") branch below always runs
		// and kacacik ends as 30.
		PlayerPrefs.SetInt("kacacik",30);
		PlayerPrefs.SetInt("reklam",0);
		PlayerPrefs.Flush();
		
		if(PlayerPrefs.HasKey("control"))
		{
			// A stored value outside 0, 1 and 2 keeps the steering default.
			if(PlayerPrefs.GetInt("control")==0)
				controltex=steeringtexture;
			else if(PlayerPrefs.GetInt("control")==1)
				controltex=buttontexture;
			else if(PlayerPrefs.GetInt("control")==2)
				controltex=tilttexture;
		}
		
		if(PlayerPrefs.HasKey("graphic"))
		{
			// Any stored value other than 1 selects fast graphics and quality level 0.
			if(PlayerPrefs.GetInt("graphic")==1)
			{
				graphictex=besttexture;
				QualitySettings.SetQualityLevel(1);
			}
			else{
				graphictex=fasttexture;
				QualitySettings.SetQualityLevel(0);
			}
		}
		if(PlayerPrefs.HasKey("music"))
		{
			// Volume goes on musik's AudioSource: 0.3 when the stored value is 1, otherwise 0.
			if(PlayerPrefs.GetInt("music")==1)
			{
				musictex=ontexture;
				musik.audio.volume=0.3f;
			}
			else{
				musictex=offtexture;
				musik.audio.volume=0;
			}
		}
		
		if(PlayerPrefs.HasKey("kacacik"))
		{
			kacacik=PlayerPrefs.GetInt("kacacik");
			PlayerPrefs.Flush();
		}
	}



	void Update () {

	if(Input.GetKey(KeyCode.Escape))
	{
		if(bikere==0)
		{
			hangimenu=0;
			bikere=1;
		}
	}
	else
	{
		bikere=0;
	}
		
		// Each branch adds the frame time; below one second the offset is 2000 pixels per second,
		// so at 0.25 s it is 500. On the first frame past one second the offset and timer reset
		// and the target screen is shown. Code 8 lands on screen 1 and serves every Back button.
		if(menugecis==1)
		{
			cumulativeTime+=Time.deltaTime;
			if(cumulativeTime>1)
			{
				cumulativeTime=0;
				xPosition=0;
				menugecis=0;
				hangimenu=1;
			}
			else{
				xPosition=2000*cumulativeTime;
			}
		}
		else if(menugecis==2)
		{
			cumulativeTime+=Time.deltaTime;
			if(cumulativeTime>1)
			{
				cumulativeTime=0;
				x1Position=0;
				menugecis=0;
				hangimenu=2;
			}
			else{
				x1Position=2000*cumulativeTime;
			}
		}
		else if(menugecis==3)
		{
			cumulativeTime+=Time.deltaTime;
			if(cumulativeTime>1)
			{
				cumulativeTime=0;
				x1Position=0;
				menugecis=0;
				hangimenu=3;
			}
			else{
				x1Position=2000*cumulativeTime;
			}
		}
		else if(menugecis==4)
		{
			cumulativeTime+=Time.deltaTime;
			if(cumulativeTime>1)
			{
				cumulativeTime=0;
				x1Position=0;
				menugecis=0;
				hangimenu=4;
			}
			else{
				x1Position=2000*cumulativeTime;
			}
		}
		else if(menugecis==5)
		{
			cumulativeTime+=Time.deltaTime;
			if(cumulativeTime>1)
			{
				cumulativeTime=0;
				x1Position=0;
				menugecis=0;
				hangimenu=5;
			}
			else{
				x1Position=2000*cumulativeTime;
			}
		}
		else if(menugecis==6)
		{
			cumulativeTime+=Time.deltaTime;
			if(cumulativeTime>1)
			{
				cumulativeTime=0;
				x1Position=0;
				menugecis=0;
				hangimenu=6;
			}
			else{
				x1Position=2000*cumulativeTime;
			}
		}
		else if(menugecis==7)
		{
			cumulativeTime+=Time.deltaTime;
			if(cumulativeTime>1)
			{
				cumulativeTime=0;
				x1Position=0;
				menugecis=0;
				hangimenu=7;
			}
			else{
				x1Position=2000*cumulativeTime;
			}
		}
		else if(menugecis==8)
		{
			cumulativeTime+=Time.deltaTime;
			if(cumulativeTime>1)
			{
				cumulativeTime=0;
				x1Position=0;
				menugecis=0;
				hangimenu=1;
			}
			else{
				x1Position=2000*cumulativeTime;
			}
		}
		else if(menugecis==9)
		{
			cumulativeTime+=Time.deltaTime;
			if(cumulativeTime>1)
			{
				cumulativeTime=0;
				x1Position=0;
				menugecis=0;
				hangimenu=9;
			}
			else{
				x1Position=2000*cumulativeTime;
			}
		}
		else if(menugecis==10)
		{
			cumulativeTime+=Time.deltaTime;
			if(cumulativeTime>1)
			{
				cumulativeTime=0;
				x1Position=0;
				menugecis=0;
				hangimenu=10;
			}
			else{
				x1Position=2000*cumulativeTime;
			}
		}
		
			// Only a touch beginning on screen 0 acts here, starting transition 1; every other
			// screen takes input through OnGUI buttons.
			if(Input.touchCount != 0)
			{
				for(int i=0;i<Input.touchCount;i++)
				{
					Touch now=Input.touches[i];

						if(now.phase==TouchPhase.Began)
						{
							if(hangimenu==0)
							{
								menugecis=1;
							}
							else if(hangimenu==1)
							{
								
							}
						}
				}
			}
	}

	void OnGUI()
	{
		GUI.skin=guiSkin;
		
		
		// Every rectangle is built from the screen size with integer division; at width 1280,
		// genislik/12 is 106 and genislik/8*7 is 1120.
		int genislik=Screen.width;
		int yukseklik=Screen.height;
			
		if(reklamacilsin==true)
		{
			// The image covers the left seven eighths; the close button is a square one eighth of
			// the width at the bottom-right corner.
			GUI.DrawTexture(new Rect(0,0,genislik/8*7,yukseklik),reklam,ScaleMode.ScaleAndCrop, true, 10.0F);
			// Pressing anywhere on the image hides it and opens a store page link.
			if(GUI.Button(new Rect(0,0,genislik/8*7,yukseklik),""))
			{
				reklamacilsin=false;
				Application.OpenURL("market://details?id=com.example.racing");
			}
			else if(GUI.Button(new Rect(genislik/8*7,yukseklik-genislik/8,genislik/8,genislik/8),carpi))
			{
				reklamacilsin=false;
			}
			
			
		}
		else{
			// Title image drawn at the top left on every screen, half the width wide and a sixth
			// of the width tall.
			GUI.DrawTexture(new Rect(0,0,genislik/2,genislik/6),truckyazisi,ScaleMode.ScaleAndCrop, true, 10.0F);
			
		
		
		if(hangimenu==0)
		{
			GUI.DrawTexture(new Rect(((genislik/12)*7)+xPosition,yukseklik-(genislik/5),genislik/3,genislik/12),taptocontiuneyazisi,ScaleMode.ScaleAndCrop, true, 10.0F);
		}
		else if(hangimenu==1)
		{
			// Images move by plus or minus x1Position so they split apart while sliding, but the
			// buttons below use unshifted rectangles and stay in place.
			GUI.DrawTexture(new Rect((genislik/3)+x1Position,(yukseklik/12)*4,genislik/3,genislik/12),starttexture,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/3)-x1Position,(yukseklik/12)*6,genislik/3,genislik/12),settingtexture,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/6)-x1Position,(yukseklik/12)*8,genislik/3,genislik/12),ratetexture,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/2)+x1Position,(yukseklik/12)*8,genislik/3,genislik/12),exittexture,ScaleMode.ScaleAndCrop, true, 10.0F);
		
			if(GUI.Button(new Rect((genislik/3),(yukseklik/12)*4,genislik/3,genislik/12),"")){
				menugecis=2;
			}
			if(GUI.Button(new Rect((genislik/3),(yukseklik/12)*6,genislik/3,genislik/12),"")){
				menugecis=3;
			}
			if(GUI.Button(new Rect((genislik/6),(yukseklik/12)*8,genislik/3,genislik/12),"")){
				Application.OpenURL("market://details?id=com.example.trucksimulator");
			}
			// Exit disposes each ProcessThread object of the current process and then kills the
			// process.
			if(GUI.Button(new Rect((genislik/2),(yukseklik/12)*8,genislik/3,genislik/12),"")){
				
				foreach (ProcessThread a in Process.GetCurrentProcess().Threads) {
					a.Dispose();
				}  
				Process.GetCurrentProcess().Kill();
			}
		}
		else if(hangimenu==2)
		{	
			GUI.DrawTexture(new Rect((genislik/3)+x1Position,(yukseklik/12)*4,genislik/3,genislik/12),campaigntexture,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/3)-x1Position,(yukseklik/12)*6,genislik/3,genislik/12),multitexture,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/3)+x1Position,(yukseklik/12)*8,genislik/3,genislik/12),backtexture,ScaleMode.ScaleAndCrop, true, 10.0F);
		
			// Top row goes to region selection (6), middle row to transition 7, bottom row back to
			// the main screen (8).
			if(GUI.Button(new Rect((genislik/3),(yukseklik/12)*4,genislik/3,genislik/12),"")){
				menugecis=6;
			}
			
			if(GUI.Button(new Rect((genislik/3),(yukseklik/12)*6,genislik/3,genislik/12),"")){
				menugecis=7;
			}
		
			if(GUI.Button(new Rect((genislik/3),(yukseklik/12)*8,genislik/3,genislik/12),"")){
				menugecis=8;
			}
		
		}
		else if(hangimenu==10){
			GUI.DrawTexture(new Rect((genislik/3),(yukseklik/12)*6,genislik/3,genislik/12),loadingtexture,ScaleMode.ScaleAndCrop, true, 10.0F);
		}
		else if(hangimenu==3)
		{
			// Rows sit at 4/12, 6/12 and 8/12 of the height; each row has a label at the left
			// edge, a left arrow at 1/3, the value at 5/12 and a right arrow at 7/12 of the width.
			GUI.DrawTexture(new Rect(0+x1Position,(yukseklik/12)*4,genislik/3,genislik/12),musictexture,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect(0-x1Position,(yukseklik/12)*6,genislik/3,genislik/12),graphictexture,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect(0-x1Position,(yukseklik/12)*8,genislik/3,genislik/12),controltexture,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect(((genislik/3)*2)+x1Position,(yukseklik/12)*8,genislik/3,genislik/12),backtexture,ScaleMode.ScaleAndCrop, true, 10.0F);
			
			GUI.DrawTexture(new Rect((genislik/3)+x1Position,(yukseklik/12)*4,genislik/12,genislik/12),solarrow,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/3)-x1Position,(yukseklik/12)*6,genislik/12,genislik/12),solarrow,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/3)-x1Position,(yukseklik/12)*8,genislik/12,genislik/12),solarrow,ScaleMode.ScaleAndCrop, true, 10.0F);
			
			
			GUI.DrawTexture(new Rect((genislik/12)*5+x1Position,(yukseklik/12)*4,genislik/6,genislik/12),musictex,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/12)*5-x1Position,(yukseklik/12)*6,genislik/6,genislik/12),graphictex,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/12)*5-x1Position,(yukseklik/12)*8,genislik/6,genislik/12),controltex,ScaleMode.ScaleAndCrop, true, 10.0F);
			
			GUI.DrawTexture(new Rect((genislik/12)*7+x1Position,(yukseklik/12)*4,genislik/12,genislik/12),sagarrow,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/12)*7-x1Position,(yukseklik/12)*6,genislik/12,genislik/12),sagarrow,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/12)*7-x1Position,(yukseklik/12)*8,genislik/12,genislik/12),sagarrow,ScaleMode.ScaleAndCrop, true, 10.0F);
			
			if(GUI.Button(new Rect(((genislik/3)*2),(yukseklik/12)*8,genislik/3,genislik/12),"")){
				menugecis=8;
			}
			// Both arrows of a row run the same toggle. Control swaps only between steering
			// (stored 0) and tilt (stored 2), so any other current image stays unchanged.
			if(GUI.Button(new Rect((genislik/3),(yukseklik/12)*8,genislik/12,genislik/12),""))
			{
				if(controltex==steeringtexture)
				{
					controltex=tilttexture;
					
					PlayerPrefs.SetInt("control",2);
					PlayerPrefs.Flush();
				}
				else if(controltex==tilttexture)
				{
					controltex=steeringtexture;
					
					PlayerPrefs.SetInt("control",0);
					PlayerPrefs.Flush();
				}
				
			}
			if(GUI.Button(new Rect((genislik/12)*7,(yukseklik/12)*8,genislik/12,genislik/12),""))
			{
				if(controltex==steeringtexture)
				{
					controltex=tilttexture;
					
					PlayerPrefs.SetInt("control",2);
					PlayerPrefs.Flush();
				}
				else if(controltex==tilttexture)
				{
					controltex=steeringtexture;
					
					PlayerPrefs.SetInt("control",0);
					PlayerPrefs.Flush();
				}
				
			}
			
			
			
			// Graphics swaps best and fast, setting quality level 1 or 0 and storing the same
			// number, flushed at once.
			if(GUI.Button(new Rect((genislik/3),(yukseklik/12)*6,genislik/12,genislik/12),""))
			{
				if(graphictex==besttexture)
				{
					graphictex=fasttexture;
					QualitySettings.SetQualityLevel(0);
					PlayerPrefs.SetInt("graphic",0);
					PlayerPrefs.Flush();
				}
				else{
					graphictex=besttexture;
					QualitySettings.SetQualityLevel(1);
					PlayerPrefs.SetInt("graphic",1);
					PlayerPrefs.Flush();
				}
			}
			if(GUI.Button(new Rect((genislik/12)*7,(yukseklik/12)*6,genislik/12,genislik/12),""))
			{
				if(graphictex==besttexture)
				{
					graphictex=fasttexture;
					QualitySettings.SetQualityLevel(0);
					PlayerPrefs.SetInt("graphic",0);
					PlayerPrefs.Flush();
				}
				else{
					graphictex=besttexture;
					QualitySettings.SetQualityLevel(1);
					PlayerPrefs.SetInt("graphic",1);
					PlayerPrefs.Flush();
				}
			}
			// Music swaps on and off, setting volume 0.3 or 0 and storing 1 or 0.
			if(GUI.Button(new Rect((genislik/3),(yukseklik/12)*4,genislik/12,genislik/12),""))
			{
				if(musictex==ontexture)
				{
					musictex=offtexture;
					musik.audio.volume=0;
					PlayerPrefs.SetInt("music",0);
					PlayerPrefs.Flush();
				}
				else{
					musictex=ontexture;
					musik.audio.volume=0.3f;
					PlayerPrefs.SetInt("music",1);
					PlayerPrefs.Flush();
				}
			}
			if(GUI.Button(new Rect((genislik/12)*7,(yukseklik/12)*4,genislik/12,genislik/12),""))
			{
				if(musictex==ontexture)
				{
					musictex=offtexture;
					musik.audio.volume=0;
					PlayerPrefs.SetInt("music",0);
					PlayerPrefs.Flush();
				}
				else{
					musictex=ontexture;
					musik.audio.volume=0.3f;
					PlayerPrefs.SetInt("music",1);
					PlayerPrefs.Flush();
				}
			}
		}
		else if(hangimenu==5)
		{
			return;
		}
		else if(hangimenu==6)
		{
			// Region tiles slide vertically and are a third of the width wide and tall; each
			// button stores its level offset and starts the grid transition.
			GUI.DrawTexture(new Rect(0,(yukseklik/12)*4+x1Position,(genislik/12)*4,(genislik/3)),sehirtexture,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/3),(yukseklik/12)*4+x1Position,(genislik/12)*4,(genislik/3)),otobantexture,ScaleMode.ScaleAndCrop, true, 10.0F);
			GUI.DrawTexture(new Rect((genislik/3)*2,(yukseklik/12)*4+x1Position,(genislik/12)*4,(genislik/3)),dagtexture,ScaleMode.ScaleAndCrop, true, 10.0F);
		
			if(GUI.Button(new Rect(0,(yukseklik/12)*4,(genislik/12)*4,(genislik/3)),""))
			{
				hangibolum=0;
				menugecis=9;
			}
			if(GUI.Button(new Rect((genislik/3),(yukseklik/12)*4,(genislik/12)*4,(genislik/3)),""))
			{
				hangibolum=10;
				menugecis=9;
			}
			if(GUI.Button(new Rect((genislik/3)*2,(yukseklik/12)*4,(genislik/12)*4,(genislik/3)),""))
			{
				hangibolum=20;
				menugecis=9;
				
			}
		}
		else if(hangimenu==9){
			// buttonSkin stays in force for the rest of this call; the top of OnGUI restores
			// guiSkin on the next call.
			GUI.skin=buttonSkin;
			// Five columns (i) by two rows (a); level number is hangibolum + i + (a-1)*5, so
			// offset 10 with i=3 and a=2 gives 18. Buttons are 2/19 of the width wide with 1/19
			// gaps, column 1 at 1/19 and column 5 at 13/19; rows start at 7/16 and 10/16 of the
			// height plus the slide offset.
			for(int i=1;i<6;i++)
			{
			for(int a=1;a<3;a++){
				if(hangibolum+i+(a-1)*5<=kacacik){
				if(GUI.Button(new Rect((genislik/19)*i+((genislik/19)*2*(i-1)),yukseklik/16*a+((yukseklik/16)*2)*(a-1)+(yukseklik/16)*6+x1Position,(genislik/19)*2,(yukseklik/16)*2),(hangibolum+i+(a-1)*5).ToString()))
				{
					// Transition 10 shows the loading screen after about one second while bekle
					// waits two.
					menugecis=10;bolumadi=(hangibolum+i+(a-1)*5).ToString();StartCoroutine(bekle());
				}
				}
				else if(hangibolum+i+(a-1)*5>kacacik)
				{
					if(GUI.Button(new Rect((genislik/19)*i+((genislik/19)*2*(i-1)),yukseklik/16*a+((yukseklik/16)*2)*(a-1)+(yukseklik/16)*6+x1Position,(genislik/19)*2,(yukseklik/16)*2),kilit))
					{
					
					}
				}
				}
			}
		}
		}
	}

	/// <summary>
	/// WaitForSeconds counts scaled game time; LoadLevel then needs a scene in the build named
	/// exactly by the level number.
	/// </summary>
	IEnumerator bekle()
	{
		yield return new WaitForSeconds(2);
		Application.LoadLevel(bolumadi);
		
	}
}
