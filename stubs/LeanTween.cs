// A small working replacement for LeanTween, which no registry here serves: tweens of an LTRect's position and
// alpha that advance each frame with Time.time along their ease and, when done, send onComplete by name, with
// onCompleteParam, to the onCompleteTarget GameObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class LTRect {
	public Rect rect;
	public float alpha = 1f;

	public LTRect(float x, float y, float width, float height) {
		rect = new Rect(x, y, width, height);
	}
}

public enum LeanTweenType { linear, easeOutQuad, easeOutExpo, easeInOutExpo }

public static class LeanTween {

	internal class Tween {
		public float start, time;
		public LeanTweenType ease;
		public Action<float> apply;
		public Hashtable args;
	}

	internal static List<Tween> tweens = new List<Tween>();

	public static void move(LTRect ltRect, Vector2 to, float time, Hashtable optional) {
		Vector2 from = new Vector2(ltRect.rect.x, ltRect.rect.y);
		add(time, optional, t => {
			ltRect.rect.x = from.x + (to.x - from.x) * t;
			ltRect.rect.y = from.y + (to.y - from.y) * t;
		});
	}

	public static void alpha(LTRect ltRect, float to, float time, Hashtable optional) {
		float from = ltRect.alpha;
		add(time, optional, t => ltRect.alpha = from + (to - from) * t);
	}

	static void add(float time, Hashtable args, Action<float> apply) {
		LeanTweenType ease = (LeanTweenType)(args["ease"] ?? args["setEase"] ?? LeanTweenType.linear);
		tweens.Add(new Tween { start = Time.time, time = time, ease = ease, apply = apply, args = args });
	}

	/// <summary>
	/// This runs only when called. LeanTween itself advances its tweens each frame from a component
	/// it adds to the scene.
	/// </summary>
	internal static void update() {
		foreach (Tween tween in tweens.ToList()) {
			float t = Math.Min(1f, (Time.time - tween.start) / tween.time);
			tween.apply(eased(tween.ease, t));
			if (t >= 1f) {
				tweens.Remove(tween);
				if (tween.args["onComplete"] is string method) {
					((GameObject)tween.args["onCompleteTarget"]).SendMessage(method, tween.args["onCompleteParam"]);
				}
			}
		}
	}

	static float eased(LeanTweenType ease, float t) {
		switch (ease) {
			case LeanTweenType.easeOutQuad: return 1 - (1 - t) * (1 - t);
			case LeanTweenType.easeOutExpo: return t == 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
			case LeanTweenType.easeInOutExpo: return t == 0 || t == 1 ? t : t < 0.5f ? (float)Math.Pow(2, 20 * t - 10) / 2 : (2 - (float)Math.Pow(2, 10 - 20 * t)) / 2;
			default: return t;
		}
	}
}
