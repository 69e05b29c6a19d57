using UnityEngine;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.Foundation
{
	/// <summary>
	/// An abstract class that defines an API for objects that create, interpret, and correctly validate localized representations (such as for strings displayed in the UI) of cell values.
	/// </summary>
	public class NSFormatter : NSObject
	{
		// static constructor registers classes with corefoundation
		static NSFormatter () 
		{ 
			// Reading the flag forces _CoreInit to initialize before NSFormatter is used; the
			// empty block is intended.
			if(_CoreInit._initialized)
			{
			}
		}

		// create obj-c object and let runtime create object
		public NSFormatter (_IosBaseClass._NewHelper helper) : base(helper) { }

		// create u3d object and point to existing obj-c object
		public NSFormatter (_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
			_Init("NSFormatter", uuid);
		}

		public NSFormatter () : base(_IosBaseClass._newHelper)
		{
			string uuid = _IosBaseClass.UP_NSObject_alloc_init("NSFormatter");
			// An empty or null identifier means native allocation failed; the instance keeps a
			// null _uuid.
			if (uuid != null && uuid.Length > 0) _Init("NSFormatter", uuid);
			else _uuid = null;
		}


		/// <summary>
		/// Flag indicating whether the NSFormatter class is available
		/// </summary>
		public static bool ClassExists
		{
			// True when NSFormatter instances respond to "init", i.e. the class exists at runtime.
			get {return InstancesRespondToSelector("init");}
		}

		//---------------------------------------------------------------------
		// static methods
		//---------------------------------------------------------------------



		public static bool InstancesRespondToSelector (string selectorName) 
		{ 
			return UP_NSObject_instancesRespondToSelector("NSFormatter", selectorName); 
		}

	} // NSFormatter

}
