// Stand-in for NGUI's UIButton: the sprite a button shows when idle.
public class UIButton : UnityEngine.MonoBehaviour
{
	private string mNormalSprite;

	// Setting it also shows it on the UISprite of the button's object.
	public string normalSprite
	{
		get
		{
			return mNormalSprite;
		}
		set
		{
			mNormalSprite = value;
			UISprite sprite = GetComponent<UISprite>();
			if (sprite != null)
			{
				sprite.spriteName = value;
			}
		}
	}
}
