/*
 * In edit mode, ticking toTest converts inputValue through HelperTools.TranslateLongToGString into
 * outputValue once.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TestTranslation : MonoBehaviour {
	
	public int inputValue;
	public string outputValue;
	public bool toTest = false;
	
	void Update () {
		if(toTest)
		{
			toTest = false;
			outputValue = HelperTools.TranslateLongToGString(inputValue);
		}
	}
}
