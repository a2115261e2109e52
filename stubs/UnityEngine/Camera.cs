// Stand-in for UnityEngine (the Unity engine): Camera with a real perspective/orthographic screen <-> world projection on the 640 x 960 screen.
using System.Linq;
namespace UnityEngine
{
	/// <summary>
	/// Maps points between world, viewport and screen: world points enter the camera's frame and
	/// are divided by the half-height (orthographicSize, or depth times tan of half the field of
	/// view); screen points scale viewport ones by the clipped pixel rect; rays start at the near
	/// plane.
	/// </summary>
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000, depth, orthographicSize = 5;
		public bool orthographic, useOcclusionCulling = true;
		public int cullingMask = -1;
		public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
		public Rect rect = new Rect(0, 0, 1, 1);
		float? fixedAspect;
		public float aspect { get => fixedAspect ?? (float)pixelWidth / pixelHeight; set => fixedAspect = value; }
		// as in Unity, the viewport rect is clipped to the screen
		public int pixelWidth => (int)(Screen.width * (Mathf.Clamp01(rect.xMax) - Mathf.Clamp01(rect.x)));
		public int pixelHeight => (int)(Screen.height * (Mathf.Clamp01(rect.yMax) - Mathf.Clamp01(rect.y)));
		public Rect pixelRect => new Rect(Mathf.Clamp01(rect.x) * Screen.width, Mathf.Clamp01(rect.y) * Screen.height, pixelWidth, pixelHeight);
		/// <summary>The first enabled camera on an active object tagged MainCamera.</summary>
		public static Camera main => EngineHost.comps.OfType<Camera>().FirstOrDefault(c => c.live && c.CompareTag("MainCamera"));

		/// <summary>Draws nothing: there is no screen to render to.</summary>
		public void Render() { }
		float Tan => Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			var c = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			float h = orthographic ? orthographicSize : c.z * Tan;
			if (h == 0) h = 1e-6f;
			return new Vector3(c.x / (h * aspect) * 0.5f + 0.5f, c.y / h * 0.5f + 0.5f, c.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			float h = orthographic ? orthographicSize : v.z * Tan;
			return transform.position + transform.rotation * new Vector3((v.x * 2 - 1) * h * aspect, (v.y * 2 - 1) * h, v.z);
		}
		public Vector3 ViewportToScreenPoint(Vector3 v) => new Vector3(pixelRect.x + v.x * pixelWidth, pixelRect.y + v.y * pixelHeight, v.z);
		public Vector3 ScreenToViewportPoint(Vector3 s) => new Vector3((s.x - pixelRect.x) / pixelWidth, (s.y - pixelRect.y) / pixelHeight, s.z);
		public Vector3 WorldToScreenPoint(Vector3 p) => ViewportToScreenPoint(WorldToViewportPoint(p));
		public Ray ViewportPointToRay(Vector3 v)
		{
			var o = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
			return new Ray(o, orthographic ? transform.forward : o - transform.position);
		}
		public Ray ScreenPointToRay(Vector3 s) => ViewportPointToRay(ScreenToViewportPoint(s));
	}
}
