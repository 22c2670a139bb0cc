// Stand-in for Unity's scene loading (UnityEngine.SceneManagement): a scene is the list of its objects, and
// loading one clears the list and asks the host, through sceneLoaded, to build the new one.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public static class SceneManager
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static Scene active;
		static AsyncOperation pending;

		public static event Action<Scene, LoadSceneMode> sceneLoaded;

		public static Scene GetActiveScene ()
		{
			return active;
		}

		public static void LoadScene (string sceneName)
		{
			objects.ForEach (o => o.destroyed = true);
			objects.Clear ();
			active = new Scene { name = sceneName };
			sceneLoaded?.Invoke (active, LoadSceneMode.Single);
		}

		public static AsyncOperation LoadSceneAsync (string sceneName)
		{
			pending = new AsyncOperation { sceneName = sceneName };
			return pending;
		}

		/// <summary>
		/// Once a frame: the pending load rises toward 0.9 and waits there until activation is allowed.
		/// </summary>
		internal static void Advance ()
		{
			AsyncOperation load = pending;
			if (load == null) {
				return;
			}
			if (load.allowSceneActivation) {
				pending = null;
				load.progress = 1;
				load.isDone = true;
				LoadScene (load.sceneName);
			} else {
				load.progress = Math.Min (0.9f, load.progress + 0.1f);
			}
		}
	}
}
