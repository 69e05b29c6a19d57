using System.Runtime.InteropServices;
using TELREVIK.Core;

namespace TELREVIK.iOS.Native.Internals {
	public class _IosBaseClass {
		
		//--------     C LIB     --------
 		[DllImport("__Internal")]
 		protected static extern string UP_NSObject_alloc_init(string className);

		[DllImport("__Internal")]
		private static extern string UP_newObject(string className);

		//--------     C# WRAPPER BASE     -------- 

 		internal string _className;
 		protected string _uuid;
	    /// <summary>
	    /// Shared token; the base constructor accepts only this instance, which keeps stray direct
	    /// construction out.
	    /// </summary>
	    public static _NewHelper _newHelper = new _NewHelper();

		public class _NewHelper {}

		public _IosBaseClass(_NewHelper helper) {
			if (helper != _newHelper) {
				throw new TELREVIKException("DO NOT use this constructor.");
			}
			// Off-device creation throws before any native call.
			if (!CoreXT.IsDevice) {
				throw new TELREVIKException("Creating native objects is only supported on device.");
			}
		}
		
		/// <summary>
		/// Gets the UUID that uniquely identifies a native object.
		/// </summary>
		/// <value>The UUID.</value>
		public string Uuid {
			get { return _uuid; }
		}
		
		/// <summary>
		/// Initialize CSILib base object
		/// DON'T call this method. It's for the use of CSILib classes only.
		/// </summary>
		/// <param name='uuid'>UUID.</param>
		protected void _Init(string className, string uuid) 
		{
			_className = className;
			// A given UUID is adopted as is. A null one makes a new native object through
			// UP_newObject, which throws on failure.
			if (uuid != null) {
				_uuid = uuid;
				_ObjectCache._Add(_uuid, this);
			} else if (_className != null) {
				_uuid = UP_newObject(_className);
				if (_uuid == null || _uuid.Length == 0) {
					throw new TELREVIKException("Error creating native object of type " + _className);
				}
				_ObjectCache._Add(_uuid, this);
			} else {
				throw new TELREVIKException("Error creating instance of _IosBaseClass");
			}
		}
		
		/// <summary>
		/// Callback when this instance is garbage collected.
		/// </summary>
		~_IosBaseClass() {
			// Queues the UUID for disposal in _ObjectCache._Gc instead of releasing it inside the
			// finalizer.
			_ObjectCache._Remove(_uuid);
		}
		
		/// <summary>
		/// Converts to string.
		/// </summary>
		/// <returns>The string representation of this instance.</returns>
		public override string ToString() {
			return string.Format("[{0}: Uuid={1}]", _className, Uuid);
		}
	}
}
