/*
 * Checks the main menu, the host's own commands, the pause menu and the Escape key by feeding
 * command strings to the host and comparing exactly what they print, such as scene loads, opened
 * links and interstitial ads. Each test gets a fresh host from the base constructor, so it has to
 * load its own scene before tapping anything in it. Timing is checked with "wait" commands: text
 * that is absent after one wait and present after the next shows when a delayed action fires.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// The six buttons the pause menu slides in. Their BoxColliders are enabled while the menu is
	/// open and disabled as soon as it closes.
	/// </summary>
	static readonly string[] pauseButtons = { "rate", "back", "home", "restart", "close", "fb" };

	[Fact]
	public void MainMenuJumpsInAndOpensItsPages ()
	{
		// Start positions are snapshotted first. After one second botal is near x -0.45 while ball
		// has not moved, and after two seconds botal is back within 0.02 of its start while ball
		// has moved.
		Vector3 botal = At ("botal").position, ball = At ("ball").position;
		Run ("wait 1");
		Assert.InRange (At ("botal").position.x, -0.47f, -0.44f);
		Assert.Equal (ball, At ("ball").position);
		Run ("wait 1");
		Assert.InRange (At ("botal").position.x, botal.x - 0.02f, botal.x + 0.02f);
		Assert.NotEqual (ball, At ("ball").position);
		Run ("wait 1");
		// By the third second play has reached (1.02, -0.85), compared to three decimal places.
		Assert.Equal (1.02f, At ("play").position.x, 3);
		Assert.Equal (-0.85f, At ("play").position.y, 3);
		Assert.Equal ("open URL https://play.google.com/store/apps/dev?id=0000000000000000000&hl=en\n", Run ("tap moregames"));
		Assert.Equal ("open URL http://studio.example/privacy-policy.html\n", Run ("tap privicy"));
		Assert.Equal ("scene 1 selection\n", Run ("tap play", "wait 0.1"));
	}

	[Fact]
	public void HostLoadsScenesByNameOrIndexAndRefusesWhatCannotBeTapped ()
	{
		// The scene command takes a name or an index and prints "scene", then the index, then the
		// name.
		Assert.Equal ("scene 2 lollipop\n", Run ("scene lollipop"));
		Assert.StartsWith ("water active position", Run ("show water"));
		Assert.Equal ("no nothing in the scene\n", Run ("tap nothing"));
		// The host refuses this tap even though the next line shows the tk2dButton is still
		// enabled, so the refusal does not come from the button being disabled.
		Assert.Equal ("suger cannot be reached\n", Run ("tap suger"));
		Assert.True (Get<tk2dButton> ("suger").enabled);
		Assert.Equal ("scene 7 chocolate\n", Run ("scene 7"));
	}

	[Fact]
	public void PauseSlidesTheButtonsOutAndCloseSlidesThemBack ()
	{
		Run ("scene lollipop");
		Assert.Equal ("rate cannot be reached\n", Run ("tap rate"));
		// Opening the pause menu prints an interstitial ad. The 0.6 s wait lets the buttons finish
		// sliding.
		Assert.Equal ("ad interstitial ads\n", Run ("tap PauseBtn", "wait 0.6"));
		float[] slid = { At ("rate").localPosition.y, At ("back").localPosition.y, At ("home").localPosition.x,
			At ("restart").localPosition.y, At ("close").localPosition.y, At ("fb").localPosition.x };
		// Values are rounded to three places before the arrays are compared. rate, back, restart
		// and close slide along y, while home and fb slide along x.
		Assert.Equal (new [] { -2.31f, -1.53f, 0.86f, -0.78f, -3.07f, 1.642f }, slid.Select (v => (float)System.Math.Round (v, 3)));
		Assert.All (pauseButtons, b => Assert.True (Get<BoxCollider> (b).enabled));
		Run ("tap close");
		Assert.All (pauseButtons, b => Assert.False (Get<BoxCollider> (b).enabled));
		Run ("wait 0.5");
		// Half a second after close, every button has returned to local y 0.
		Assert.All (pauseButtons, b => Assert.Equal (0f, At (b).localPosition.y, 3));
		Assert.Equal ("home cannot be reached\n", Run ("tap home"));
	}

	[Fact]
	public void RightMirrorsHomeAndFacebookAlongX ()
	{
		Run ("scene moulding");
		// Right is set before PauseBtn is tapped, so the slide uses it. home and fb land on the
		// negated x values, while rate's y is unchanged.
		Get<Pause_Menu_New> ("PauseBtn").Right = true;
		Run ("tap PauseBtn", "wait 0.6");
		Assert.Equal (-0.86f, At ("home").localPosition.x, 3);
		Assert.Equal (-1.642f, At ("fb").localPosition.x, 3);
		Assert.Equal (-2.31f, At ("rate").localPosition.y, 3);
	}

	[Theory]
	[InlineData ("home", "scene 0 MainMenu")]
	[InlineData ("restart", "scene 2 lollipop")]
	[InlineData ("back", "scene 1 selection")]
	public void PauseButtonsLoadTheirSceneHalfASecondLaterWithAnInterstitial (string button, string scene)
	{
		Run ("scene lollipop", "tap PauseBtn", "wait 0.6");
		// Nothing is printed 0.45 s after the tap, but the ad and the scene load appear by 0.55 s.
		Assert.Equal ("", Run ("tap " + button, "wait 0.45"));
		Assert.Equal ("ad interstitial ads\n" + scene + "\n", Run ("wait 0.1"));
	}

	[Fact]
	public void RateOpensTheStorePageAndFacebookTheScenesLink ()
	{
		Run ("scene decoration", "tap PauseBtn", "wait 0.6");
		Assert.Equal ("", Run ("tap rate", "wait 0.45"));
		Assert.Equal ("open URL https://play.google.com/store/apps/details?id=com.example.candyfactory\n", Run ("wait 0.1"));
		// The link is read from the Links_Fun component on PauseBtn. EndsWith lets other output
		// come first.
		Assert.EndsWith ("open URL " + Get<Links_Fun> ("PauseBtn").facebook + "\n", Run ("tap fb"));
	}

	[Theory]
	[InlineData ("lollipop", 1, null)]
	[InlineData ("moulding", 2, 1)]
	[InlineData ("freezing", 3, 2)]
	[InlineData ("decoration", 4, 3)]
	[InlineData ("eatcandy", 5, 4)]
	[InlineData ("chocolate", 1, null)]
	[InlineData ("chocolatemoulding", 7, 1)]
	[InlineData ("chocolatefreezing", 8, 7)]
	[InlineData ("chocolatedecoration", 9, 8)]
	[InlineData ("eatchocolate", 10, 9)]
	[InlineData ("jelly", 1, null)]
	[InlineData ("jellymoulding", 12, 1)]
	[InlineData ("jellyfreezing", 13, 12)]
	[InlineData ("jellydecoration", 14, 13)]
	[InlineData ("eatjelly", 15, 14)]
	public void EscapeGoesBackOnceEvenWhileHeld (string scene, int back, int? pressedAgain)
	{
		Run ("scene " + scene);
		// Two separate presses: the second one lands in the scene the first one loaded. A null
		// pressedAgain means that second press prints nothing.
		string twice = Run ("key escape", "key escape");
		Assert.Matches ("^scene " + back + " \\w+\n" + (pressedAgain == null ? "" : "scene " + pressedAgain + " \\w+\n") + "$", twice);
		Run ("scene " + scene);
		// Holding Escape across 0.2 s of frames must still load only one scene. The key is cleared
		// afterwards because Input.keys is static and would otherwise stay held for later tests.
		Input.keys.Add (KeyCode.Escape);
		string held = Run ("wait 0.2");
		Input.keys.Clear ();
		Assert.Matches ("^scene " + back + " \\w+\n$", held);
	}
}
