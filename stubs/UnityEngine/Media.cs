// Stand-in for Unity's engine: textures, audio, Animation and Camera (nothing is drawn or heard).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	/// Pixels are stored row by row from the bottom-left corner, as Unity's are.
	public class Texture2D : Texture
	{
		Color[] pixels;

		/// What Apply last handed to the (absent) graphics card; null before the first Apply.
		public Color[] appliedPixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color[width * height];
		}

		public Color[] GetPixels()
		{
			return (Color[])pixels.Clone();
		}

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && x < width && y >= 0 && y < height)
			{
				pixels[y * width + x] = color;
			}
		}

		public void Apply()
		{
			appliedPixels = (Color[])pixels.Clone();
		}
	}

	public class AudioClip : Object
	{
	}

	/// There is no sound device: each clip asked for is recorded, with its volume scale.
	public class AudioSource : Behaviour
	{
		public List<AudioClip> playedClips = new List<AudioClip>();
		public List<float> playedVolumes = new List<float>();

		public void PlayOneShot(AudioClip clip)
		{
			PlayOneShot(clip, 1f);
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			playedClips.Add(clip);
			playedVolumes.Add(volumeScale);
		}
	}

	/// There are no clips: every clip asked for is recorded in playedClips, and a clip plays until
	/// another Play or until the host ends it (HostEndClip), then the queued ones follow.
	/// Animation events are delivered by the host with SendMessage.
	public class Animation : Behaviour
	{
		/// The name of the default clip, which Play() plays.
		public string clip = "";
		public List<string> playedClips = new List<string>();
		List<string> queued = new List<string>();
		string playing;

		public bool Play()
		{
			return Play(clip);
		}

		/// An inactive object plays nothing and returns false, as in Unity.
		public bool Play(string animation)
		{
			if (!gameObject.activeInHierarchy)
			{
				return false;
			}
			queued.Clear();
			playing = animation;
			playedClips.Add(animation);
			return true;
		}

		public void PlayQueued(string animation)
		{
			if (playing == null)
			{
				Play(animation);
			}
			else
			{
				queued.Add(animation);
			}
		}

		public bool IsPlaying(string animation)
		{
			return playing == animation;
		}

		/// The playing clip reached its end: the next queued clip starts, if any.
		public void HostEndClip()
		{
			playing = null;
			if (queued.Count > 0)
			{
				playing = queued[0];
				queued.RemoveAt(0);
				playedClips.Add(playing);
			}
		}
	}

	public class Camera : Behaviour
	{
		/// The first enabled camera on an active object of the scene.
		public static Camera main
		{
			get
			{
				for (int i = 0; i < GameObject.sceneObjects.Count; i++)
				{
					GameObject go = GameObject.sceneObjects[i];
					if (!go.activeInHierarchy)
					{
						continue;
					}
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled)
					{
						return c;
					}
				}
				return null;
			}
		}
	}
}
