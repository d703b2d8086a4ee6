/*
 * Walks the lollipop, chocolate and jelly recipes through mixing, moulding, freezing, decoration
 * and eating, using host commands and by reading components directly. A scale going from 0 to 1
 * marks an element being revealed, and "next" reaching scale 1 marks a finished step. Some tests
 * set up a state directly by starting a DOTween tween by id or by sending a message.
 */
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RecipeTests : GameTest
{
	[Theory]
	[InlineData ("lollipop", "syrup", "mixer", "mix4", "scene 3 moulding")]
	[InlineData ("chocolate", "chock", "mixer1", "mix5", "scene 8 chocolatemoulding")]
	[InlineData ("jelly", "powder", "mixer2", "mix5", "scene 13 jellymoulding")]
	public void MixingPoursEachIngredientOnceThenWhipsUntilDone (string scene, string third, string mixer, string done, string moulding)
	{
		// The second tap on water has no further effect. After 2.5 s the bowl sits at y -0.82, the
		// water button is disabled, wl is full and suger is still hidden.
		Run ("scene " + scene, "tap water", "tap water", "wait 2.5");
		Assert.Equal (-0.82f, At ("bowl").position.y, 2);
		Assert.False (Get<tk2dButton> ("water").enabled);
		Assert.Equal (1f, Scale ("wl"), 3);
		Assert.Equal (0f, Scale ("suger"));
		Run ("wait 3.5", "tap suger", "wait 6", "tap " + third, "wait 6");
		Assert.Equal (1f, Scale ("syl"), 3);
		// A drag ending with 4 reaches the recipe's done sprite. The tests below show that 1 stops
		// at mix2 and 3.2 stops at mix4.
		Run ("drag " + mixer + " 0 1.4 4", "wait 1");
		Assert.Equal (done, Sprite ("mixl"));
		Assert.Equal (0.25f, At (mixer).position.x, 2);
		Assert.Equal (2.85f, At (mixer).position.y, 2);
		// The mixer first rests at (0.25, 2.85) and then moves off to x 10 by 1.5 s later, when
		// next appears.
		Run ("wait 1.5");
		Assert.Equal (10f, At (mixer).position.x, 3);
		Assert.Equal (1f, Scale ("next"), 3);
		// This transition prints nothing for 0.9 s while the star particles play, loads moulding
		// 0.2 s later and shows no ad.
		Assert.Equal ("", Run ("tap next", "wait 0.9"));
		Assert.True (Get<ParticleSystem> ("star").isPlaying);
		Assert.Equal (moulding + "\n", Run ("wait 0.2"));
	}

	[Theory]
	[InlineData ("chocolate", "mixer1")]
	[InlineData ("jelly", "mixer2")]
	public void OnlyTheLollipopMixerStopsAtMix4 (string scene, string mixer)
	{
		Run ("scene " + scene);
		// Starts the tween with id "3" directly, so the mixer can be dragged without pouring the
		// ingredients first.
		DOTween.Play ("3");
		Run ("wait 0.5", "drag " + mixer + " 0 1.4 3.2", "wait 2.5");
		// mix4 is the done sprite only for the lollipop. Here done is mix5, so next stays hidden
		// at scale 0.
		Assert.Equal ("mix4", Sprite ("mixl"));
		Assert.Equal (0f, Scale ("next"));
	}

	[Fact]
	public void LettingTheMixerGoEarlyStopsTheWhipUntilItIsDraggedAgain ()
	{
		Run ("scene lollipop");
		DOTween.Play ("3");
		// Letting go after a drag of 1 leaves mix2, stops the bls sound and the bul particles, and
		// puts the mixer back at x 2.
		Run ("wait 0.5", "drag mixer 0 1.4 1", "wait 2");
		Assert.Equal ("mix2", Sprite ("mixl"));
		Assert.False (Get<AudioSource> ("bls").isPlaying);
		Assert.False (Get<ParticleSystem> ("bul").isPlaying);
		Assert.Equal (2f, At ("mixer").position.x, 3);
		// Dragging again continues from mix2 to mix4, so progress is kept between drags.
		Run ("drag mixer 0 1.4 2");
		Assert.Equal ("mix4", Sprite ("mixl"));
	}

	[Fact]
	public void JellyIdleLoopsStopOneByOneAsEachIngredientPours ()
	{
		// The 0.2 s wait lets the idle loops start before Bobbing samples them.
		Run ("scene jelly", "wait 0.2");
		Assert.True (Bobbing ("water") && Bobbing ("suger") && Bobbing ("powder"));
		Run ("tap water", "wait 5.6");
		Assert.False (Bobbing ("water"));
		Assert.True (Bobbing ("suger"));
		Run ("tap suger", "wait 5.6");
		Assert.False (Bobbing ("suger"));
		Assert.True (Bobbing ("powder"));
		Run ("tap powder", "wait 1");
		Assert.False (Bobbing ("powder"));
		Assert.True (Get<AudioSource> ("f").isPlaying);
	}

	/// <summary>
	/// Samples y, advances game time by 0.1 s and compares exactly, so any movement counts. Each
	/// call therefore also moves the scene forward in time.
	/// </summary>
	bool Bobbing (string name)
	{
		float y = At (name).position.y;
		Run ("wait 0.1");
		return At (name).position.y != y;
	}

	[Fact]
	public void LollipopMouldingFillsTheCandyThenTakesTheStick ()
	{
		// After two drags of the pipe and 1.6 s, the candy is almost opaque, pi has stopped, the
		// pipe is parked at y 10 and the stick s1 is shown.
		Run ("scene moulding", "drag pipe -0.3 0.7 4", "drag pipe -0.3 0.7 5", "wait 1.6");
		Assert.InRange (Get<tk2dSprite> ("candy").alpha, 0.95f, 1f);
		Assert.False (Get<ParticleSystem> ("pi").isPlaying);
		Assert.Equal (10f, At ("pipe").position.y, 3);
		Assert.Equal (1f, Scale ("s1"), 3);
		// Dragging s1 destroys it and reveals next.
		Run ("drag s1 -0.3 -0.3", "wait 0.6");
		Assert.Null (GameObject.Find ("s1"));
		Assert.Equal (1f, Scale ("next"), 3);
		Assert.Equal ("ad interstitial ads\nscene 4 freezing\n", Run ("tap next", "wait 1.1"));
	}

	[Theory]
	[InlineData ("chocolatemoulding", "finger1", "pipe1", "scene 9 chocolatefreezing")]
	[InlineData ("jellymoulding", "finger3", "pipe2", "scene 14 jellyfreezing")]
	public void MouldingFillsTheCandyThenShowsNext (string scene, string hint, string pipe, string freezing)
	{
		Run ("scene " + scene);
		// f1 is hidden first, so the hint message is proven to be what enables it. Pouring hides
		// it again.
		Get<SpriteRenderer> ("f1").enabled = false;
		Run ("send " + hint);
		Assert.True (Get<SpriteRenderer> ("f1").enabled);
		Run ("drag " + pipe + " -0.3 0.3 12", "wait 1.6");
		Assert.False (Get<SpriteRenderer> ("f1").enabled);
		Assert.Equal (10f, At (pipe).position.y, 3);
		Assert.Equal (1f, Scale ("next"), 3);
		Assert.Equal ("ad interstitial ads\n" + freezing + "\n", Run ("tap next", "wait 1.1"));
	}

	[Theory]
	[InlineData ("moulding", "pipe", 1.5f, 2f)]
	[InlineData ("chocolatemoulding", "pipe1", -1.19f, 0.3f)]
	[InlineData ("jellymoulding", "pipe2", 1.5f, 1.5f)]
	public void OffTheCandyThePipeGoesBackOrKeepsItsClampedPlace (string scene, string pipe, float x, float y)
	{
		Run ("scene " + scene);
		GameObject g = GameObject.Find (pipe);
		// A mouse-down at the pipe's own position followed by a drag to (-3, 0.3), which is off
		// the candy. The chocolate pipe keeps y 0.3 with x held at -1.19, while the other two end
		// at positions that differ from the pointer. pi stays stopped in every case.
		Input.mousePosition = g.transform.position;
		g.SendMessage ("OnMouseDown");
		Input.mousePosition = new Vector3 (-3f, 0.3f);
		g.SendMessage ("OnMouseDrag");
		Assert.Equal (x, g.transform.position.x, 3);
		Assert.Equal (y, g.transform.position.y, 3);
		Assert.False (Get<ParticleSystem> ("pi").isPlaying);
	}

	[Theory]
	[InlineData ("freezing", "loli", "f3", null, "scene 5 decoration")]
	[InlineData ("chocolatefreezing", "loli1", "f3", "after-freeze", "scene 10 chocolatedecoration")]
	[InlineData ("jellyfreezing", "loli2", "f2", "after-freeze", "scene 15 jellydecoration")]
	public void FreezingTakesTheSweetInAndBringsItOutEnlarged (string scene, string sweet, string hint, string frozen, string decoration)
	{
		Run ("scene " + scene, "wait 2");
		Assert.Equal (0.984f, At ("frig").position.y, 3);
		// Before the door is tapped the sweet has no Drag component, and the host prints that
		// instead of dragging.
		Assert.Equal (sweet + " has no Drag\n", Run ("drag " + sweet + " 0 1"));
		Run ("tap dor1");
		Assert.True (Get<SpriteRenderer> (hint).enabled);
		Run ("drag " + sweet + " 0 1", "wait 1", "tap dor1");
		Assert.False (Get<SpriteRenderer> (hint).enabled);
		Assert.Equal ("door1", Sprite ("dor1"));
		// Fifteen seconds after the door closes, bar is destroyed and the door is open. The
		// lollipop's sprite name stays null, while the others switch to after-freeze. Each sweet
		// ends at scale 1.8 and y -0.36.
		Run ("wait 15");
		Assert.Null (GameObject.Find ("bar"));
		Assert.Equal ("dooropen", Sprite ("dor1"));
		Assert.Equal (frozen, Sprite (sweet));
		Assert.Equal (1.8f, Scale (sweet), 3);
		Assert.Equal (-0.36f, At (sweet).position.y, 3);
		if (sweet == "loli1")
			Assert.Equal (1f, Get<tk2dSprite> ("bar1").alpha, 3);
		Assert.Equal (decoration + "\n", Run ("tap next", "wait 1.1"));
	}

	[Theory]
	[InlineData ("decoration", "scene 6 eatcandy")]
	[InlineData ("chocolatedecoration", "scene 11 eatchocolate")]
	[InlineData ("jellydecoration", "scene 16 eatjelly")]
	public void DecorationShowsNextOnlyOnceAllFourArePicked (string scene, string eat)
	{
		// With three of the four picks made, their sprites and the GameManager.Instance fields
		// match and sauce is still null. "3" is shown while next stays hidden until the sauce is
		// picked.
		Run ("scene " + scene, "send eye_cg eye2", "send loli_cg candy3", "send sprinkle_cg spr4", "wait 1.6");
		Assert.Equal (new [] { "eye2", "candy3", "spr4" }, new [] { "eye", "candy", "spr" }.Select (Sprite));
		GameManager picks = GameManager.Instance;
		Assert.Equal (new [] { "eye2", "candy3", "spr4", null }, new [] { picks.eye, picks.lolipop, picks.sprinkl, picks.sauce });
		Assert.Equal (1f, Scale ("3"), 3);
		Assert.Equal (0f, Scale ("next"));
		Run ("send souce_cg sau1", "wait 0.6");
		Assert.Equal ("sau1", picks.sauce);
		Assert.Equal (1f, Scale ("next"), 3);
		ScrollRect panel = Get<ScrollRect> ("P");
		Run ("send scrolpanal", "wait 1.5");
		// Halfway through, the panel is mid-scroll, and 1.1 s later it is back at 0 on both axes.
		Assert.InRange (panel.horizontalNormalizedPosition, 0.1f, 0.9f);
		Run ("wait 1.1");
		Assert.Equal (0f, panel.horizontalNormalizedPosition);
		Assert.Equal (0f, panel.verticalNormalizedPosition);
		Assert.Equal ("ad interstitial ads\n" + eat + "\n", Run ("tap next", "wait 1.1"));
	}

	[Theory]
	[InlineData ("decoration", "scene 6 eatcandy")]
	[InlineData ("chocolatedecoration", "scene 11 eatchocolate")]
	[InlineData ("jellydecoration", "scene 16 eatjelly")]
	public void EatingShowsThePicksAndOffersHomeReplayAndRate (string decoration, string eat)
	{
		Run ("scene " + decoration, "send eye_cg eye5", "send loli_cg candy1", "send sprinkle_cg spr2", "send souce_cg sau3", "wait 0.6", "tap next", "wait 1.2");
		// The eating scene shows the same picks that were made in decoration.
		Assert.Equal (new [] { "candy1", "eye5", "spr2", "sau3" }, new [] { "candy", "eye", "spr", "sau" }.Select (Sprite));
		Assert.Equal ("open URL https://play.google.com/store/apps/details?id=com.example.sweetshop.game\n", Run ("tap rateus"));
		// replay prints an ad and reloads the same eating scene, while home goes to the selection
		// scene rather than to the main menu.
		Assert.Equal ("ad interstitial ads\n" + eat + "\n", Run ("tap replay", "wait 0.1"));
		Assert.Equal ("ad interstitial ads\nscene 1 selection\n", Run ("tap home", "wait 0.1"));
	}
}
