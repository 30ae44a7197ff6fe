// Stand-in for the game engine's audio (UnityEngine AudioSource, AudioClip): playback state on the frame clock, no sound; clips from .wav headers; headless, for this project's build, start and tests.
using System;
using System.IO;

namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; private set; }
		public int samples { get; private set; }
		public int frequency { get; private set; } = 44100;
		public int channels { get; private set; } = 1;

		// Reads the RIFF/WAVE header: format chunk for rate, channels and bits, data chunk size for the length.
		internal static AudioClip FromFile(string file)
		{
			var c = new AudioClip { name = Path.GetFileNameWithoutExtension(file) };
			try
			{
				byte[] d = File.ReadAllBytes(file);
				if (d.Length < 12 || d[0] != 'R' || d[1] != 'I' || d[2] != 'F' || d[3] != 'F') return c;
				int bits = 16, pos = 12;
				while (pos + 8 <= d.Length)
				{
					string id = System.Text.Encoding.ASCII.GetString(d, pos, 4);
					int size = BitConverter.ToInt32(d, pos + 4);
					if (id == "fmt " && pos + 24 <= d.Length) { c.channels = BitConverter.ToInt16(d, pos + 10); c.frequency = BitConverter.ToInt32(d, pos + 12); bits = BitConverter.ToInt16(d, pos + 22); }
					else if (id == "data")
					{
						int frame = Math.Max(1, c.channels * bits / 8);
						c.samples = Math.Min(size, d.Length - pos - 8) / frame;
						c.length = c.frequency > 0 ? (float)c.samples / c.frequency : 0;
						break;
					}
					pos += 8 + size + (size & 1);
				}
			}
			catch (IOException) { }
			return c;
		}
	}

	// Playing is tracked on the unscaled frame clock: a clip that is not looped stops after length / pitch seconds.
	public sealed class AudioSource : Behaviour
	{
		AudioClip _clip;
		bool playing, paused;
		float startedAt, offset;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;
		public int oneShotsPlayed { get; private set; }

		public AudioClip clip { get { return _clip; } set { _clip = value; playing = false; offset = 0; } }
		float Elapsed { get { return paused ? offset : offset + (Time.unscaledTime - startedAt) * Math.Abs(pitch); } }
		public bool isPlaying
		{
			get
			{
				if (!playing || paused || !Alive(_clip)) return false;
				if (!loop && Elapsed >= _clip.length) { playing = false; return false; }
				return true;
			}
		}
		public float time
		{
			get { if (!playing || !Alive(_clip)) return offset; float e = Elapsed; return loop && _clip.length > 0 ? e % _clip.length : Math.Min(e, _clip.length); }
			set { offset = value; startedAt = Time.unscaledTime; }
		}
		public void Play() { playing = true; paused = false; offset = 0; startedAt = Time.unscaledTime; }
		public void Stop() { playing = false; paused = false; offset = 0; }
		public void PlayOneShot(AudioClip c, float volumeScale) { oneShotsPlayed++; }
	}
}
