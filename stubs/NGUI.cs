// Stand-in for NGUI, the menus' UI kit: only the widget, label, slider and tweens that the scripts
// use. Nothing is drawn; a tween really moves its object's local scale or position frame by frame.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha
	{
		get => color.a;
		set => color.a = value;
	}
}

public class UILabel : UIWidget
{
	public string text = "";
	public int fontSize = 20;
}

public class UISlider : MonoBehaviour
{
	public float value;
}

// Plays from its start (factor 0) toward its end (factor 1) or back, over its duration in unscaled
// time. Playing again while it runs keeps its place.
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public float tweenFactor;
	float direction;

	public void PlayForward()
	{
		direction = 1f;
		enabled = true;
	}

	public void PlayReverse()
	{
		direction = -1f;
		enabled = true;
	}

	protected void Update()
	{
		if (direction != 0f)
		{
			tweenFactor = Mathf.Clamp01(tweenFactor + direction * Time.unscaledDeltaTime / duration);
			Apply(tweenFactor);
		}
	}

	protected abstract void Apply(float factor);
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.zero;
	public Vector3 to = Vector3.one;

	protected override void Apply(float factor)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Apply(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}
