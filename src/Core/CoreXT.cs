using System;
using System.Collections.Generic;
using UnityEngine;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.Core {

	/// <summary>
	/// Core setup, and the queue of work that runs on Unity's main thread, once a frame.
	/// </summary>
	public class CoreXT {

		private static List<Action> _queued = new List<Action>();

		/// <summary>
		/// Reading _CoreInit._initialized makes sure the core setup, and with it the frame pump, is
		/// in place before work is queued.
		/// </summary>
		static CoreXT() { if (_CoreInit._initialized) { } }

		public static bool IsDevice {
			get { return Application.platform == RuntimePlatform.IPhonePlayer; }
		}

		/// <summary>
		/// Called once, by _CoreInit. Off a device nothing native is touched.
		/// </summary>
		internal static void _Init() {
			if (IsDevice) {
				_ObjectCache._Init();
				_CallbackCache._Init();
				GameObject pump = new GameObject("TELREVIK.CoreXT");
				pump.hideFlags = HideFlags.HideAndDontSave;
				pump.AddComponent<_CoreXTBehaviour>();
			}
		}

		/// <summary>
		/// Queues the action for the next frame and returns at once; safe from any thread.
		/// </summary>
		public static void RunOnMainThread(Action action) {
			lock (_queued) {
				_queued.Add(action);
			}
		}

		/// <summary>
		/// Runs the actions queued so far, in order; those queued meanwhile wait for the next frame.
		/// An action that throws is logged, and the rest still run.
		/// </summary>
		internal static void _RunQueued() {
			Action[] actions;
			lock (_queued) {
				actions = _queued.ToArray();
				_queued.Clear();
			}
			foreach (Action action in actions) {
				try {
					action();
				} catch (Exception e) {
					Debug.Log(e);
				}
			}
		}
	}
}
