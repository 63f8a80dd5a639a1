/*
 * Turns touch input into steering and camera orbit for a car, and draws a rotating wheel image.
 * Update first passes the current wheel angle, scaled down by speed, to the CarControl component
 * on the same object. It then eases a released wheel back toward center and walks the touches. A
 * touch that begins on the wheel area grabs the wheel, and dragging there turns it. A touch that
 * begins outside the reserved regions orbits the camera. OnGUI draws the wheel texture rotated by
 * the same angle.
 */
using System;
using UnityEngine;

[System.Serializable]
public class direksiyon : MonoBehaviour
{
	/// <summary>
	/// Set in Start from the CarControl component on the same object; Update calls it every frame,
	/// so that component has to be present.
	/// </summary>
	CarControl script;
	public GUISkin MenuSkin;

	int bikerebitis = 0;
	public Texture o;
	public GameObject sphere;


	double kamerailky1 = 0;
	double kamerailkx1 = -81;
	int kamerailkdokunmax1;
	int kamerailkdokunmay1;
	int kameradokunmax1;
	int kameradokunmay1;


	int kamerailkdokunmax;
	int kamerailkdokunmay;
	int kameradokunmax;
	int kameradokunmay;
	/// <summary>
	/// Shared by all touches: the latest Began touch decides whether any Moved touch may drag the
	/// camera.
	/// </summary>
	bool kamerailkdokunmami = false;

	/// <summary>
	/// Camera pitch and yaw captured when a camera drag begins; each Moved step adds the offset
	/// from that start rather than accumulating per frame.
	/// </summary>
	double kamerailky = 35;
	double kamerailkx = -75;
	public GameObject kamerakuresi;

	int bikerebitis2 = 0;



	/// <summary>
	/// True while the finger stored in direksiyonparmak holds the wheel; when false, Update pulls
	/// direksiyonaci back toward zero.
	/// </summary>
	bool direksiyondami = false;
	int direksiyonparmak = 0;
	/// <summary>
	/// Wheel angle in degrees, clamped to -360..360 by the drag code; OnGUI rotates the texture by
	/// it and Update turns it into a steering input.
	/// </summary>
	double direksiyonaci = 0;

	/// <summary>
	/// Wheel angle and touch point at the moment the drag entered its current quarter of the wheel;
	/// each Moved frame rebuilds the angle from these.
	/// </summary>
	double deger = 0;
	double ilkdokunmax = 0;
	double ilkdokunmay = 0;
	double dokunmax = 0;
	double dokunmay = 0;
	/// <summary>
	/// One flag per quarter of the wheel square; the set flag marks whose anchor is current, and
	/// entering another quarter clears the others and re-anchors.
	/// </summary>
	bool ilkkeza = false;
	bool ilkkezb = false;
	bool ilkkezc = false;
	bool ilkkezd = false;
	int ilksayi = 0;


	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;


	public void  Start ()
	{

		script=(CarControl)GetComponent("CarControl");

		
	}
	
	
	/// <summary>
	/// The steering input is direksiyonaci/(speed*60), so the same wheel angle steers less as the
	/// car goes faster: 180 degrees at speed 10 gives 180/600 = 0.3, and at speed 20 gives 0.15.
	/// </summary>
	public void  Update ()
	{


		//aracin direksiyonu

		script.direksiyon(direksiyonaci/(rigidbody.velocity.magnitude*60));//direksiyon miktarı arttı eğer kaldırırsak standart controllerla aynı tepkiyi verir


		//direksiyon direksiyondami false olursa otomatik olarak düz paralel kalma
		if(direksiyondami==false)
		{
			// A released wheel steps 4 degrees per frame toward center and stops within 3 degrees,
			// so 10 goes to 6, then 2, and stays there.
			if(direksiyonaci<-3)
			{
				direksiyonaci+=4;
			}
			else
			{
				if(direksiyonaci>3)
				{
					direksiyonaci-=4;
				}
			}
		}
		
		
		
		
		// Each touch is handled separately, so one finger can steer while another moves the
		// camera.
		if(Input.touchCount!=0)
		{
			//---------------------------------------------------------
			for(int sayac=0 ; sayac < Input.touchCount; sayac++)
			{
				Touch dokunma = Input.touches[sayac];
				
				if(dokunma.phase==TouchPhase.Began)
				{
					
					// A touch starts a camera drag only if it begins outside four screen regions,
					// one covering the wheel; any other beginning touch cancels camera dragging.
					if(!(dokunma.position.x>Screen.width*6/7 && dokunma.position.x<Screen.width && dokunma.position.y>Screen.height/2 && dokunma.position.y<Screen.height*3/4) &&
					   !(dokunma.position.x>0 && dokunma.position.y<Screen.height*7/12 && dokunma.position.x<Screen.height/2 && dokunma.position.y>0) &&
					   !(dokunma.position.x>Screen.width*27/42 && dokunma.position.x<Screen.width*34/42 && dokunma.position.y<Screen.height/4) &&
					   !(dokunma.position.x>Screen.width*6/7 && dokunma.position.x<Screen.width && dokunma.position.y<Screen.height/4))
					{
						kamerailkdokunmami=true;



						kamerailky=sphere.transform.eulerAngles.x;
						kamerailkx=kamerakuresi.transform.localEulerAngles.y;
						kamerailkdokunmax=(int)dokunma.position.x;
						kamerailkdokunmay=(int)dokunma.position.y;

					}
					else
					{
						kamerailkdokunmami=false;
					}


					
					// The wheel area is a square of side Screen.height/2 at the bottom-left,
					// raised by Screen.height/12; touch y counts from the bottom.
					if(dokunma.position.x>0 && dokunma.position.y<Screen.height/2+Screen.height/12 && dokunma.position.x<Screen.height/2 && dokunma.position.y>Screen.height/12)
					{
						
						ilkdokunmax=dokunma.position.x;
						ilkdokunmay=dokunma.position.y;
						direksiyondami=true;
						direksiyonparmak=dokunma.fingerId;

						
						// Using the current angle as the base makes a new grab continue from where
						// the wheel is instead of snapping.
						deger=direksiyonaci;
						
						
					}
					
				}
				
				
				
				
				
				
				//hareket esnasında olan kodlar
				
				if(dokunma.phase==TouchPhase.Moved)
				{
					if(kamerailkdokunmami==true &&
					   !(dokunma.position.x>0 && dokunma.position.y<Screen.height*7/12 && dokunma.position.x<Screen.height/2 && dokunma.position.y>Screen.height/12) &&
					   !(dokunma.position.x>Screen.width*27/42 && dokunma.position.x<Screen.width*34/42 && dokunma.position.y<Screen.height/4) &&
					   !(dokunma.position.x>Screen.width*6/7 && dokunma.position.x<Screen.width && dokunma.position.y<Screen.height/4))
					{
						// Dragging across the full screen width adds 400 degrees of yaw, so 320 px
						// on a 1280 px screen adds 100. Vertical drag sets pitch the same way
						// against the height, with the sign reversed, clamped to 10..70.
						double kamerakx=kamerailkx+(dokunma.position.x-kamerailkdokunmax)/Screen.width*400;
						Vector3 angl = kamerakuresi.transform.localEulerAngles;
						angl.y=(float)kamerakx;
						kamerakuresi.transform.localEulerAngles=angl;
						double yukseklik=kamerailky-(dokunma.position.y-kamerailkdokunmay)/Screen.height*400;
						if(yukseklik<10)
						{
							yukseklik=10;
						}
						else if(yukseklik>70)
						{
							yukseklik=70;
							
						}

						Quaternion donus= sphere.transform.rotation;
						donus.eulerAngles = new Vector3((int)yukseklik,sphere.transform.rotation.eulerAngles.y,sphere.transform.rotation.eulerAngles.z);
						sphere.transform.rotation= donus;
						
						
					}
					
					// The wheel square is split into four quarters of side Screen.height/4, each
					// with its own signs, so a clockwise drag raises the angle in every quarter.
					// In this upper-left quarter both offsets add: at height 800, moving 40 px
					// right and 40 px up adds 18+18 = 36 degrees.
					if(dokunma.position.x>0 &&  dokunma.position.y<Screen.height/2+Screen.height/12 && dokunma.position.x<Screen.height/4 && dokunma.position.y>Screen.height/4+Screen.height/12)
					{
						
						if(ilkkeza==false)
						{
							ilkkezb=false;
							ilkkezc=false;
							ilkkezd=false;
							
							ilkdokunmax=dokunma.position.x;
							ilkdokunmay=dokunma.position.y;
							ilkkeza=true;
							
							deger=direksiyonaci;
							
							
							
						}
						dokunmax=dokunma.position.x;
						dokunmay=dokunma.position.y;
						
						
						// The angle is rebuilt from the quarter's anchor each frame, so it depends
						// only on the current position and that anchor.
						direksiyonaci=(dokunmax-ilkdokunmax)/Screen.height*360+((dokunmay-ilkdokunmay))/(Screen.height)*360+deger;
						
						if(direksiyonaci>360)
						{
							direksiyonaci=360;
						}
						else
						{
							
							if(direksiyonaci<-360)
							{
								direksiyonaci=-360;
							}
						}
						
						
					}
					
					
					//diğer if dalı
					else if(dokunma.position.x>Screen.height/4 &&  dokunma.position.y<Screen.height/2+Screen.height/12 && dokunma.position.x<Screen.height/2 && dokunma.position.y>Screen.height/4+Screen.height/12)
					{
						
						if(ilkkezb==false)
						{
							ilkkeza=false;
							ilkkezc=false;
							ilkkezd=false;
							
							ilkdokunmax=dokunma.position.x;
							ilkdokunmay=dokunma.position.y;
							ilkkezb=true;
							
							deger=direksiyonaci;
							
							
							
						}
						dokunmax=dokunma.position.x;
						dokunmay=dokunma.position.y;
						
						
						// Upper-right quarter: rightward and downward movement add.
						direksiyonaci=(dokunmax-ilkdokunmax)/Screen.height*360+((dokunmay-ilkdokunmay))/(Screen.height)*-360+deger;
						
						if(direksiyonaci>360)
						{
							direksiyonaci=360;
						}
						else
						{
							
							if(direksiyonaci<-360)
							{
								direksiyonaci=-360;
							}
						}
						
						
					}
					
					//diğer if dalı
					else if(dokunma.position.x>0 &&  dokunma.position.y<Screen.height/4+Screen.height/12 && dokunma.position.x<Screen.height/4 && dokunma.position.y>Screen.height/12)
					{
						
						if(ilkkezc==false)
						{
							ilkkeza=false;
							ilkkezb=false;
							ilkkezd=false;
							
							ilkdokunmax=dokunma.position.x;
							ilkdokunmay=dokunma.position.y;
							ilkkezc=true;
							
							deger=direksiyonaci;
							
							
							
						}
						dokunmax=dokunma.position.x;
						dokunmay=dokunma.position.y;
						
						
						// Lower-left quarter: leftward and upward movement add.
						direksiyonaci=(dokunmax-ilkdokunmax)/Screen.height*-360+((dokunmay-ilkdokunmay))/(Screen.height)*360+deger;
						
						if(direksiyonaci>360)
						{
							direksiyonaci=360;
						}
						else
						{
							
							if(direksiyonaci<-360)
							{
								direksiyonaci=-360;
							}
						}
						
						
					}
					
					//diğer if dalı
					else if(dokunma.position.x>Screen.height/4 &&  dokunma.position.y<Screen.height/4+Screen.height/12 && dokunma.position.x<Screen.height/2 && dokunma.position.y>Screen.height/12)
					{
						
						if(ilkkezd==false)
						{
							ilkkeza=false;
							ilkkezb=false;
							ilkkezc=false;
							
							ilkdokunmax=dokunma.position.x;
							ilkdokunmay=dokunma.position.y;
							ilkkezd=true;
							
							deger=direksiyonaci;
							
							
							
						}
						dokunmax=dokunma.position.x;
						dokunmay=dokunma.position.y;
						
						
						// Lower-right quarter: leftward and downward movement add.
						direksiyonaci=(dokunmax-ilkdokunmax)/Screen.height*-360+((dokunmay-ilkdokunmay))/(Screen.height)*-360+deger;
						
						if(direksiyonaci>360)
						{
							direksiyonaci=360;
						}
						else
						{
							
							if(direksiyonaci<-360)
							{
								direksiyonaci=-360;
							}
						}
						
						
					}
					else if(dokunma.fingerId==direksiyonparmak)
					{
						// The wheel's own finger leaving the wheel clears every quarter flag, so
						// coming back starts from a fresh anchor; other fingers leave them alone.
						ilkkeza=false;
						ilkkezb=false;
						ilkkezc=false;
						ilkkezd=false;
						
					}
					
				}
				
				
				
				
				//dokunma hareketi bittiğinde olan kodlar
				if(dokunma.phase==TouchPhase.Ended)
				{
					// The wheel is let go when the finger that took it is lifted, wherever that is.
					if(dokunma.fingerId==direksiyonparmak)
					{
						direksiyondami=false;
					}
				}
			}
		}
	}
	
	
	

	public void OnGUI()
	{
		GUI.skin = MenuSkin;
		
		int screenHeight=Screen.height;
		
		// The pivot is the texture's center in GUI coordinates, where y counts from the top. The
		// texture spans 5h/12 to 11h/12, centered at 2h/3, which matches the touch area centered
		// h/3 above the bottom.
		GUIUtility.RotateAroundPivot((float)direksiyonaci, new Vector2(screenHeight/4,Screen.height-(screenHeight/4+screenHeight/12)));
		GUI.DrawTexture(new Rect(0,screenHeight*5/12,screenHeight/2,screenHeight/2),o,ScaleMode.StretchToFill,true);
		
		

	}
}
