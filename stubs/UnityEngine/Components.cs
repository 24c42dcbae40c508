// Stand-in for the Unity engine (not the engine itself): the built-in components that the game's
// scripts use. Art is blank; nothing is drawn, animated or simulated beyond what is said here.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public Bounds bounds;
	}

	// What OnTriggerEnter receives.
	public class Collider : Component
	{
	}

	// A box of the given size, centred on its object.
	public class BoxCollider : Collider
	{
		public Vector3 size;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// The force, turned by the body's rotation, is added to its velocity.
		public void AddRelativeForce(float x, float y, float z)
		{
			velocity += transform.rotation * new Vector3(x, y, z);
		}
	}

	public enum QueueMode
	{
		CompleteOthers,
		PlayNow
	}

	public class AnimationState
	{
		public float speed = 1f;
	}

	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		// A clip's state, made on first use.
		public AnimationState this[string name]
		{
			get
			{
				if (!states.TryGetValue(name, out AnimationState state))
					states[name] = state = new AnimationState();
				return state;
			}
		}

		public AnimationState PlayQueued(string name, QueueMode mode)
		{
			return this[name];
		}
	}

	// Playing writes "sound NAME" to standard output unless muted.
	public class AudioSource : Component
	{
		public bool mute;
		public bool playOnAwake;
		public bool isPlaying { get; private set; }

		void Awake()
		{
			if (playOnAwake)
				Play();
		}

		public void Play()
		{
			isPlaying = true;
			if (!mute)
				System.Console.WriteLine("sound " + name);
		}

		public void Pause()
		{
			isPlaying = false;
		}
	}

	public class Texture
	{
	}

	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;
	}
}
