// Stand-in for Unity's engine components: Camera (perspective maths), Physics.Raycast against BoxColliders, audio
// (play/stop logged as one line), legacy Animation (a clip plays for its length), renderers with their material
// (colours and shader names held), and ParticleEmitter.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>
		/// This stub picks a camera named Main Camera, else the first enabled one; Unity instead
		/// returns the first enabled camera tagged MainCamera, and null when there is none.
		/// </summary>
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (GameObject go in Engine.LiveObjects())
				{
					var c = (Camera)go.GetComponent(typeof(Camera));
					if (c == null || !c.enabled) continue;
					if (go.name == "Main Camera") return c;
					if (first == null) first = c;
				}
				return first;
			}
		}

		private float TanHalf { get { return (float)Math.Tan(fieldOfView * Math.PI / 360.0); } }

		private float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float z = Math.Abs(p.z) < 1e-6f ? 1e-6f : p.z;
			float nx = p.x / (z * TanHalf * Aspect), ny = p.y / (z * TanHalf);
			return new Vector3((nx + 1) / 2 * Screen.width, (ny + 1) / 2 * Screen.height, p.z);
		}

		public Ray ScreenPointToRay(Vector3 pos)
		{
			float nx = pos.x / Screen.width * 2 - 1, ny = pos.y / Screen.height * 2 - 1;
			Vector3 dir = new Vector3(nx * TanHalf * Aspect, ny * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * dir);
		}

		internal override void CloneFrom(Component original) { fieldOfView = ((Camera)original).fieldOfView; }
	}

	public class Collider : Component { }

	public sealed class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal override void CloneFrom(Component original)
		{
			center = ((BoxCollider)original).center;
			size = ((BoxCollider)original).size;
		}
	}

	public static class Physics
	{
		// Axis-aligned boxes: position + center, size scaled by the transform's scale.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			bool hit = false;
			foreach (GameObject go in Engine.LiveObjects())
			{
				if ((layerMask & (1 << go.layer)) == 0) continue;
				foreach (Component c in go.components)
				{
					if (!(c is BoxCollider box) || c.destroyed) continue;
					Vector3 s = go.transform.localScale;
					Vector3 half = new Vector3(box.size.x * s.x, box.size.y * s.y, box.size.z * s.z) / 2;
					Vector3 mid = go.transform.position + box.center;
					if (Slab(ray, mid - half, mid + half, out float t) && t <= best)
					{
						best = t;
						hit = true;
						// Only the hit point is filled in this stub; Unity also sets the collider,
						// normal and distance of the hit.
						hitInfo.point = ray.origin + ray.direction * t;
					}
				}
			}
			return hit;
		}

		private static bool Slab(Ray ray, Vector3 min, Vector3 max, out float tHit)
		{
			float tMin = 0, tMax = float.MaxValue;
			tHit = 0;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i], d = ray.direction[i];
				if (Math.Abs(d) < 1e-9f)
				{
					if (o < min[i] || o > max[i]) return false;
					continue;
				}
				float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
				if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; }
				tMin = Math.Max(tMin, t1);
				tMax = Math.Min(tMax, t2);
				if (tMin > tMax) return false;
			}
			tHit = tMin;
			return true;
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool loop;

		private static string Name(AudioClip c) { return c == null ? "(none)" : c.name; }

		public void Play() { Engine.WriteLine("[audio] play " + Name(clip) + " volume " + volume.ToString("0.##", CultureInfo.InvariantCulture)); }

		public void PlayOneShot(AudioClip clip) { Engine.WriteLine("[audio] sound " + Name(clip) + " volume " + volume.ToString("0.##", CultureInfo.InvariantCulture)); }

		public void Stop() { Engine.WriteLine("[audio] stop " + Name(clip)); }

		internal override void CloneFrom(Component original)
		{
			var a = (AudioSource)original;
			clip = a.clip; volume = a.volume; pitch = a.pitch; loop = a.loop;
		}
	}

	public enum WrapMode { Default = 0, Once = 1, Loop = 2, ClampForever = 8 }

	public sealed class AnimationState
	{
		internal float length;
		internal float start;
		public WrapMode wrapMode;

		public float normalizedTime
		{
			get { return length > 0 ? (Time.time - start) / length : 1f; }
			set { start = Time.time - value * length; }
		}
	}

	public sealed class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		private string playing;
		private WrapMode _wrapMode;

		public AnimationState this[string name] { get { return states.TryGetValue(name, out AnimationState s) ? s : null; } }

		public WrapMode wrapMode
		{
			get { return _wrapMode; }
			set { _wrapMode = value; foreach (AnimationState s in states.Values) s.wrapMode = value; }
		}

		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			if (s == null) return false;
			if (playing != animation) s.start = Time.time;
			playing = animation;
			return true;
		}

		public bool IsPlaying(string name)
		{
			if (playing != name) return false;
			AnimationState s = states[name];
			return s.wrapMode == WrapMode.Loop || s.wrapMode == WrapMode.ClampForever || s.normalizedTime < 1f;
		}

		public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.start = Time.time; }

		internal override bool SetProperty(string name, string value)
		{
			if (name != "clips") return false;
			foreach (string clip in value.Split(';'))
			{
				string[] kv = clip.Split('=');
				states[kv[0].Trim()] = new AnimationState { length = float.Parse(kv[1], CultureInfo.InvariantCulture) };
			}
			return true;
		}

		internal override void CloneFrom(Component original)
		{
			var a = (Animation)original;
			foreach (KeyValuePair<string, AnimationState> s in a.states)
				states[s.Key] = new AnimationState { length = s.Value.length, wrapMode = s.Value.wrapMode };
			_wrapMode = a._wrapMode;
		}
	}

	public sealed class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader in this stub; Unity returns null for a shader it cannot
		/// find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public Shader shader;

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		public Color GetColor(string name) { return colors.TryGetValue(name, out Color c) ? c : Color.white; }

		public void SetColor(string name, Color value) { colors[name] = value; }

		/// <summary>
		/// Texture offset and scale are dropped in this stub, unlike Unity, which stores them on
		/// the material.
		/// </summary>
		public void SetTextureOffset(string name, Vector2 value) { }

		public void SetTextureScale(string name, Vector2 value) { }

		internal Material Copy()
		{
			var m = new Material { name = name, shader = shader };
			foreach (KeyValuePair<string, Color> c in colors) m.colors[c.Key] = c.Value;
			return m;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override bool SetProperty(string name, string value)
		{
			if (name == "shader") { material.shader = Shader.Find(value); return true; }
			if (!name.StartsWith("_")) return false;
			material.SetColor(name, (Color)Resources.Convert(value, typeof(Color)));
			return true;
		}

		internal override void CloneFrom(Component original) { material = ((Renderer)original).material.Copy(); }
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer { }

	public class ParticleEmitter : Component
	{
		public bool emit = true;

		internal override void CloneFrom(Component original) { emit = ((ParticleEmitter)original).emit; }
	}
}
