// Stand-in for Unity's player loop (host; not a Unity API): Engine.Step plays one frame of the open scene.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<(MonoBehaviour target, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();

		/// <summary>
		/// Start for behaviours not yet started, then FixedUpdate and Update, then the due Invoke calls
		/// and a pending scene activation. Objects destroyed or hidden during the frame are skipped.
		/// </summary>
		public static void Step ()
		{
			GameObject[] scene = SceneManager.objects.ToArray ();
			foreach (MonoBehaviour b in Live (scene).Where (b => !b.started).ToArray ()) {
				if (b.enabled && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call (b, "Start", null);
				}
			}
			foreach (string message in new[] { "FixedUpdate", "Update" }) {
				foreach (MonoBehaviour b in Live (scene).Where (b => b.started).ToArray ()) {
					if (b.enabled && b.gameObject.activeInHierarchy) {
						Call (b, message, null);
					}
				}
			}
			foreach (var due in invokes.Where (i => i.time <= Time.time + 0.001f).ToArray ()) {
				invokes.Remove (due);
				if (due.target.gameObject) {
					Call (due.target, due.method, null);
				}
			}
			SceneManager.Advance ();
			Time.time += Time.deltaTime;
		}

		static IEnumerable<MonoBehaviour> Live (GameObject[] scene)
		{
			return scene.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ());
		}

		/// <summary>
		/// Calls the named method, public or not, on the component if it has one, with value if it takes one.
		/// </summary>
		internal static void Call (Component c, string methodName, object value)
		{
			MethodInfo m = c.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) {
				return;
			}
			try {
				m.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}
	}
}
