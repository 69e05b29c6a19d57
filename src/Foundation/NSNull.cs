/*
 * Wraps Foundation's NSNull using the same constructor pattern as the other wrappers. Null() asks
 * native code for the shared null object and wraps its uuid through _ObjectCache._Create.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native;

namespace TELREVIK.iOS.Native.Foundation
{
    public class NSNull : NSObject
    {
        #region Externs

        [DllImport("__Internal")]
        protected static extern string UP_NSNull_null();

        #endregion

        #region Constructors

		/// <summary>
		/// Reading _CoreInit._initialized triggers _CoreInit's type initialization before any
		/// NSNull member is used.
		/// </summary>
		static NSNull()
		{
		    if(_CoreInit._initialized) {}
		}

        public NSNull(_IosBaseClass._NewHelper helper) : base(helper)
        {
        }

        public NSNull(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
        {
            _Init("NSNull", uuid);
        }

        /// <summary>
        /// A null or empty uuid from the allocator leaves _uuid null, so the wrapper is unbound.
        /// </summary>
        public NSNull() : base(_IosBaseClass._newHelper)
        {
            string uuid = _IosBaseClass.UP_NSObject_alloc_init("NSNull");
            if(uuid != null && uuid.Length > 0)
                _Init("NSNull", uuid);
            else
                _uuid = null;
        }

        public static bool ClassExists
        {
            get { return InstancesRespondToSelector("init"); }
        }

        #endregion

        #region Static Methods

        public static bool InstancesRespondToSelector(string selectorName) { return NSObject.UP_NSObject_instancesRespondToSelector("NSNull", selectorName); }

        /// <summary>
        /// Foundation's NSNull is a singleton, so every call asks for the same native object, and
        /// the as cast yields null if _ObjectCache._Create returns something else.
        /// </summary>
        public static NSNull Null()
        {
            string retObjUuid = UP_NSNull_null();
            return _ObjectCache._Create(typeof(NSNull), retObjUuid) as NSNull;
        }

        #endregion
    }
}
