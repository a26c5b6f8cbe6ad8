using UnityEngine;

/// <summary>
/// The quantity input of the buy pop-up: plus and minus buttons keep FinalNum between 1 and the
/// maximum.
/// </summary>
public class NumInputRoot_BuyItem : MonoBehaviour
{
	public UILabel numLabel;
	public int FinalNum = 1;

	private int maxNum = 1;

	public void Init(int inputMaxNum, int startNum)
	{
		maxNum = Mathf.Max(inputMaxNum, 1);
		SetNum(startNum);
	}

	public void OnPlusBtnClicked()
	{
		SetNum(FinalNum + 1);
	}

	public void OnMinusBtnClicked()
	{
		SetNum(FinalNum - 1);
	}

	void SetNum(int num)
	{
		FinalNum = Mathf.Min(Mathf.Max(num, 1), maxNum);
		numLabel.text = FinalNum.ToString();
	}
}
