using UnityEngine;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.Foundation
{
	/// <summary>
	/// An HTTP-specific URL response. 
	/// </summary>
	public class NSHTTPURLResponse : NSURLResponse
	{
		// static constructor registers classes with corefoundation
		static NSHTTPURLResponse () 
		{ 
			// Accessing _CoreInit._initialized triggers core registration first; nothing else is
			// needed here.
			if(_CoreInit._initialized)
			{
			}
		}

		// create obj-c object and let runtime create object
		public NSHTTPURLResponse (_IosBaseClass._NewHelper helper) : base(helper) { }

		// create u3d object and point to existing obj-c object
		public NSHTTPURLResponse (_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
			_Init("NSHTTPURLResponse", uuid);
		}

		public NSHTTPURLResponse () : base(_IosBaseClass._newHelper)
		{
			string uuid = _IosBaseClass.UP_NSObject_alloc_init("NSHTTPURLResponse");
			// A failed native alloc leaves _uuid null instead of throwing.
			if (uuid != null && uuid.Length > 0) _Init("NSHTTPURLResponse", uuid);
			else _uuid = null;
		}


		/// <summary>
		/// Flag indicating whether the NSHTTPURLResponse class is available
		/// </summary>
		public static bool ClassExists
		{
			get {return InstancesRespondToSelector("init");}
		}

		//---------------------------------------------------------------------
		// instance constructors
		//---------------------------------------------------------------------

		public NSHTTPURLResponse (NSURL URL, string MIMEType, int length, string name) : base(_IosBaseClass._newHelper)
		{
			// Uses the NSURLResponse initializer but passes "NSHTTPURLResponse" as class name so
			// the native object is of the HTTP subclass. A null URL is sent as an empty
			// identifier.
			string uuid = NSURLResponse.UP_NSURLResponse_alloc_initWithURL_MIMEType_expectedContentLength_textEncodingName_("NSHTTPURLResponse", URL != null ? URL.Uuid : "", MIMEType, length, name);
			if (uuid != null && uuid.Length > 0) _Init("NSHTTPURLResponse", uuid);
			else _uuid = null;
		}


		public NSHTTPURLResponse (NSURL url, int statusCode, string HTTPVersion, Dictionary<object, object> headerFields) : base(_IosBaseClass._newHelper)
		{
			// Header fields are serialized as a dictionary string; statusCode and version go
			// through unchanged.
			string uuid = NSURLResponse.UP_NSURLResponse_alloc_initWithURL_statusCode_HTTPVersion_headerFields_("NSHTTPURLResponse", url != null ? url.Uuid : "", statusCode, HTTPVersion, _Serializer._Serialize(headerFields));
			if (uuid != null && uuid.Length > 0) _Init("NSHTTPURLResponse", uuid);
			else _uuid = null;
		}


		//---------------------------------------------------------------------
		// static methods
		//---------------------------------------------------------------------

		/// <summary>
		/// Returns the localized string corresponding to a given HTTP status code.
		/// </summary>
		/// <param name='statusCode'>
		/// A status code.
		/// </param>
		/// <returns>
		/// The localized string corresponding to statusCode, or
		/// the empty string if statusCode is not a standard HTTP status code.
		/// </returns>
		public static string LocalizedString (int statusCode)
		{
			// Returns the native string as is, empty for a nonstandard code.
			return UP_NSHTTPURLResponse_localizedStringForStatusCode_(statusCode);
		}


		public static bool InstancesRespondToSelector (string selectorName) 
		{ 
			return UP_NSObject_instancesRespondToSelector("NSHTTPURLResponse", selectorName); 
		}


		//---------------------------------------------------------------------
		// static wrappers
		//---------------------------------------------------------------------

		[DllImport("__Internal")]
		protected static extern string UP_NSHTTPURLResponse_localizedStringForStatusCode_(int statusCode);


		//---------------------------------------------------------------------
		// instance wrappers
		//---------------------------------------------------------------------

		[DllImport("__Internal")]
		protected static extern string UP_NSHTTPURLResponse_allHeaderFields(string objUuid);
		[DllImport("__Internal")]
		protected static extern int UP_NSHTTPURLResponse_statusCode(string objUuid);

		//---------------------------------------------------------------------
		// instance methods
		//---------------------------------------------------------------------

		/// <summary>
		/// Returns a dictionary containing all the HTTP header fields 
		/// of the receiver.
		/// </summary>
		/// <returns>
		/// A dictionary containing all the HTTP header fields of the
		/// receiver.
		/// </returns>
		public virtual Dictionary<object, object> AllHeaderFields ()
		{
			var rtnval = UP_NSHTTPURLResponse_allHeaderFields(Uuid);
			// Gives null if the deserialized value is not a Dictionary<object, object>.
			return _Serializer._Deserialize(rtnval) as Dictionary<object, object>;
		}

		/// <summary>
		/// Returns the receiver’s HTTP status code.
		/// </summary>
		/// <returns>
		/// The receiver's HTTP status code.
		/// </returns>
		public virtual int StatusCode ()
		{
			return UP_NSHTTPURLResponse_statusCode(Uuid);
		}


	} // NSHTTPURLResponse

}
