// Stand-in for UnityEngine (the Unity engine): engine components with no art or sound: Animator, Animation, AudioSource, Renderers, ParticleSystem, Projector and the like.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Rendering;
namespace UnityEngine.Rendering
{
	public enum ReflectionProbeUsage { Off, BlendProbes, BlendProbesAndSkybox, Simple }
}
namespace UnityEngine
{
	public enum AudioRolloffMode { Logarithmic, Linear, Custom }
	public enum MotionVectorGenerationMode { Camera, Object, ForceNoMotion }
	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

	/// <summary>Runs each layer's current clip at speed. The states come from the controller's description (RuntimeAnimatorController.Described):
	/// when an int parameter changes to a value a state answers to, that state plays on layer 0; Play starts a state on the layer asked;
	/// passing a clip's event calls it on the object's scripts; a clip that does not loop holds at its end; a layer-0 clip's curve moves its bone.</summary>
	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public float speed = 1;
		public bool applyRootMotion;
		string[] state = { "", "" };	// per layer (0, 1); not readonly, so an instantiated copy gets its own
		AnimatorState[] cur = new AnimatorState[2];
		float[] normTime = new float[2];
		string changed;
		bool playback;
		Transform lifted; float liftedBy;	// the bone the clip holds off its rest height, and by how much
		readonly Dictionary<string, object> pars = new Dictionary<string, object>();
		public void Play(string s, int layer = -1, float normalizedTime = 0) { int l = layer == 1 ? 1 : 0; state[l] = s; normTime[l] = normalizedTime; cur[l] = runtimeAnimatorController?.States.Find(x => x.name == s); }
		public void SetInteger(string n, int v) { if (!(pars.TryGetValue(n, out var o) && o is int i && i == v)) changed = n; pars[n] = v; }
		public void SetBool(string n, bool v) => pars[n] = v;
		public int GetInteger(string n) => pars.TryGetValue(n, out var v) && v is int i ? i : 0;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => new AnimatorStateInfo(state[layer == 1 ? 1 : 0], normTime[layer == 1 ? 1 : 0], speed);
		/// <summary>Playback mode holds the animator still (the game's pause); StopPlayback lets it run again.</summary>
		public void StartPlayback() { playback = true; }
		public void StopPlayback() { playback = false; }
		public bool IsInTransition(int layer) => false;
		internal void Tick(float dt)
		{
			if (playback) return;
			if (changed != null && runtimeAnimatorController != null)
			{
				var s = runtimeAnimatorController.States.Find(x => x.param == changed && x.value == GetInteger(changed));
				if (s != null && s.name != state[0]) Play(s.name, 0);
			}
			changed = null;
			for (int l = 0; l < 2; l++)
			{
				float t0 = normTime[l];
				normTime[l] += dt * speed / (cur[l]?.length ?? 1);
				var c = cur[l];
				if (c == null) continue;
				foreach (var e in c.events)
					if (c.loop ? Mathf.Floor(normTime[l] - e.at) > Mathf.Floor(t0 - e.at) : t0 < e.at && normTime[l] >= e.at)
					{
						foreach (var m in go.comps.OfType<MonoBehaviour>().ToArray()) if (m.live) EngineHost.Call(m, e.fn, e.arg);
						if (cur[l] != c) break;
					}
			}
			// the clip's curve: its bone up by lift at the middle of its span, in an arc; at rest once the clip is over or another plays
			if (lifted != null) lifted.localPosition -= new Vector3(0, liftedBy, 0);
			lifted = cur[0]?.bone == null ? null : transform.Find(cur[0].bone);
			if (lifted != null)
			{
				liftedBy = cur[0].lift * Mathf.Sin(Mathf.PI * Mathf.Clamp01(normTime[0] / cur[0].liftEnd));
				lifted.localPosition += new Vector3(0, liftedBy, 0);
			}
		}
	}

	/// <summary>A state of a controller: the int parameter value that leads to it, its clip's length in seconds, loop, events (normalized time, function, int),
	/// and the bone its curve lifts (by lift at the middle of the clip's first liftEnd).</summary>
	public class AnimatorState { public string name, param, bone; public int value; public float length = 1, lift, liftEnd; public bool loop; public List<(float at, string fn, int arg)> events = new List<(float, string, int)>(); }

	public struct AnimatorStateInfo
	{
		readonly string name;
		public float normalizedTime { get; }
		public float speed { get; }
		public float length => 1;
		public bool loop => false;
		internal AnimatorStateInfo(string n, float t, float s) { name = n; normalizedTime = t; speed = s; }
		public bool IsName(string n) => n == name || n == "Base Layer." + name;
	}

	/// <summary>Legacy animation: a clip plays for 1 s, or until stopped when it loops.</summary>
	public class Animation : Behaviour
	{
		double t0 = double.MinValue;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		public bool Play() { t0 = Time.timeAsDouble; return true; }
		public bool isPlaying => wrapMode == WrapMode.Loop ? t0 > double.MinValue : Time.timeAsDouble - t0 < 1;
	}

	/// <summary>Plays nothing; a clip lasts its (zero) length, a looping source plays until stopped; one-shots are recorded by name.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1, pitch = 1, spatialBlend, spread, minDistance = 1, maxDistance = 500;
		public AudioRolloffMode rolloffMode;
		public bool loop, playOnAwake = true;
		bool playing; double t0;
		public bool isPlaying => playing && (loop || Time.timeAsDouble - t0 < (clip ? clip.length : 0));
		public void Play() { playing = true; t0 = Time.timeAsDouble; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void UnPause() { playing = true; }
		/// <summary>Every clip played once over (PlayOneShot), by name, in order.</summary>
		public static readonly List<string> OneShots = new List<string>();
		public void PlayOneShot(AudioClip c, float volumeScale = 1) { OneShots.Add(c ? c.name : ""); }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class Renderer : Component
	{
		public bool enabled = true, receiveShadows = true;
		public ReflectionProbeUsage reflectionProbeUsage = ReflectionProbeUsage.BlendProbes;
		Material[] mats = new Material[0];
		bool own;
		public Material sharedMaterial { get => mats.Length > 0 ? mats[0] : null; set { if (mats.Length == 0) mats = new Material[1]; mats[0] = value; } }
		/// <summary>As in Unity: the first read makes this renderer's own copies of its materials.</summary>
		public Material[] materials
		{
			get { if (!own) { for (int i = 0; i < mats.Length; i++) if (mats[i] != null) mats[i] = new Material(mats[i]) { name = mats[i].name + " (Instance)" }; own = true; } return (Material[])mats.Clone(); }
			set { mats = (Material[])value.Clone(); own = true; }
		}
		public Material material
		{
			get { if (mats.Length == 0) sharedMaterial = new Material { name = "Default-Material" }; return materials[0]; }
			set { sharedMaterial = value; own = true; }
		}
		public virtual Bounds bounds => new Bounds(transform.position, transform.lossyScale);
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class TrailRenderer : Renderer
	{
		public float time = 5, startWidth = 1, endWidth = 1;
		public bool autodestruct;
		public MotionVectorGenerationMode motionVectorGenerationMode;
		public void Clear() { }
	}

	public class ParticleSystem : Component
	{
		bool playing;
		public bool isPlaying => playing;
		public void Play(bool withChildren = true) { playing = true; }
		public void Stop(bool withChildren = true) { playing = false; }
		public void Pause(bool withChildren = true) { playing = false; }
		public void Clear(bool withChildren = true) { }
	}

	public class Projector : Behaviour
	{
		public float nearClipPlane = 0.1f, farClipPlane = 100, fieldOfView = 60, aspectRatio = 1, orthographicSize = 10;
		public bool orthographic;
		public int ignoreLayers;
		public Material material;
	}
	public class GUILayer : Behaviour { }
	public class FlareLayer : Behaviour { }
}
