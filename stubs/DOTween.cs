// Small working replacement for DOTween (DG.Tweening): tweens really move, scale, jump and fade over
// scene time, each from the value it finds when it starts (after its delay). Only the members that
// the game's scripts call, plus SetId and Pause, with which the host example builds a scene's tweens.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
	public enum Ease { OutQuad, Linear }

	public enum LoopType { Restart, Yoyo }

	public delegate void TweenCallback ();

	public class Tween
	{
		internal Component target;
		internal object id;
		internal bool playing = true;
		float delay, duration, elapsed;
		int loops = 1;
		LoopType loopType;
		Ease ease;
		TweenCallback onComplete;
		readonly Func<Action<float>> begin;
		Action<float> apply;

		internal Tween (Component target, float duration, Func<Action<float>> begin)
		{
			this.target = target;
			this.duration = duration;
			this.begin = begin;
		}

		public Tween SetEase (Ease ease) { this.ease = ease; return this; }
		public Tween SetLoops (int loops, LoopType loopType) { this.loops = loops; this.loopType = loopType; return this; }
		public Tween SetDelay (float delay) { this.delay = delay; return this; }
		public Tween SetId (object id) { this.id = id; return this; }
		public Tween OnComplete (TweenCallback action) { onComplete = action; return this; }
		public Tween Play () { playing = true; return this; }
		public Tween Pause () { playing = false; return this; }

		/// <summary>
		/// Advances the tween and writes its value; true once it has completed.
		/// </summary>
		internal bool Step (float deltaTime)
		{
			if (!playing)
				return false;
			elapsed += deltaTime;
			if (elapsed < delay)
				return false;
			if (apply == null)
				apply = begin ();
			float run = elapsed - delay;
			bool complete = loops >= 0 && (duration <= 0f || run >= duration * loops);
			int loop = complete ? loops - 1 : (int)(run / duration);
			float t = complete ? 1f : run / duration - loop;
			if (loopType == LoopType.Yoyo && loop % 2 == 1)
				t = 1f - t;
			apply (ease == Ease.Linear ? t : 1f - (1f - t) * (1f - t));
			if (complete && onComplete != null)
				onComplete ();
			return complete;
		}
	}

	public static class DOTween
	{
		static readonly List<Tween> tweens = new List<Tween> ();

		public static int Play (object id) { return Each (t => t.id != null && t.id.Equals (id), true); }
		public static int Pause (object id) { return Each (t => t.id != null && t.id.Equals (id), false); }

		internal static int Each (Func<Tween, bool> match, bool playing)
		{
			List<Tween> found = tweens.Where (match).ToList ();
			found.ForEach (t => t.playing = playing);
			return found.Count;
		}

		internal static Tween To (Component target, float duration, Func<Action<float>> begin)
		{
			Tween tween = new Tween (target, duration, begin);
			tweens.Add (tween);
			return tween;
		}

		/// <summary>
		/// Steps every tween once a frame; a completed tween, or one whose target is destroyed, goes.
		/// </summary>
		internal static void Update (float deltaTime)
		{
			foreach (Tween tween in tweens.ToList ())
				if (tween.target.destroyed || tween.Step (deltaTime))
					tweens.Remove (tween);
		}
	}

	public static class ShortcutExtensions
	{
		public static Tween DOMove (this Transform t, Vector3 endValue, float duration, bool snapping = false)
		{
			return DOTween.To (t, duration, () => { Vector3 start = t.position; return e => t.position = start + (endValue - start) * e; });
		}

		public static Tween DOMoveX (this Transform t, float endValue, float duration, bool snapping = false)
		{
			return DOTween.To (t, duration, () => { float start = t.position.x; return e => t.position = new Vector3 (start + (endValue - start) * e, t.position.y, t.position.z); });
		}

		public static Tween DOMoveY (this Transform t, float endValue, float duration, bool snapping = false)
		{
			return DOTween.To (t, duration, () => { float start = t.position.y; return e => t.position = new Vector3 (t.position.x, start + (endValue - start) * e, t.position.z); });
		}

		public static Tween DOLocalMoveX (this Transform t, float endValue, float duration, bool snapping = false)
		{
			return DOTween.To (t, duration, () => { float start = t.localPosition.x; return e => t.localPosition = new Vector3 (start + (endValue - start) * e, t.localPosition.y, t.localPosition.z); });
		}

		public static Tween DOLocalMoveY (this Transform t, float endValue, float duration, bool snapping = false)
		{
			return DOTween.To (t, duration, () => { float start = t.localPosition.y; return e => t.localPosition = new Vector3 (t.localPosition.x, start + (endValue - start) * e, t.localPosition.z); });
		}

		public static Tween DOScale (this Transform t, Vector3 endValue, float duration)
		{
			return DOTween.To (t, duration, () => { Vector3 start = t.localScale; return e => t.localScale = start + (endValue - start) * e; });
		}

		/// <summary>
		/// Moves to endValue while hopping numJumps times, each arc jumpPower high.
		/// </summary>
		public static Tween DOJump (this Transform t, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			return DOTween.To (t, duration, () => {
				Vector3 start = t.position;
				return e => {
					float hop = e * numJumps % 1f;
					t.position = start + (endValue - start) * e + new Vector3 (0f, jumpPower * 4f * hop * (1f - hop));
				};
			});
		}

		public static Tween DOFade (this tk2dSprite sprite, float endValue, float duration)
		{
			return DOTween.To (sprite, duration, () => { float start = sprite.alpha; return e => sprite.alpha = start + (endValue - start) * e; });
		}

		public static int DOPause (this Component target)
		{
			return DOTween.Each (t => t.target == target, false);
		}

		public static int DOPlay (this Component target)
		{
			return DOTween.Each (t => t.target == target, true);
		}
	}
}
