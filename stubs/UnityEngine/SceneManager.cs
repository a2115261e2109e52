// Stand-in for UnityEngine (the Unity engine): SceneManager loading the host's registered scenes by build index.
using System;
namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		public int buildIndex { get; internal set; }
		public string name => "Scene" + buildIndex;
	}

	public static class SceneManager
	{
		public static int sceneCount => 1;
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		/// <summary>As in Unity, the load happens at the end of the current frame.</summary>
		public static void LoadScene(int i, LoadSceneMode mode = LoadSceneMode.Single) { EngineHost.pendingScene = i; }
		public static AsyncOperation LoadSceneAsync(int i, LoadSceneMode mode = LoadSceneMode.Single)
		{
			EngineHost.pendingScene = i;
			return EngineHost.pendingOp = new AsyncOperation();
		}
		internal static void Loaded(int i) => sceneLoaded?.Invoke(new Scene { buildIndex = i }, LoadSceneMode.Single);
	}
}
