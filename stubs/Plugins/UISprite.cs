// Stand-in for NGUI's UISprite: a widget showing an atlas sprite by name (there is no atlas art).
using UnityEngine;

public class UISprite : UIWidget
{
	public string spriteName;

	// With no atlas the recorded width and height are the sprite's size; pixel-perfect keeps them,
	// snaps the position to whole pixels and clears any scaling.
	public void MakePixelPerfect()
	{
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.FloorToInt(p.x + 0.5f), Mathf.FloorToInt(p.y + 0.5f), p.z);
		transform.localScale = Vector3.one;
	}
}
