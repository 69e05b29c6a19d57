using UnityEngine;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.Core {

	/// <summary>
	/// The hidden per-frame pump: runs the work queued by CoreXT.RunOnMainThread, then releases the
	/// native objects of collected wrappers.
	/// </summary>
	internal class _CoreXTBehaviour : MonoBehaviour {

		void Update() {
			CoreXT._RunQueued();
			_ObjectCache._Gc();
		}
	}
}
