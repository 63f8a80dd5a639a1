/*
 * Draws a full-screen background with a centered loading image, and requests the Menu scene as
 * soon as it starts.
 */
using UnityEngine;

[System.Serializable]
public class ilkscene : MonoBehaviour
{
	public Texture beyaztexture;
	public Texture loading;

	public void Start()
	{
		Application.LoadLevel("Menu");
	}
	
	public void Update ()
	{
	}

	

	public void OnGUI()
	{
		// The background covers the whole screen.
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),beyaztexture,ScaleMode.StretchToFill,true);
		// The image is width/3 wide and width/9 tall, centered by offsetting half its height.
		GUI.DrawTexture(new Rect(Screen.width/3,Screen.height/2-Screen.width/18,Screen.width/3,Screen.width/9),loading,ScaleMode.StretchToFill,true,10f);
	}

}
