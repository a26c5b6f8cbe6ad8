/*
 * Splits a source texture into three 256 by 256 textures holding only its red, green or blue
 * channel and shows them on three map widgets. The split runs once each time toTest is set, since
 * Update clears the flag first.
 */
using UnityEngine;

public class PlaneBattlePanelSyncMapPopUp : UIBasePopUpPanel {

	public Texture2D sourceTexture;
	public UILabel myMapHexCountLabel;
	public UILabel guildMapHexCountLabel;
	public UITexture map1;
	public UITexture map2;
	public UITexture map3;
	public bool toTest = false;

	public void Update()
	{
		if(toTest)
		{
			toTest = false;
			SetConvas();
		}
	}

	public void PopUp()
	{
		gameObject.SetActive(true);
		PlayPopUpAnimation();
	}

	private void SetConvas()
	{
		Color[] sourcePixelsArray = sourceTexture.GetPixels();
		Debug.LogError("sourcePixelsArray.Length = " + sourcePixelsArray.Length);
		Texture2D texture1 = new Texture2D(256, 256);
		Texture2D texture2 = new Texture2D(256, 256);
		Texture2D texture3 = new Texture2D(256, 256);
		map1.mainTexture = texture1;
		map2.mainTexture = texture2;
		map3.mainTexture = texture3;
		for(int i = 0; i < texture1.height; i++)
		{
			for(int j = 0; j < texture1.width; j++)
			{
				// Reads the source as rows of 256, so it must hold at least 65536 pixels; row 2,
				// column 3 reads index 2 * 256 + 3 = 515.
				Color sourcePixel = sourcePixelsArray[i*texture1.height + j];
				Color pixel1 = new Color(sourcePixel.r, 0, 0);
				Color pixel2 = new Color(0, sourcePixel.g, 0);
				Color pixel3 = new Color(0, 0, sourcePixel.b);
				texture1.SetPixel(j, i, pixel1);
				texture2.SetPixel(j, i, pixel2);
				texture3.SetPixel(j, i, pixel3);
			}
		}
		// Apply uploads the SetPixel changes so the widgets show them.
		texture1.Apply();
		texture2.Apply();
		texture3.Apply();
	}

	public void OnCloseBtnClicked()
	{
		PlayCloseAnimation();
	}
	
	public override void OnCloseAnimationFinished()
	{
		this.gameObject.SetActive(false);
	}
}
