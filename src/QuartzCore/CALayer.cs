/*
 * Wraps a native CALayer identified by a Uuid string, forwarding each call to an exported native
 * function along with that identifier.
 */
using TELREVIK.iOS.Native.Foundation;
using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native.CoreGraphics;

namespace TELREVIK.iOS.Native.QuartzCore
{
	public class CALayer : NSObject
	{
		#region Native methods
		[DllImport ("__Internal")]
		protected static extern void UP_CALayer_renderInContext_(string objUuid, string ctx);
		#endregion
		
		#region Instance constructors/destructors
		static CALayer()
		{
			// touching _CoreInit makes its static initialization run first
			if (_CoreInit._initialized)
			{
			}
		}

		/// <summary>
		/// Runs only the base setup; no native object is allocated or bound here.
		/// </summary>
		public CALayer(_IosBaseClass._NewHelper helper) : base(helper)
		{
		}
		
		/// <summary>
		/// Adopts an existing native layer whose identifier is already known instead of allocating
		/// one.
		/// </summary>
		public CALayer(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
		{
			_Init("CALayer", uuid);
		}
		
		/// <summary>
		/// An empty or null identifier from the native allocation is treated as failure: _uuid is
		/// left null and _Init is not called.
		/// </summary>
		public CALayer() : base(_newHelper)
		{
			string uuid = UP_NSObject_alloc_init("CALayer");
			if (uuid != null && uuid.Length > 0)
				_Init("CALayer", uuid);
			else
				_uuid = null;
		}
		#endregion

		#region Instance properties
		public static bool ClassExists
		{
			get
			{
				// The class counts as present when its instances respond to init.
				return InstancesRespondToSelector("init");
			}
		}
		#endregion

		#region Class methods
		public static bool InstancesRespondToSelector(string selectorName)
		{
			return UP_NSObject_instancesRespondToSelector("CALayer", selectorName);
		}
		#endregion

		#region Instance methods
		public virtual void RenderInContext(CGContext ctx)
		{
			// A null context is passed as an empty identifier rather than null.
			UP_CALayer_renderInContext_(Uuid, ctx != null ? ctx.Uuid : "");
		}
		#endregion
	}
}
