/*
 * Wraps a native enumerator known by its uuid string and returns its elements as managed objects
 * that _Serializer rebuilds from the strings the bridge sends back.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using TELREVIK.Core;
using TELREVIK.Utils;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.Foundation
{
	public class NSEnumerator : NSObject
	{
		[DllImport ("__Internal", EntryPoint="UP_NSEnumerator_allObjects")]
		protected static extern string				UP_NSEnumerator_allObjects( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSEnumerator_nextObject")]
		protected static extern string				UP_NSEnumerator_nextObject( string objUuid );
		
		/**
		 * Override to make sure the bridge is loaded
		 */
		static NSEnumerator() 
		{
			if (_CoreInit._initialized)
			{
			}
		}

		/**
		 * Standard constructor for creating objects deserialized from the bridge
		 */
		public NSEnumerator( _IosBaseClass._NewHelper helper ) : base( helper ) {}
		public NSEnumerator( _IosBaseClass._NewHelper helper, string uuid ) : base( helper ) { _Init( "NSEnumerator", uuid ); }
		
		/**
		 * Init instance from the default constructor only
		 */
		public NSEnumerator() : base( _IosBaseClass._newHelper )
		{
			string uuid = _IosBaseClass.UP_NSObject_alloc_init( "NSEnumerator" );
			if (uuid != null && uuid.Length > 0)
			{
				_Init( "NSEnumerator", uuid );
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
			return NSObject.UP_NSObject_instancesRespondToSelector( "NSEnumerator", selectorName );
		}
		
		
		//
		// Instance Methods
		//
		
		
		public virtual object[] AllObjects(  )
		{
			// The as cast yields null, instead of throwing, when the deserialized value is not an
			// object array.
			return _Serializer._Deserialize( UP_NSEnumerator_allObjects( Uuid ) ) as object[];
		}
		
		
		public virtual object NextObject(  )
		{
			// Each call makes one bridge request keyed by Uuid and returns whatever _Serializer
			// builds from the reply, uncast.
			return _Serializer._Deserialize( UP_NSEnumerator_nextObject( Uuid ) );
		}
	} // NSEnumerator
} // TELREVIK.iOS.Native.Foundation
