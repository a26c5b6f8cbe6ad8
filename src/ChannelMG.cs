using UnityEngine;

/// <summary>
/// Unity lifecycle stubs only; no static channel calls exist on this class.
/// </summary>
public class ChannelMG : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
