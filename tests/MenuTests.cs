/*
 * Drives the loading screen and the menu scene through Play with tapped GUI points and waits. The
 * tests then check which textures and buttons the menu draws, the saved settings, the map and
 * level pickers, and the scene loads they start. Menu changes take about a second, so most taps
 * are followed by the wait held in slide.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using PlayerPrefs = PreviewLabs.PlayerPrefs;

public class MenuTests
{
	/// <summary>
	/// slide waits 33 frames (1.1 × 30), just past the one-second change that the second test times
	/// at 27 and 33 frames.
	/// </summary>
	const string title = "tap 640 500", start = "tap 640 280", slide = "wait 1.1";

	[Fact]
	public void LoadingScreenDrawsThenOpensTheMenu()
	{
		Play.Scene("Loading");
		Assert.Equal("texture beyaztexture (0, 0, 1280, 720)", GUI.draws[0].ToString());
		Assert.Equal("texture loading (426, 289, 426, 142)", GUI.draws[1].ToString());
		// Play.Scene already ran the loading screen's first frame and carried out the load it
		// asked for, so the menu is loaded before any further frame.
		Assert.Equal("Menu", Application.loadedLevelName);
		Host.Frame();
		Assert.True(Play.Drew("truckyazisi"));
	}

	[Fact]
	public void TitleTouchSlidesToTheMainMenuInASecondAndEscapeGoesBack()
	{
		Play.Scene("Menu");
		// After 27 frames the title text is still drawn; six more frames, 33 in all, bring the
		// main menu.
		Play.Do(title, "wait 0.9");
		Assert.True(Play.Drew("taptocontiuneyazisi"));
		Play.Do("wait 0.2");
		Assert.True(Play.Drew("starttexture"));
		Play.Do(start, slide);
		Assert.True(Play.Drew("campaigntexture"));
		Play.Do("key escape");
		Assert.True(Play.Drew("taptocontiuneyazisi"));
	}

	[Fact]
	public void MainMenuOpensPlayAndSettingsRatesAndExits()
	{
		Play.Scene("Menu");
		Play.Do(title, slide, "tap 420 520");
		Assert.Contains("[device] opens market://details?id=com.example.trucksimulator", Play.Printed);
		Play.Do("tap 640 400", slide);
		Assert.True(Play.Drew("musictexture"));
		Play.Do("tap 1000 520", slide, start, slide);
		Assert.True(Play.Drew("campaigntexture"));
		string printed = Play.Process("Menu", "show", title, slide, "tap 900 520", "show");
		// The example runs as its own process here, and its two show commands print "scene Menu"
		// only once between them.
		Assert.Single(Regex.Matches(printed, "scene Menu"));
	}

	[Fact]
	public void PlayMenuOpensMapsMultiplayerAndBack()
	{
		Play.Scene("Menu");
		// Low in the Multiplayer button, which was once only 10 pixels high.
		Play.Do(title, slide, start, slide, "tap 640 450", slide);
		// A tap low on the multiplayer button leaves only the title text drawn.
		Assert.Equal(new[] { "truckyazisi" }, GUI.draws.Select(drawn => drawn.content));
		Play.Do("key escape", title, slide, start, slide, "tap 640 520", slide);
		Assert.True(Play.Drew("starttexture"));
		Play.Do(start, slide, start, slide);
		Assert.True(Play.Drew("sehirtexture"));
	}

	[Fact]
	public void SettingsToggleAreSavedAtOnceAndRestored()
	{
		Play.Scene("Menu");
		Play.Do(title, slide, "tap 640 400", slide, "tap 470 290", "tap 790 410", "tap 470 530", "wait 0.04");
		Assert.Equal(0, Play.Thing("musik").audio.volume);
		Assert.Contains("[device] quality level 0", Play.Printed);
		Assert.True(Play.Drew("offtexture") && Play.Drew("fasttexture") && Play.Drew("tilttexture"));
		// Dropping the in-memory values makes PlayerPrefs read the file again on next use, so the
		// settings seen after reloading come only from what the taps already flushed.
		PlayerPrefs.values = null;
		Host.LoadScene("Menu");
		Play.Do(title, slide, "tap 640 400", slide);
		Assert.Equal(0, Play.Thing("musik").audio.volume);
		Assert.True(Play.Drew("offtexture") && Play.Drew("fasttexture") && Play.Drew("tilttexture"));
		Play.Do("tap 790 290", "tap 470 410", "tap 790 530");
		Assert.Equal(0.3f, Play.Thing("musik").audio.volume);
		// Toggling back leaves music 1, graphic 1 and control 0 saved.
		Assert.Equal(new[] { 1, 1, 0 }, new[] { "music", "graphic", "control" }.Select(PlayerPrefs.GetInt));
		Assert.Contains("[device] quality level 1", Play.Printed);
	}

	[Fact]
	public void MapsGiveTheirLevelsLocksDoNothingAndAPickedLevelLoads()
	{
		Play.Scene("Menu");
		foreach ((int x, int first) in new[] { (200, 1), (640, 11), (1060, 21) })
		{
			// The maps at x 200, 640 and 1060 list ten level buttons from 1, 11 and 21; they are
			// sorted numerically before comparing.
			Play.Do("key escape", title, slide, start, slide, start, slide, "tap " + x + " 400", slide);
			Assert.Equal(Enumerable.Range(first, 10).Select(n => n.ToString()), Play.Buttons.OrderBy(int.Parse));
		}
		menuscript menu = (menuscript)Play.Thing("Menu").transform.GetComponent("menuscript");
		// Setting the private unlock count to 23 shows levels 21 to 23 as numbers and the rest of
		// that map as kilit.
		typeof(menuscript).GetField("kacacik", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(menu, 23);
		// The tap lands on a locked button, and 63 frames later the same picker is still shown.
		Play.Do("tap 737 360", "wait 2.1");
		Assert.Equal(new[] { "21", "kilit", "22", "kilit", "23", "kilit", "kilit", "kilit", "kilit", "kilit" }, Play.Buttons);
		Play.Do("tap 335 360", slide);
		Assert.True(Play.Drew("loadingtexture"));
		Assert.Equal("Menu", Application.loadedLevelName);
		// The picked level 22 is not loaded while the loading texture shows; it loads within 27
		// more frames.
		Play.Do("wait 0.9");
		Assert.Equal("22", Application.loadedLevelName);
	}
}
