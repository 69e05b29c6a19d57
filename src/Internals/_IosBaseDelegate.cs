/*
 * Base class for delegate wrappers. The (helper, className) constructor allocates the native
 * object, throws if none comes back, registers the wrapper, then calls _InitImplementedMethods.
 */
using System.Runtime.InteropServices;

using TELREVIK.Utils;
using TELREVIK.Core;

namespace TELREVIK.iOS.Native.Internals {
	public class _IosBaseDelegate : _IosBaseClass {
 		
 		protected _IosBaseDelegate() : base(_IosBaseClass._newHelper) {}

 		[DllImport("__Internal")]
 		protected static extern void UP_ProtocolBase_add_optionals(string objUuid, string optionalsJson);

 		protected _IosBaseDelegate(_NewHelper helper, string className): base(helper) {
 			string uuid = UP_NSObject_alloc_init(className);
 			if (uuid == null || uuid.Length == 0) {
 				throw new TELREVIKException("Error creating native object of type " + className);
 			}
			_Init(className, uuid);
			// This virtual call runs a subclass override before that subclass's own constructor
			// body has run.
			_InitImplementedMethods();
 		}

 		protected virtual void _InitImplementedMethods() {}
	}
}
