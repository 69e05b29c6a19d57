/*
 * Holds one registered callback: its ID, helper, delegate or weak reference, and owner uuid.
 */
namespace TELREVIK.iOS.Native.Internals {
	
	public class _CallbackEntry {
 		
 		public string _uuid = "";
		public bool _oneTime = false;
		public _CallbackCache.HelperDelegate _helper = null;
		public object _callback = null;
		public string _ownerUuid = null;
		
	}
}
