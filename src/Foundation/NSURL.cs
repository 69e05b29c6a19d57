/*
 * Wraps a native URL object that lives on the native side and is reached from C# only through a
 * uuid string. Each constructor asks an "__Internal" native function to allocate and initialize an
 * object, then keeps the uuid it returns. Each instance method passes this object's Uuid and its
 * arguments to a matching native function and converts the reply. Wrapper arguments travel as
 * their Uuid, with null sent as an empty string, while arrays, dictionaries and loose objects
 * travel through _Serializer. Returned object uuids are turned back into wrappers by
 * _ObjectCache._Create, and string, bool and double replies are returned as they come.
 */
namespace TELREVIK.iOS.Native.Foundation
{
	using System.IO;
	using System.Runtime.InteropServices;

	using TELREVIK.iOS;
	using TELREVIK.iOS.Native;
	using TELREVIK.iOS.Native.Internals;

	public class NSURL : NSObject
	{
		static NSURL()
		{
			if( _CoreInit._initialized )
			{
			}
		}

		/// <summary>
		/// Hands the helper straight to the base and binds no native object, so nothing is
		/// allocated or looked up here.
		/// </summary>
		public NSURL( _IosBaseClass._NewHelper helper ) : base( helper ) {}
		/// <summary>
		/// Binds this wrapper to a native object that already exists, given by its uuid, instead of
		/// allocating a new one. Unlike the allocating constructors, it does not check whether the
		/// uuid is null or empty before calling _Init.
		/// </summary>
		public NSURL( _IosBaseClass._NewHelper helper, string uuid ) : base( helper )
		{
			_Init( "NSURL", uuid );
		}

		/// <summary>
		/// Asks InstancesRespondToSelector whether NSURL instances respond to "init". The question
		/// goes to the native side on every read, and the answer is not cached.
		/// </summary>
		public static bool ClassExists
		{
			get { return InstancesRespondToSelector( "init" ); }
		}
		
		// Init methods

		public NSURL() : base( _IosBaseClass._newHelper )
		{
			// Plain alloc/init goes through the shared base-class import, which takes the class
			// name, rather than through an NSURL-specific function.
			string newUuid = _IosBaseClass.UP_NSObject_alloc_init("NSURL");
			// A null or empty uuid means no native object came back. In that case the wrapper
			// keeps a null _uuid and _Init is never called; every constructor below follows this
			// same check.
			if( newUuid != null && 0 < newUuid.Length )
			{
				_Init( "NSURL", newUuid );
			}
			else _uuid = null;
		}
		
		[DllImport("__Internal")]
		protected static extern string UP_NSURL_alloc_initFileURLWithPath_isDirectory_( string className, string path, bool isDir );
		/// <summary>
		/// Foundation's initFileURLWithPath:isDirectory: builds a file URL from a local path, and
		/// isDir tells it whether the path names a directory.
		/// </summary>
		public NSURL( string path, bool isDir ) : base( _IosBaseClass._newHelper )
		{
			string newUuid = UP_NSURL_alloc_initFileURLWithPath_isDirectory_( "NSURL", path, isDir );
			if( newUuid != null && 0 < newUuid.Length )
			{
				_Init( "NSURL", newUuid );
			}
			else _uuid = null;
		}
		
		[DllImport("__Internal")]
		protected static extern string UP_NSURL_alloc_initWithScheme_host_path_( string className, string scheme, string host, string path );
		/// <summary>
		/// Scheme, host and path are forwarded as separate strings, unchanged, for the native side
		/// to assemble into one URL.
		/// </summary>
		public NSURL( string scheme, string host, string path ) : base( _IosBaseClass._newHelper )
		{
			string newUuid = UP_NSURL_alloc_initWithScheme_host_path_( "NSURL", scheme, host, path );
			if( newUuid != null && 0 < newUuid.Length )
			{
				_Init( "NSURL", newUuid );
			}
			else _uuid = null;
		}
		
		[DllImport("__Internal")]
		protected static extern string UP_NSURL_alloc_initWithString_( string className, string URLString );
		/// <summary>
		/// Hands the whole URL string to the native initializer to parse. Nothing is validated on
		/// the C# side before the call.
		/// </summary>
		public NSURL( string URLString ) : base( _IosBaseClass._newHelper )
		{
			string newUuid = UP_NSURL_alloc_initWithString_( "NSURL", URLString );
			if( newUuid != null && 0 < newUuid.Length )
			{
				_Init( "NSURL", newUuid );
			}
			else _uuid = null;
		}
		
		[DllImport("__Internal")]
		protected static extern string UP_NSURL_alloc_initWithString_relativeToURL_( string className, string URLString, string baseURL );
		public NSURL( string URLString, NSURL baseURL ) : base( _IosBaseClass._newHelper )
		{
			// A null baseURL is sent as an empty uuid string rather than a reference. For example,
			// new NSURL("b/c", null) sends ("NSURL", "b/c", "").
			string newUuid = UP_NSURL_alloc_initWithString_relativeToURL_( "NSURL", URLString, ( baseURL != null ? baseURL.Uuid : "" ) );
			if( newUuid != null && 0 < newUuid.Length )
			{
				_Init( "NSURL", newUuid );
			}
			else _uuid = null;
		}
		
		// NSObject
		public static bool InstancesRespondToSelector( string selectorName )
		{
			// The class name "NSURL" is fixed here, so the answer always describes the NSURL
			// class, whichever caller uses it.
			return UP_NSObject_instancesRespondToSelector( "NSURL", selectorName );
		}
		
		// Class methods
		
		[DllImport("__Internal")]
		protected static extern string UP_NSURL_bookmarkDataWithContentsOfURL_error_( string bookmarkFileURL, string error );
		/// <summary>
		/// Reads bookmark data from the file at bookmarkFileURL and wraps the returned uuid as
		/// NSData. Both the file URL and the error wrapper are sent by uuid, or as "" when null.
		/// </summary>
		public static NSData BookmarkData( NSURL bookmarkFileURL, NSError error )
		{
			string newUuid = UP_NSURL_bookmarkDataWithContentsOfURL_error_( ( bookmarkFileURL != null ? bookmarkFileURL.Uuid : "" ), ( error != null ? error.Uuid : "" ) );
			return _ObjectCache._Create(typeof(NSData), newUuid) as NSData;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_fileURLWithPathComponents_( string components );
		/// <summary>
		/// The whole components array is serialized into one string by _Serializer. The native side
		/// then builds a file URL from it and returns that URL's uuid.
		/// </summary>
		public static NSURL FileURL( object[] components )
		{
			string newUuid = UP_NSURL_fileURLWithPathComponents_( _Serializer._Serialize(components) );
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_resourceValuesForKeys_fromBookmarkData_( string keys, string bookmarkData );
		/// <summary>
		/// The keys are serialized, the bookmark is sent by uuid, and the serialized reply is
		/// deserialized. If the result is not a Dictionary&lt;object,object&gt;, the `as` cast
		/// yields null.
		/// </summary>
		public static System.Collections.Generic.Dictionary<object,object> ResourceValues( object[] keys, NSData bookmarkData )
		{
			return _Serializer._Deserialize( UP_NSURL_resourceValuesForKeys_fromBookmarkData_( _Serializer._Serialize(keys), ( bookmarkData != null ? bookmarkData.Uuid : "" ) ) ) as System.Collections.Generic.Dictionary<object,object>;
		}

		[DllImport("__Internal")]
		protected static extern bool UP_NSURL_writeBookmarkData_toURL_options_error_( string bookmarkData, string bookmarkFileURL, uint options, string error );
		/// <summary>
		/// The options enum is converted to uint for the native call, and the bool reply is
		/// returned unchanged.
		/// </summary>
		public static bool WriteBookmarkData( NSData bookmarkData, NSURL bookmarkFileURL, NSURLBookmarkCreationOptions options, NSError error )
		{
			return UP_NSURL_writeBookmarkData_toURL_options_error_( ( bookmarkData != null ? bookmarkData.Uuid : "" ), ( bookmarkFileURL != null ? bookmarkFileURL.Uuid : "" ), (uint)options, ( error != null ? error.Uuid : "" ) );
		}

		// Instance methods
		
		[DllImport("__Internal")]
		protected static extern string UP_NSURL_absoluteString( string objUuid );
		/// <summary>
		/// Like the other string accessors below, this sends only this object's Uuid and returns
		/// the native string as is, with nothing cached on the C# side.
		/// </summary>
		public virtual string AbsoluteString()
		{
			return UP_NSURL_absoluteString(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_absoluteURL( string objUuid );
		/// <summary>
		/// Object-returning methods like this one wrap the new uuid through _ObjectCache._Create.
		/// The `as` cast yields null whenever the created object is not an NSURL.
		/// </summary>
		public virtual NSURL AbsoluteURL()
		{
			string newUuid = UP_NSURL_absoluteURL(Uuid);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_baseURL( string objUuid );
		public virtual NSURL BaseURL()
		{
			string newUuid = UP_NSURL_baseURL(Uuid);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_bookmarkDataWithOptions_includingResourceValuesForKeys_relativeToURL_error_( string objUuid, uint options, string keys, string relativeURL, string error );
		/// <summary>
		/// The options are cast to uint and the keys are serialized. The relative URL and the error
		/// go by uuid, or as "" when null, and the reply is wrapped as NSData.
		/// </summary>
		public virtual NSData BookmarkData( NSURLBookmarkCreationOptions options, object[] keys, NSURL relativeURL, NSError error )
		{
			string newUuid = UP_NSURL_bookmarkDataWithOptions_includingResourceValuesForKeys_relativeToURL_error_( Uuid, (uint)options, _Serializer._Serialize(keys), relativeURL != null ? relativeURL.Uuid : "", error != null ? error.Uuid : "" );
			return _ObjectCache._Create(typeof(NSData), newUuid) as NSData;
		}

		[DllImport("__Internal")]
		protected static extern bool UP_NSURL_checkResourceIsReachableAndReturnError_( string objUuid, string error );
		/// <summary>
		/// The error wrapper is passed by uuid, or as "" when null, and the native bool is returned
		/// unchanged.
		/// </summary>
		public virtual bool CheckResourceIsReachableAndReturnError( NSError error )
		{
			return UP_NSURL_checkResourceIsReachableAndReturnError_( Uuid, error != null ? error.Uuid : "" );
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_filePathURL( string objUuid );
		public virtual NSURL FilePathURL()
		{
			string newUuid = UP_NSURL_filePathURL(Uuid);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_fileReferenceURL( string objUuid );
		public virtual NSURL FileReferenceURL()
		{
			string newUuid = UP_NSURL_fileReferenceURL(Uuid);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_fragment( string objUuid );
		public virtual string Fragment()
		{
			return UP_NSURL_fragment(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_host( string objUuid );
		public virtual string Host()
		{
			return UP_NSURL_host(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern bool UP_NSURL_isEqual_( string objUuid, string anObject );
		/// <summary>
		/// Unlike the other wrapper arguments, anObject is serialized by _Serializer instead of
		/// being sent by Uuid. This lets any value the serializer accepts be compared with this
		/// URL.
		/// </summary>
		public virtual bool IsEqual( object anObject )
		{
			return UP_NSURL_isEqual_( Uuid, _Serializer._Serialize(anObject) );
		}

		[DllImport("__Internal")]
		protected static extern bool UP_NSURL_isFileReferenceURL( string objUuid );
		public virtual bool IsFileReferenceURL()
		{
			return UP_NSURL_isFileReferenceURL(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern bool UP_NSURL_isFileURL( string objUuid );
		public virtual bool IsFileURL()
		{
			return UP_NSURL_isFileURL(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_lastPathComponent( string objUuid );
		public virtual string LastPathComponent()
		{
			return UP_NSURL_lastPathComponent(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_parameterString( string objUuid );
		public virtual string ParameterString()
		{
			return UP_NSURL_parameterString(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_password( string objUuid );
		public virtual string Password()
		{
			return UP_NSURL_password(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_path( string objUuid );
		public virtual string Path()
		{
			return UP_NSURL_path(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_pathComponents( string objUuid );
		/// <summary>
		/// The native reply is a serialized list and is deserialized here. If it does not come back
		/// as an object[], the `as` cast yields null.
		/// </summary>
		public virtual object[] PathComponents()
		{
			return _Serializer._Deserialize(UP_NSURL_pathComponents(Uuid)) as object[];
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_pathExtension( string objUuid );
		public virtual string PathExtension()
		{
			return UP_NSURL_pathExtension(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern double UP_NSURL_port( string objUuid );
		/// <summary>
		/// The port is returned as a double, matching the native declaration, not as an integer.
		/// </summary>
		public virtual double Port()
		{
			return UP_NSURL_port(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_query( string objUuid );
		public virtual string Query()
		{
			return UP_NSURL_query(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_relativePath( string objUuid );
		public virtual string RelativePath()
		{
			return UP_NSURL_relativePath(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_relativeString( string objUuid );
		public virtual string RelativeString()
		{
			return UP_NSURL_relativeString(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_resourceSpecifier( string objUuid );
		public virtual string ResourceSpecifier()
		{
			return UP_NSURL_resourceSpecifier(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_resourceValuesForKeys_error_( string objUuid, string keys, string error );
		/// <summary>
		/// Works the same way as the static ResourceValues, but reads values for this URL,
		/// identified by Uuid, instead of from bookmark data.
		/// </summary>
		public virtual System.Collections.Generic.Dictionary<object,object> ResourceValues( object[] keys, NSError error )
		{
			return _Serializer._Deserialize( UP_NSURL_resourceValuesForKeys_error_( Uuid, _Serializer._Serialize(keys), ( error != null ? error.Uuid : "" ) ) ) as System.Collections.Generic.Dictionary<object,object>;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_scheme( string objUuid );
		public virtual string Scheme()
		{
			return UP_NSURL_scheme(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern bool UP_NSURL_setResourceValue_forKey_error_( string objUuid, string value, string key, string error );
		/// <summary>
		/// The value is serialized, while the key is sent as a plain string and the error by uuid.
		/// </summary>
		public virtual bool SetResourceValue( object value, string key, NSError error )
		{
			return UP_NSURL_setResourceValue_forKey_error_( Uuid, _Serializer._Serialize(value), key, ( error != null ? error.Uuid : "" ) );
		}

		[DllImport("__Internal")]
		protected static extern bool UP_NSURL_setResourceValues_error_( string objUuid, string keyedValues, string error );
		/// <summary>
		/// The whole dictionary is serialized into one string and sent in a single native call.
		/// </summary>
		public virtual bool SetResourceValues( System.Collections.Generic.Dictionary<object,object> keyedValues, NSError error )
		{
			return UP_NSURL_setResourceValues_error_( Uuid, _Serializer._Serialize(keyedValues), ( error != null ? error.Uuid : "" ) );
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_standardizedURL( string objUuid );
		public virtual NSURL StandardizedURL()
		{
			string newUuid = UP_NSURL_standardizedURL(Uuid);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_URLByAppendingPathComponent_( string objUuid, string pathComponent );
		/// <summary>
		/// In Foundation this returns a new URL, so the result is a separate wrapper and this
		/// object is left unchanged. The variants below behave the same way.
		/// </summary>
		public virtual NSURL URLByAppendingPathComponent( string pathComponent )
		{
			string newUuid = UP_NSURL_URLByAppendingPathComponent_(Uuid, pathComponent);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_URLByAppendingPathComponent_isDirectory_( string objUuid, string pathComponent, bool isDirectory );
		/// <summary>
		/// isDirectory is forwarded as given, so the native side can mark the appended component as
		/// a directory.
		/// </summary>
		public virtual NSURL URLByAppendingPathComponent( string pathComponent, bool isDirectory )
		{
			string newUuid = UP_NSURL_URLByAppendingPathComponent_isDirectory_(Uuid, pathComponent, isDirectory);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_URLByAppendingPathExtension_( string objUuid, string pathExtension );
		public virtual NSURL URLByAppendingPathExtension( string pathExtension )
		{
			string newUuid = UP_NSURL_URLByAppendingPathExtension_(Uuid, pathExtension);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_URLByDeletingLastPathComponent( string objUuid );
		public virtual NSURL URLByDeletingLastPathComponent()
		{
			string newUuid = UP_NSURL_URLByDeletingLastPathComponent(Uuid);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_URLByDeletingPathExtension( string objUuid );
		public virtual NSURL URLByDeletingPathExtension()
		{
			string newUuid = UP_NSURL_URLByDeletingPathExtension(Uuid);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_URLByResolvingSymlinksInPath( string objUuid );
		public virtual NSURL URLByResolvingSymlinksInPath()
		{
			string newUuid = UP_NSURL_URLByResolvingSymlinksInPath(Uuid);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_URLByStandardizingPath( string objUuid );
		public virtual NSURL URLByStandardizingPath()
		{
			string newUuid = UP_NSURL_URLByStandardizingPath(Uuid);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURL_user( string objUuid );
		public virtual string User()
		{
			return UP_NSURL_user(Uuid);
		}
	}
}
