/*
 * Reads the code, domain, help anchor and localized description of a native NSError known by its
 * uuid, with one bridge call per accessor and the result returned unchanged. NSData's read and
 * write overloads take instances of this class as errorPtr and send only their Uuid.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using TELREVIK.Core;
using TELREVIK.Utils;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.Foundation
{
	public class NSError : NSObject
	{
		[DllImport ("__Internal", EntryPoint="UP_NSError_code")]
		protected static extern int				UP_NSError_code( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSError_domain")]
		protected static extern string				UP_NSError_domain( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSError_helpAnchor")]
		protected static extern string				UP_NSError_helpAnchor( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSError_localizedDescription")]
		protected static extern string				UP_NSError_localizedDescription( string objUuid );
		
		/**
		 * Override to make sure the bridge is loaded
		 */
		static NSError() 
		{
			if (_CoreInit._initialized)
			{
			}
		}

		/**
		 * Standard constructor for creating objects deserialized from the bridge
		 */
		public NSError( _IosBaseClass._NewHelper helper ) : base( helper ) {}
		public NSError( _IosBaseClass._NewHelper helper, string uuid ) : base( helper ) { _Init( "NSError", uuid ); }
		
		/**
		 * Init instance from the default constructor only
		 */
		public NSError() : base( _IosBaseClass._newHelper )
		{
			// A failed alloc/init leaves _uuid null; the constructor does not throw.
			string uuid = _IosBaseClass.UP_NSObject_alloc_init( "NSError" );
			if (uuid != null && uuid.Length > 0)
			{
				_Init( "NSError", uuid );
			}
			else
			{
				_uuid = null;
			}
		}
		
		
		//
		// Class Methods
		//
		
		public static bool ClassExists
		{
			get { return InstancesRespondToSelector("init"); }
		}
		
		
		//
		// Static Methods
		//
		
		public static bool InstancesRespondToSelector( string selectorName )
		{
			return NSObject.UP_NSObject_instancesRespondToSelector( "NSError", selectorName );
		}
		
		
		//
		// Instance Methods
		//
		
		
		public virtual int Code(  )
		{
			// Code and the three string accessors read from the native object on every call;
			// nothing is cached, so each read repeats the bridge call.
			return(UP_NSError_code( Uuid ));
		}
		
		
		public virtual string Domain(  )
		{
			return(UP_NSError_domain( Uuid ));
		}
		
		
		public virtual string HelpAnchor(  )
		{
			return(UP_NSError_helpAnchor( Uuid ));
		}
		
		
		public virtual string LocalizedDescription(  )
		{
			return(UP_NSError_localizedDescription( Uuid ));
		}
	} // NSError
} // TELREVIK.iOS.Native.Foundation
