// Stand-in for LeanTween: tweens advanced by the frame loop, calling back when they complete.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public enum LeanTweenType
{
	linear,
	easeOutQuad,
	easeInQuad,
	easeInOutSine
}

public class LTDescr
{
	public int id { get; internal set; }

	internal float from;
	internal float to;
	internal float time;
	internal float elapsed;
	internal Action<float> onUpdate;
	internal Action onComplete;
	internal bool loopPingPong;

	/// <summary>
	/// The ease is ignored, so every tween here runs linearly; LeanTween shapes the progress by the
	/// chosen ease.
	/// </summary>
	public LTDescr setEase(LeanTweenType easeType)
	{
		return this;
	}

	// Runs back and forth for good.
	public LTDescr setLoopPingPong()
	{
		loopPingPong = true;
		return this;
	}

	public LTDescr setOnComplete(Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}
}

public class LeanTween : MonoBehaviour
{
	private static readonly List<LTDescr> tweens = new List<LTDescr>();
	private static LeanTween runner;
	private static int lastId;

	/// <summary>
	/// The gameObject argument is unused in this stub, whereas LeanTween records it as the tween's
	/// target.
	/// </summary>
	public static LTDescr value(GameObject gameObject, Action<float> onUpdate, float from, float to, float time)
	{
		LTDescr tween = Add(from, to, time);
		tween.onUpdate = onUpdate;
		return tween;
	}

	public static LTDescr value(GameObject gameObject, Action<Color> onUpdate, Color from, Color to, float time)
	{
		LTDescr tween = Add(0, 1, time);
		tween.onUpdate = ratio => onUpdate(Color.Lerp(from, to, ratio));
		return tween;
	}

	// Turns the object by the angle, in degrees, about the axis.
	public static LTDescr rotateAround(GameObject gameObject, Vector3 axis, float add, float time)
	{
		Vector3 from = gameObject.transform.rotation.eulerAngles;
		LTDescr tween = Add(0, add, time);
		tween.onUpdate = angle => gameObject.transform.rotation = Quaternion.Euler(new Vector3(from.x + axis.x * angle, from.y + axis.y * angle, from.z + axis.z * angle));
		return tween;
	}

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		Vector3 from = gameObject.transform.localScale;
		LTDescr tween = Add(0, 1, time);
		tween.onUpdate = ratio => gameObject.transform.localScale = Vector3.Lerp(from, to, ratio);
		return tween;
	}

	// Along the anchored position's x.
	public static LTDescr moveX(RectTransform rectTransform, float to, float time)
	{
		LTDescr tween = Add(rectTransform.anchoredPosition3D.x, to, time);
		tween.onUpdate = x => {
			Vector3 position = rectTransform.anchoredPosition3D;
			rectTransform.anchoredPosition3D = new Vector3(x, position.y, position.z);
		};
		return tween;
	}

	public static bool isTweening(int id)
	{
		return tweens.Exists(tween => tween.id == id);
	}

	public static void cancel(int id)
	{
		tweens.RemoveAll(tween => tween.id == id);
	}

	public static LTDescr alpha(RectTransform rectTransform, float to, float time)
	{
		Graphic graphic = rectTransform.GetComponent<Graphic>();
		LTDescr tween = Add(graphic.color.a, to, time);
		tween.onUpdate = value => {
			Color color = graphic.color;
			color.a = value;
			graphic.color = color;
		};
		return tween;
	}

	private static LTDescr Add(float from, float to, float time)
	{
		if (runner == null) {
			runner = new GameObject("~LeanTween").AddComponent<LeanTween>();
		}
		LTDescr tween = new LTDescr();
		tween.id = ++lastId;
		tween.from = from;
		tween.to = to;
		tween.time = time;
		tweens.Add(tween);
		return tween;
	}

	private void Update()
	{
		foreach (LTDescr tween in tweens.ToArray()) {
			if (!tweens.Contains(tween)) {
				continue;
			}
			tween.elapsed += Time.deltaTime;
			float ratio = tween.time > 0 ? Mathf.Clamp(tween.elapsed / tween.time, 0, 1) : 1;
			tween.onUpdate(tween.from + (tween.to - tween.from) * ratio);
			if (ratio >= 1 && tween.loopPingPong) {
				tween.elapsed = 0;
				tween.to = tween.from;
				tween.from = 1 - tween.to;
			} else if (ratio >= 1) {
				tweens.Remove(tween);
				if (tween.onComplete != null) {
					tween.onComplete();
				}
			}
		}
	}

	private void OnDestroy()
	{
		runner = null;
		tweens.Clear();
	}
}
