/*
 * Wraps a native URL request, reached through a uuid string, in the same way NSURL does.
 * Constructors allocate through "__Internal" functions and bind the uuid that comes back, and each
 * getter sends this object's Uuid and converts the reply. Every instance method here only reads
 * from the request. Enum values cross as uint, the URL and body come back as wrappers through
 * _ObjectCache._Create, and the header dictionary comes back through _Serializer.
 */
namespace TELREVIK.iOS.Native.Foundation
{
	using System.Runtime.InteropServices;

	using TELREVIK.iOS;
	using TELREVIK.iOS.Native;
	using TELREVIK.iOS.Native.Internals;

	public class NSURLRequest : NSObject
	{
		static NSURLRequest()
		{
			if( _CoreInit._initialized )
			{
			}
		}

		public NSURLRequest( _IosBaseClass._NewHelper helper ) : base( helper ) {}
		/// <summary>
		/// Binds this wrapper to a native request that already exists, given by its uuid, without
		/// allocating a new one or checking the uuid.
		/// </summary>
		public NSURLRequest( _IosBaseClass._NewHelper helper, string uuid ) : base( helper )
		{
			_Init( "NSURLRequest", uuid );
		}

		public static bool ClassExists
		{
			get { return InstancesRespondToSelector( "init" ); }
		}
		
		// Init methods

		public NSURLRequest() : base( _IosBaseClass._newHelper )
		{
			string newUuid = _IosBaseClass.UP_NSObject_alloc_init("NSURLRequest");
			// A null or empty uuid leaves _uuid null and skips _Init, and the constructors below
			// follow the same rule.
			if( newUuid != null && 0 < newUuid.Length )
			{
				_Init( "NSURLRequest", newUuid );
			}
			else _uuid = null;
		}
		
		[DllImport("__Internal")]
		protected static extern string UP_NSURLRequest_alloc_initWithURL_( string className, string URL );
		public NSURLRequest( NSURL URL ) : base( _IosBaseClass._newHelper )
		{
			// A null URL is sent as an empty uuid string instead of a reference.
			string newUuid = UP_NSURLRequest_alloc_initWithURL_( "NSURLRequest", ( URL != null ? URL.Uuid : "" ) );
			if( newUuid != null && 0 < newUuid.Length )
			{
				_Init( "NSURLRequest", newUuid );
			}
			else _uuid = null;
		}
		
		[DllImport("__Internal")]
		protected static extern string UP_NSURLRequest_alloc_initWithURL_cachePolicy_timeoutInterval_( string className, string URL, uint cachePolicy, double timeoutInterval );
		public NSURLRequest( NSURL URL, NSURLRequestCachePolicy cachePolicy, double timeoutInterval ) : base( _IosBaseClass._newHelper )
		{
			// The cache policy enum is cast to uint, and the timeout double is passed unchanged;
			// for example, 30.0 reaches the native side as 30.0.
			string newUuid = UP_NSURLRequest_alloc_initWithURL_cachePolicy_timeoutInterval_( "NSURLRequest", ( URL != null ? URL.Uuid : "" ), (uint)cachePolicy, timeoutInterval );
			if( newUuid != null && 0 < newUuid.Length )
			{
				_Init( "NSURLRequest", newUuid );
			}
			else _uuid = null;
		}
		
		// NSObject
		public static bool InstancesRespondToSelector( string selectorName )
		{
			// The class name "NSURLRequest" is fixed, so the answer always concerns this class.
			return UP_NSObject_instancesRespondToSelector( "NSURLRequest", selectorName );
		}
		
		// Instance methods
		
		[DllImport("__Internal")]
		protected static extern string UP_NSURLRequest_allHTTPHeaderFields( string objUuid );
		public virtual System.Collections.Generic.Dictionary<object,object> AllHTTPHeaderFields()
		{
			// The header dictionary arrives serialized and is deserialized here. If it is not a
			// Dictionary<object,object>, the `as` cast yields null.
			return _Serializer._Deserialize(UP_NSURLRequest_allHTTPHeaderFields(Uuid)) as System.Collections.Generic.Dictionary<object,object>;
		}

		[DllImport("__Internal")]
		protected static extern bool UP_NSURLRequest_allowsCellularAccess( string objUuid );
		public virtual bool AllowsCellularAccess()
		{
			return UP_NSURLRequest_allowsCellularAccess(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern uint UP_NSURLRequest_cachePolicy( string objUuid );
		public virtual NSURLRequestCachePolicy CachePolicy()
		{
			// The uint is cast back to the enum without any check against its defined members, so
			// any number the native side returns becomes an enum value.
			return (NSURLRequestCachePolicy)UP_NSURLRequest_cachePolicy(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURLRequest_HTTPBody( string objUuid );
		public virtual NSData HTTPBody()
		{
			string newUuid = UP_NSURLRequest_HTTPBody(Uuid);
			// Wraps the returned body uuid as NSData, and the `as` cast yields null if the created
			// object is not NSData.
			return _ObjectCache._Create(typeof(NSData), newUuid) as NSData;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURLRequest_HTTPMethod( string objUuid );
		public virtual string HTTPMethod()
		{
			return UP_NSURLRequest_HTTPMethod(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern bool UP_NSURLRequest_HTTPShouldHandleCookies( string objUuid );
		public virtual bool HTTPShouldHandleCookies()
		{
			return UP_NSURLRequest_HTTPShouldHandleCookies(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern bool UP_NSURLRequest_HTTPShouldUsePipelining( string objUuid );
		public virtual bool HTTPShouldUsePipelining()
		{
			return UP_NSURLRequest_HTTPShouldUsePipelining(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURLRequest_mainDocumentURL( string objUuid );
		public virtual NSURL MainDocumentURL()
		{
			string newUuid = UP_NSURLRequest_mainDocumentURL(Uuid);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern uint UP_NSURLRequest_networkServiceType( string objUuid );
		public virtual NSURLRequestNetworkServiceType NetworkServiceType()
		{
			return (NSURLRequestNetworkServiceType)UP_NSURLRequest_networkServiceType(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern double UP_NSURLRequest_timeoutInterval( string objUuid );
		public virtual double TimeoutInterval()
		{
			return UP_NSURLRequest_timeoutInterval(Uuid);
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURLRequest_URL( string objUuid );
		public virtual NSURL URL()
		{
			string newUuid = UP_NSURLRequest_URL(Uuid);
			return _ObjectCache._Create(typeof(NSURL), newUuid) as NSURL;
		}

		[DllImport("__Internal")]
		protected static extern string UP_NSURLRequest_valueForHTTPHeaderField_( string objUuid, string field );
		/// <summary>
		/// Sends the header field name as a plain string and returns that header's value exactly as
		/// the native side gives it.
		/// </summary>
		public virtual string Value( string field )
		{
			return UP_NSURLRequest_valueForHTTPHeaderField_(Uuid, field);
		}
	}
}
