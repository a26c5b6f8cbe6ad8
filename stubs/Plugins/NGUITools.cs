// Stand-in for NGUI's NGUITools: adding UI children, active checks and UI sounds.
using UnityEngine;

public static class NGUITools
{
	private static GameObject mSoundObject;

	// A clone of prefab under parent, at its origin with no rotation, unit scale and its layer.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
		return go;
	}

	public static bool GetActive(GameObject go)
	{
		return go != null && go.activeInHierarchy;
	}

	// Plays the clip once on the main camera's AudioSource (or on a sound object made for it).
	public static AudioSource PlaySound(AudioClip clip, float volume = 1f)
	{
		if (clip == null)
		{
			return null;
		}
		GameObject listener = Camera.main != null ? Camera.main.gameObject : mSoundObject;
		if (listener == null)
		{
			listener = mSoundObject = new GameObject("NGUITools Sound");
		}
		AudioSource source = listener.GetComponent<AudioSource>();
		if (source == null)
		{
			source = listener.AddComponent<AudioSource>();
		}
		source.PlayOneShot(clip, volume);
		return source;
	}
}
