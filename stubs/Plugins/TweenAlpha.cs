// Stand-in for NGUI's TweenAlpha: fades an object's UIPanel (or else its UIWidget) over time.
using System;
using System.Collections.Generic;
using UnityEngine;

public class TweenAlpha : MonoBehaviour
{
	public float from;
	public float to;
	public float duration;
	private float mElapsed;
	private List<Action> mOnFinished = new List<Action>();

	// Starts a fade of go from its current alpha to alpha, dropping the callbacks of any earlier
	// fade on the same object.
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha tween = go.GetComponent<TweenAlpha>();
		if (tween == null)
		{
			tween = go.AddComponent<TweenAlpha>();
		}
		tween.from = tween.currentAlpha;
		tween.to = alpha;
		tween.duration = duration;
		tween.mElapsed = 0f;
		tween.mOnFinished.Clear();
		tween.enabled = true;
		return tween;
	}

	// Runs once when the fade ends.
	public void AddOnFinished(Action callback)
	{
		mOnFinished.Add(callback);
	}

	private float currentAlpha
	{
		get
		{
			UIPanel panel = GetComponent<UIPanel>();
			if (panel != null)
			{
				return panel.alpha;
			}
			UIWidget widget = GetComponent<UIWidget>();
			return widget != null ? widget.color.a : 1f;
		}
		set
		{
			UIPanel panel = GetComponent<UIPanel>();
			UIWidget widget = GetComponent<UIWidget>();
			if (panel != null)
			{
				panel.alpha = value;
			}
			else if (widget != null)
			{
				widget.color = new Color(widget.color.r, widget.color.g, widget.color.b, value);
			}
		}
	}

	void Update()
	{
		mElapsed += Time.deltaTime;
		float t = duration > 0f ? Mathf.Min(mElapsed / duration, 1f) : 1f;
		currentAlpha = Mathf.Lerp(from, to, t);
		if (t >= 1f)
		{
			enabled = false;
			List<Action> callbacks = new List<Action>(mOnFinished);
			mOnFinished.Clear();
			for (int i = 0; i < callbacks.Count; i++)
			{
				callbacks[i]();
			}
		}
	}
}
