/*
 * Wraps a native NSData object that lives behind the "__Internal" bridge and is known on this side
 * only by a uuid string. Every constructor asks a native entry point to allocate the object. It
 * keeps the returned uuid through _Init, or leaves _uuid null when the bridge hands back null or
 * an empty string, so a failed read does not throw. Instance methods send Uuid plus the uuids of
 * any object arguments, with a null argument sent as an empty string. Structured results come back
 * as strings and are rebuilt through _Serializer or _ObjectCache.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using TELREVIK.Core;
using TELREVIK.Utils;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.Foundation
{
	public class NSData : NSObject
	{
		/// <summary>
		/// Every extern below takes and returns native objects as uuid strings; option masks travel
		/// as uint and ranges as serialized strings.
		/// </summary>
		[DllImport ("__Internal", EntryPoint="UP_NSData_fromByteArray")]
		protected static extern string				UP_NSData_fromByteArray( byte[] data, int length );
		
		/// <summary>
		/// Fills a buffer that the caller has already allocated, so the caller must size the array
		/// and pass its length; the native side writes into the managed array it is given.
		/// </summary>
		[DllImport ("__Internal", EntryPoint="UP_NSData_toByteArray")]
		protected static extern void				UP_NSData_toByteArray( string objUuid, byte[] data, int length );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_description")]
		protected static extern string				UP_NSData_description( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_alloc_initWithContentsOfFile_")]
		protected static extern string				UP_NSData_alloc_initWithContentsOfFile_( string className, string path );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_alloc_initWithContentsOfFile_options_error_")]
		protected static extern string				UP_NSData_alloc_initWithContentsOfFile_options_error_( string className, string path, uint readOptionsMask, string errorPtr );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_alloc_initWithContentsOfURL_")]
		protected static extern string				UP_NSData_alloc_initWithContentsOfURL_( string className, string url );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_alloc_initWithContentsOfURL_options_error_")]
		protected static extern string				UP_NSData_alloc_initWithContentsOfURL_options_error_( string className, string url, uint readOptionsMask, string errorPtr );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_alloc_initWithData_")]
		protected static extern string				UP_NSData_alloc_initWithData_( string className, string data );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_isEqualToData_")]
		protected static extern bool				UP_NSData_isEqualToData_( string objUuid, string other );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_length")]
		protected static extern uint				UP_NSData_length( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_rangeOfData_options_range_")]
		protected static extern string				UP_NSData_rangeOfData_options_range_( string objUuid, string dataToFind, uint mask, string searchRange );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_subdataWithRange_")]
		protected static extern string				UP_NSData_subdataWithRange_( string objUuid, string range );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_writeToFile_atomically_")]
		protected static extern bool				UP_NSData_writeToFile_atomically_( string objUuid, string path, bool useAuxiliaryFile );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_writeToFile_options_error_")]
		protected static extern bool				UP_NSData_writeToFile_options_error_( string objUuid, string path, uint writeOptionsMask, string errorPtr );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_writeToURL_atomically_")]
		protected static extern bool				UP_NSData_writeToURL_atomically_( string objUuid, string url, bool atomically );
		
		[DllImport ("__Internal", EntryPoint="UP_NSData_writeToURL_options_error_")]
		protected static extern bool				UP_NSData_writeToURL_options_error_( string objUuid, string url, uint writeOptionsMask, string errorPtr );
		
		/**
		 * Override to make sure the bridge is loaded
		 */
		static NSData() 
		{
			// Reading the static field makes the runtime run _CoreInit's type initialization
			// before NSData is used; the empty branch is enough because only the read matters.
			if (_CoreInit._initialized)
			{
			}
		}

		/**
		 * Standard constructor for creating objects deserialized from the bridge
		 */
		public NSData( _IosBaseClass._NewHelper helper ) : base( helper ) {}
		/// <summary>
		/// Adopts an existing native object by its uuid without allocating a new one; FromByteArray
		/// relies on this after the native side has built the object from bytes.
		/// </summary>
		public NSData( _IosBaseClass._NewHelper helper, string uuid ) : base( helper ) { _Init( "NSData", uuid ); }
		
		/**
		 * Init instance from the default constructor only
		 */
		public NSData() : base( _IosBaseClass._newHelper )
		{
			// A null or empty uuid from alloc/init leaves the wrapper with a null _uuid instead of
			// throwing.
			string uuid = _IosBaseClass.UP_NSObject_alloc_init( "NSData" );
			if (uuid != null && uuid.Length > 0)
			{
				_Init( "NSData", uuid );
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
			// True when the native runtime reports that NSData instances respond to "init", which
			// is used here as the test for the class being present.
			get { return InstancesRespondToSelector("init"); }
		}
		
		
		/**
		 * Constructor
		 */
		public NSData( string path ) : base( _IosBaseClass._newHelper )
		{
			// A file that cannot be read surfaces only as a null _uuid on the new wrapper, not as
			// an exception.
			string uuid = UP_NSData_alloc_initWithContentsOfFile_( "NSData", path );
			if (uuid != null && uuid.Length > 0)
			{
				_Init( "NSData", uuid );
			}
			else
			{
				_uuid = null;
			}
		}
		
		
		/**
		 * Constructor
		 */
		public NSData( string path, NSDataReadingOptions readOptionsMask, NSError errorPtr ) : base( _IosBaseClass._newHelper )
		{
			// A null errorPtr goes out as an empty uuid, so no error object is offered to the
			// native call.
			string uuid = UP_NSData_alloc_initWithContentsOfFile_options_error_( "NSData", path, (uint)readOptionsMask, (errorPtr != null ? errorPtr.Uuid : "") );
			if (uuid != null && uuid.Length > 0)
			{
				_Init( "NSData", uuid );
			}
			else
			{
				_uuid = null;
			}
		}
		
		
		/**
		 * Constructor
		 */
		public NSData( NSURL url ) : base( _IosBaseClass._newHelper )
		{
			// A null url is sent as an empty uuid rather than rejected on this side.
			string uuid = UP_NSData_alloc_initWithContentsOfURL_( "NSData", (url != null ? url.Uuid : "") );
			if (uuid != null && uuid.Length > 0)
			{
				_Init( "NSData", uuid );
			}
			else
			{
				_uuid = null;
			}
		}
		
		
		/**
		 * Constructor
		 */
		public NSData( NSURL url, NSDataReadingOptions readOptionsMask, NSError errorPtr ) : base( _IosBaseClass._newHelper )
		{
			string uuid = UP_NSData_alloc_initWithContentsOfURL_options_error_( "NSData", (url != null ? url.Uuid : ""), (uint)readOptionsMask, (errorPtr != null ? errorPtr.Uuid : "") );
			if (uuid != null && uuid.Length > 0)
			{
				_Init( "NSData", uuid );
			}
			else
			{
				_uuid = null;
			}
		}
		
		
		/**
		 * Constructor
		 */
		public NSData( NSData data ) : base( _IosBaseClass._newHelper )
		{
			// Copies through the native initWithData entry point; a null source is passed as an
			// empty uuid.
			string uuid = UP_NSData_alloc_initWithData_( "NSData", (data != null ? data.Uuid : "") );
			if (uuid != null && uuid.Length > 0)
			{
				_Init( "NSData", uuid );
			}
			else
			{
				_uuid = null;
			}
		}
		
		
		//
		// Class Methods
		//
		
		public static NSData FromByteArray(byte[] data)
		{
			// Null in gives null out, so callers can pass an optional array straight through.
			if (data == null) return null;
			// A zero-length array takes the plain alloc/init path, so the byte-copy entry point is
			// never called with length 0.
			if (data.Length == 0) return new NSData();
			
			string uuid = UP_NSData_fromByteArray(data, data.Length);
			if (uuid == null || uuid.Length == 0)
			{
				// Unlike the constructors, which leave _uuid null on failure, this path throws
				// when the native copy yields no uuid.
				throw new TELREVIKException("Error creating native object of type NSData");
			}
			
			return new NSData(_IosBaseClass._newHelper, uuid);
		}
		
		
		//
		// Common Methods
		//
		
		public byte[] ToByteArray()
		{
			// Length() is a native call and runs twice here. A 5-byte object gives a 5-element
			// array that the native copy then fills. A 0-byte object skips the copy and returns an
			// empty array.
			byte[] val = new byte[ Length() ];
			if (Length() > 0)
			{
				UP_NSData_toByteArray(Uuid, val, val.Length);
			}
			
			return val;
		}
		
		
		//
		// Static Methods
		//
		
		public static bool InstancesRespondToSelector( string selectorName )
		{
			return NSObject.UP_NSObject_instancesRespondToSelector( "NSData", selectorName );
		}
		
		
		//
		// Instance Methods
		//
		
		
		public virtual string Description(  )
		{
			return(UP_NSData_description( Uuid ));
		}
		
		
		public virtual bool IsEqualToData( NSData other )
		{
			// A null other is sent as an empty uuid, and the native result is returned as is.
			return(UP_NSData_isEqualToData_( Uuid, (other != null ? other.Uuid : "") ));
		}
		
		
		public virtual uint Length(  )
		{
			return(UP_NSData_length( Uuid ));
		}
		
		
		public virtual NSRange RangeOfData( NSData dataToFind, NSDataSearchOptions mask, NSRange searchRange )
		{
			// The search range goes out serialized. The result string is rebuilt by _Serializer
			// and cast to NSRange, so the cast depends on the deserializer producing that type.
			string retVal = UP_NSData_rangeOfData_options_range_( Uuid, (dataToFind != null ? dataToFind.Uuid : ""), (uint)mask, _Serializer._Serialize(searchRange) );
			return (NSRange)(_Serializer._Deserialize(retVal));
		}
		
		
		public virtual NSData Subdata( NSRange range )
		{
			string retVal = UP_NSData_subdataWithRange_( Uuid, _Serializer._Serialize(range) );
			// _ObjectCache._Create maps the returned uuid to a wrapper; the as cast gives null if
			// that wrapper is not an NSData.
			return _ObjectCache._Create( typeof(NSData), retVal ) as NSData;
		}
		
		
		/// <summary>
		/// useAuxiliaryFile is passed straight through as the native atomic-write flag, and the
		/// returned bool is the only failure signal.
		/// </summary>
		public virtual bool WriteToFile( string path, bool useAuxiliaryFile )
		{
			return(UP_NSData_writeToFile_atomically_( Uuid, path, useAuxiliaryFile ));
		}
		
		
		public virtual bool WriteToFile( string path, NSDataWritingOptions writeOptionsMask, NSError errorPtr )
		{
			// The options enum is cast to uint for the bridge, and a null errorPtr becomes an
			// empty uuid.
			return(UP_NSData_writeToFile_options_error_( Uuid, path, (uint)writeOptionsMask, (errorPtr != null ? errorPtr.Uuid : "") ));
		}
		
		
		public virtual bool WriteToURL( NSURL url, bool atomically )
		{
			// A null url goes out as an empty uuid, so the outcome rests on the native side and
			// its bool result.
			return(UP_NSData_writeToURL_atomically_( Uuid, (url != null ? url.Uuid : ""), atomically ));
		}
		
		
		public virtual bool WriteToURL( NSURL url, NSDataWritingOptions writeOptionsMask, NSError errorPtr )
		{
			// Combines the two conversions used above: the url and errorPtr as uuids, with empty
			// strings for null, and the options mask as uint.
			return(UP_NSData_writeToURL_options_error_( Uuid, (url != null ? url.Uuid : ""), (uint)writeOptionsMask, (errorPtr != null ? errorPtr.Uuid : "") ));
		}
	} // NSData
} // TELREVIK.iOS.Native.Foundation
