/*
 * Wraps a native NSURLResponse object, which the C# side knows only by the uuid string the native
 * layer returns, and forwards each accessor to a P/Invoke function keyed by that uuid. The
 * allocating constructors create the native object first and then register the wrapper in
 * _ObjectCache through _Init. The (helper, uuid) constructor is the one _ObjectCache._Create uses
 * to wrap an object the native side already holds. Object arguments cross as uuids and
 * dictionaries as _Serializer strings, and returned objects come back as uuids that are turned
 * into cached wrappers.
 */
using TELREVIK.iOS.Native.Internals;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TELREVIK.Utils;
using TELREVIK.Core;
using UnityEngine;
namespace TELREVIK.iOS.Native.Foundation {
   public class NSURLResponse : NSObject {
     /// <summary>
     /// Reading _CoreInit._initialized makes the runtime run _CoreInit's static constructor, and so
     /// CoreXT._Init, before this class is first used; the empty body is all that this needs.
     /// </summary>
     static NSURLResponse() {
            if (_CoreInit._initialized) {
            }
        }
        [DllImport("__Internal")]
        protected static extern long UP_NSURLResponse_expectedContentLength(string objUuid);

        [DllImport("__Internal")]
        protected static extern string UP_NSURLResponse_alloc_initWithURL_MIMEType_expectedContentLength_textEncodingName_(string className, string URL, string MIMEType, int length, string name);

        [DllImport("__Internal")]
        protected static extern string UP_NSURLResponse_alloc_initWithURL_statusCode_HTTPVersion_headerFields_(string className, string url, int statusCode, string HTTPVersion, string headerFields);

        [DllImport("__Internal")]
        protected static extern string UP_NSURLResponse_MIMEType(string objUuid);

        [DllImport("__Internal")]
        protected static extern string UP_NSURLResponse_suggestedFilename(string objUuid);

        [DllImport("__Internal")]
        protected static extern string UP_NSURLResponse_textEncodingName(string objUuid);

        [DllImport("__Internal")]
        protected static extern string UP_NSURLResponse_URL(string objUuid);

        /// <summary>
        /// Builds a wrapper with no native object and no uuid. The base constructor throws unless
        /// it is given the shared _newHelper and is running on a device.
        /// </summary>
        public NSURLResponse(_IosBaseClass._NewHelper helper) : base(helper) {
        }
        public NSURLResponse(_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
            _Init("NSURLResponse", uuid);
        }
        public NSURLResponse() : base(_newHelper) {
                    string uuid = UP_NSObject_alloc_init("NSURLResponse");
                    if (uuid != null && uuid.Length > 0) {
                        _Init("NSURLResponse", uuid);
                    } else {
                        // A null or empty uuid leaves the wrapper unregistered instead of
                        // throwing, and its finalizer's _ObjectCache._Remove(null) then does
                        // nothing.
                        _uuid = null;
                    }
        }

        public static bool ClassExists {
            get {
                return InstancesRespondToSelector("init");
            }
        }

        public NSURLResponse(NSURL URL, string MIMEType, int length, string name) : base(_newHelper) {
                    // A null URL crosses as an empty uuid string.
                    string uuid = UP_NSURLResponse_alloc_initWithURL_MIMEType_expectedContentLength_textEncodingName_("NSURLResponse", (URL != null ? URL.Uuid : ""), MIMEType, length, name);
                    if (uuid != null && uuid.Length > 0) {
                        _Init("NSURLResponse", uuid);
                    } else {
                        _uuid = null;
                    }
        }
        public NSURLResponse(NSURL url, int statusCode, string HTTPVersion, Dictionary<object,object> headerFields) : base(_newHelper) {
                    // headerFields is flattened to a single string by _Serializer before crossing
                    // to native code.
                    string uuid = UP_NSURLResponse_alloc_initWithURL_statusCode_HTTPVersion_headerFields_("NSURLResponse", (url != null ? url.Uuid : ""), statusCode, HTTPVersion, _Serializer._Serialize(headerFields));
                    if (uuid != null && uuid.Length > 0) {
                        _Init("NSURLResponse", uuid);
                    } else {
                        _uuid = null;
                    }
        }

        public static new bool InstancesRespondToSelector(string selectorName) {
            return NSObject.UP_NSObject_instancesRespondToSelector("NSURLResponse", selectorName);
        }
        public virtual long ExpectedContentLength() {
            return UP_NSURLResponse_expectedContentLength(Uuid);
        }
        public virtual string MIMEType() {
            return UP_NSURLResponse_MIMEType(Uuid);
        }
        public virtual string SuggestedFilename() {
            return UP_NSURLResponse_suggestedFilename(Uuid);
        }
        public virtual string TextEncodingName() {
            return UP_NSURLResponse_textEncodingName(Uuid);
        }
        public virtual NSURL URL() {
            string ret = UP_NSURLResponse_URL(Uuid);
            // A null or empty uuid yields null. Otherwise the live NSURL wrapper for that uuid is
            // reused, or a new one is built.
            return _ObjectCache._Create(typeof(NSURL), ret) as NSURL;
        }

    }
}
