/*
 * Runs CoreXT._Init once, on first access, and then sets _initialized.
 */
using TELREVIK.Core;

namespace TELREVIK.iOS.Native.Internals {
	
	internal class _CoreInit {

		internal static bool _initialized;

 		static _CoreInit() {
			_initialized = false;
			CoreXT._Init();

			_initialized = true;
		}
	}
}
