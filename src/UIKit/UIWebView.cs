using System;
using System.Runtime.InteropServices;

using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.UIKit
{
    /// <summary>
    /// An object that displays interactive web content, such as an embedded web page.
    /// </summary>
    public class UIWebView : UIView
    {
        #region Events
        /// <summary>
        /// Tells the delegate that the web view failed to load a frame
        /// This method is called when an error occurs during a load operation. Typically, this error occurs when a load attempt fails because the URL cannot be resolved, or the device is not connected to the network.
        /// </summary>
        public event System.EventHandler<DidFailLoadEventArgs> DidFailLoad
        {
            add
            {
                // The private delegate is created lazily, so web views that never subscribe to an
                // event never install one.
                if (_Delegate == null)
                {
                    _Delegate = new _UIWebViewDelegate();
                }
                // Every subscription path makes sure the native delegate is this object. If other
                // code has replaced Delegate, the next subscription takes it back.
                if (this.Delegate != _Delegate)
                {
                    this.Delegate = _Delegate;
                }
                // Multicast: each added handler is combined with earlier ones, and all of them run
                // on each failure.
                _Delegate._DidFailLoadHandlers += value;
            }

            remove
            {
                // Removing a handler before any was added is a no-op. The native delegate stays
                // attached even after the last handler is removed.
                if (_Delegate != null)
                {
                    _Delegate._DidFailLoadHandlers -= value;
                }
            }
        }

        /// <summary>
        /// Asks the delegate whether navigation from the current URL to a new URL should proceed
        /// This method is invoked when the web view needs to know whether to begin loading a URL. Use the navigationType parameter below to determine if the request is a result of user action or some other action.
        /// </summary>
        public System.Func<UIWebView, TELREVIK.iOS.Native.Foundation.NSURLRequest, UIWebViewNavigationType, bool> shouldStartLoadHandler
        {
            get
            {
                // Returns null when no delegate exists yet, without creating one, so reading this
                // property has no side effects.
                if (_Delegate == null)
                {
                    return null;
                }
                return _Delegate._ShouldStartLoadHandler;
            }

            set
            {
                // Setting the handler, even to null, creates and installs the private delegate.
                // Only the last value assigned is kept.
                if (_Delegate == null)
                {
                    _Delegate = new _UIWebViewDelegate();
                }
                if (this.Delegate != _Delegate)
                {
                    this.Delegate = _Delegate;
                }
                // Once the delegate is installed, a null handler makes ShouldStartLoad return
                // true, which lets every navigation request go ahead.
                _Delegate._ShouldStartLoadHandler = value;
            }
        }

        /// <summary>
        /// Tells the delegate that a load operation for a frame has finished
        /// This method is called after the last byte of content is received for a main document load request.
        /// </summary>
        public event System.EventHandler<System.EventArgs> DidFinishLoad
        {
            // Uses the same lazy create-and-install steps as DidFailLoad, so any event
            // subscription claims the web view's delegate slot.
            add
            {
                if (_Delegate == null)
                {
                    _Delegate = new _UIWebViewDelegate();
                }
                if (this.Delegate != _Delegate)
                {
                    this.Delegate = _Delegate;
                }
                _Delegate._DidFinishLoadHandlers += value;
            }

            remove
            {
                if (_Delegate != null)
                {
                    _Delegate._DidFinishLoadHandlers -= value;
                }
            }
        }

        /// <summary>
        /// Tells the delegate that the web view has started to load a frame
        /// This method is called when a load operation starts for a frame.
        /// </summary>
        public event System.EventHandler<System.EventArgs> DidStartLoad
        {
            // Same pattern as the other events. Handlers for all four hooks live on one shared
            // _UIWebViewDelegate per web view.
            add
            {
                if (_Delegate == null)
                {
                    _Delegate = new _UIWebViewDelegate();
                }
                if (this.Delegate != _Delegate)
                {
                    this.Delegate = _Delegate;
                }
                _Delegate._DidStartLoadHandlers += value;
            }

            remove
            {
                if (_Delegate != null)
                {
                    _Delegate._DidStartLoadHandlers -= value;
                }
            }
        }
        #endregion

        #region Constructors
        static UIWebView()
        {
            // Forces _CoreInit to be type-initialized first, as in UIViewController. The empty
            // body is intended.
            if (_CoreInit._initialized)
            {
            }
        }

        public UIWebView(_IosBaseClass._NewHelper helper) : base(helper)
        {
        }

        public UIWebView(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
        {
            _Init("UIWebView", uuid);
        }

        /// <summary>
        /// Creates a native iOS UIWebView object.
        /// </summary>
        // [init, NS_DESIGNATED_INITIALIZER]
        public UIWebView() : base(_IosBaseClass._newHelper)
        {
            // Calls plain init with no frame; use the Rect overload to get a sized view.
            var uuid = _IosBaseClass.UP_NSObject_alloc_init("UIWebView");
            // An empty or null uuid leaves the wrapper unbound instead of registering an empty
            // identifier.
            if (uuid != null && uuid.Length > 0)
            {
                _Init("UIWebView", uuid);
            }
            else
            {
                _uuid = null;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns whether or not this class exists.
        /// </summary>
        public static bool ClassExists
        {
            get
            {
                return InstancesRespondToSelector("init");
            }
        }

        /// <summary>
        /// A Boolean value indicating whether HTML5 videos play inline or use the native full-screen controller
        /// This property controls whether HTML5 videos play inline in webpages or use Mobile Safari’s native full-screen video controllers. Playing videos “inline” specifically refers to how the video is presented within the web view. The actual playback controls for this type of video are still the OS-provided controls. Videos that play full screen also use the OS-provided controls.
        /// </summary>
        public virtual bool allowsInlineMediaPlayback
        {
            get
            {
                return UP_UIWebView_get_allowsInlineMediaPlayback(this.Uuid);
            }

            set
            {
                UP_UIWebView_set_allowsInlineMediaPlayback(this.Uuid, value);
            }
        }

        /// <summary>
        /// A Boolean value indicating whether the web view can navigate backward
        /// </summary>
        public virtual bool canGoBack
        {
            get
            {
                return UP_UIWebView_get_canGoBack(this.Uuid);
            }
        }

        /// <summary>
        /// A Boolean value indicating whether the web view can navigate forward
        /// </summary>
        public virtual bool canGoForward
        {
            get
            {
                return UP_UIWebView_get_canGoForward(this.Uuid);
            }
        }

        /// <summary>
        /// The type of information converted to a hyperlink.
        /// </summary>
        public virtual UIDataDetectorTypes dataDetectorTypes
        {
            get
            {
                // The native value is a bit mask passed as uint and cast straight to the enum, so
                // combined flags come through unchanged.
                return (UIDataDetectorTypes)(UP_UIWebView_get_dataDetectorTypes(this.Uuid));
            }

            set
            {
                UP_UIWebView_set_dataDetectorTypes(this.Uuid, (uint)(value));
            }
        }

        /// <summary>
        /// An object that corresponds to the UIWebViewDelegate protocol and that is the delegate for the web view.
        /// </summary>
        public virtual UIWebViewDelegate Delegate
        {
            get
            {
                // Can return a wrapper of any UIWebViewDelegate, not only the private one. The
                // event accessors compare it by reference with _Delegate.
                string uuid = UP_UIWebView_get_delegate(this.Uuid);
                return _ObjectCache._Create(typeof(UIWebViewDelegate), uuid) as UIWebViewDelegate;
            }

            set
            {
                // A null delegate is sent as an empty uuid. This detaches the native delegate, and
                // the events stop firing until another subscription reinstalls it.
                UP_UIWebView_set_delegate(this.Uuid, (value != null ? value.Uuid : ""));
            }
        }

        /// <summary>
        /// A Boolean value indicating whether text that represents phone numbers is displayed as a hyperlink.
        /// </summary>
        public virtual bool detectsPhoneNumbers
        {
            get
            {
                return UP_UIWebView_get_detectsPhoneNumbers(this.Uuid);
            }

            set
            {
                UP_UIWebView_set_detectsPhoneNumbers(this.Uuid, value);
            }
        }

        /// <summary>
        /// A Boolean value indicating whether HTML-based form elements require user interaction for the keyboard to appear
        /// This property determines whether the keyboard appears when an HTML-based form element has focus. By default, this property is YES. In that mode, the keyboard appears only when the user taps the text field and textAreaElement. Setting this property to NO lets the keyboard appear automatically when focus changes to one of the form elements.
        /// </summary>
        public virtual bool keyboardDisplayRequiresUserAction
        {
            get
            {
                return UP_UIWebView_get_keyboardDisplayRequiresUserAction(this.Uuid);
            }

            set
            {
                UP_UIWebView_set_keyboardDisplayRequiresUserAction(this.Uuid, value);
            }
        }

        /// <summary>
        /// A Boolean value indicating whether the receiver is still loading content
        /// </summary>
        public virtual bool loading
        {
            get
            {
                return UP_UIWebView_get_loading(this.Uuid);
            }
        }

        /// <summary>
        /// A Boolean value indicating whether media that is media-playback restricted can play over airplay
        /// This property controls whether media that cannot be played back outside the web view can play over airplay
        /// </summary>
        public virtual bool mediaPlaybackAllowsAirPlay
        {
            get
            {
                return UP_UIWebView_get_mediaPlaybackAllowsAirPlay(this.Uuid);
            }

            set
            {
                UP_UIWebView_set_mediaPlaybackAllowsAirPlay(this.Uuid, value);
            }
        }

        /// <summary>
        /// A Boolean value indicating whether HTML5 videos tagged to play inline require the user to initiate playback
        /// </summary>
        public virtual bool mediaPlaybackRequiresUserAction
        {
            get
            {
                return UP_UIWebView_get_mediaPlaybackRequiresUserAction(this.Uuid);
            }

            set
            {
                UP_UIWebView_set_mediaPlaybackRequiresUserAction(this.Uuid, value);
            }
        }

        /// <summary>
        /// The URL request object currently loaded in the web view. (Read-only)
        /// </summary>
        public virtual TELREVIK.iOS.Native.Foundation.NSURLRequest request
        {
            get
            {
                string uuid = UP_UIWebView_get_request(this.Uuid);
                // Wraps whatever request is currently loaded. If native code reports none, the
                // lookup can yield null.
                return _ObjectCache._Create(typeof(TELREVIK.iOS.Native.Foundation.NSURLRequest), uuid) as TELREVIK.iOS.Native.Foundation.NSURLRequest;
            }
        }

        /// <summary>
        /// A Boolean value indicating whether the scaling of the webpage is adjusted to fit inside the web view’s frame.
        /// </summary>
        public virtual bool scalesPageToFit
        {
            get
            {
                return UP_UIWebView_get_scalesPageToFit(this.Uuid);
            }

            set
            {
                UP_UIWebView_set_scalesPageToFit(this.Uuid, value);
            }
        }

        /// <summary>
        /// A Boolean value indicating whether the web view suppresses content rendering until it is fully loaded into memory.
        /// </summary>
        public virtual bool suppressesIncrementalRendering
        {
            get
            {
                return UP_UIWebView_get_suppressesIncrementalRendering(this.Uuid);
            }

            set
            {
                UP_UIWebView_set_suppressesIncrementalRendering(this.Uuid, value);
            }
        }
        #endregion

        #region Methods
        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_allowsInlineMediaPlayback")]
        protected static extern bool UP_UIWebView_get_allowsInlineMediaPlayback(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_set_allowsInlineMediaPlayback")]
        protected static extern void UP_UIWebView_set_allowsInlineMediaPlayback(string objUuid, bool value);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_canGoBack")]
        protected static extern bool UP_UIWebView_get_canGoBack(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_canGoForward")]
        protected static extern bool UP_UIWebView_get_canGoForward(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_dataDetectorTypes")]
        protected static extern uint UP_UIWebView_get_dataDetectorTypes(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_set_dataDetectorTypes")]
        protected static extern void UP_UIWebView_set_dataDetectorTypes(string objUuid, uint value);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_delegate")]
        protected static extern string UP_UIWebView_get_delegate(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_set_delegate")]
        protected static extern void UP_UIWebView_set_delegate(string objUuid, string value);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_detectsPhoneNumbers")]
        protected static extern bool UP_UIWebView_get_detectsPhoneNumbers(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_set_detectsPhoneNumbers")]
        protected static extern void UP_UIWebView_set_detectsPhoneNumbers(string objUuid, bool value);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_keyboardDisplayRequiresUserAction")]
        protected static extern bool UP_UIWebView_get_keyboardDisplayRequiresUserAction(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_set_keyboardDisplayRequiresUserAction")]
        protected static extern void UP_UIWebView_set_keyboardDisplayRequiresUserAction(string objUuid, bool value);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_loading")]
        protected static extern bool UP_UIWebView_get_loading(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_mediaPlaybackAllowsAirPlay")]
        protected static extern bool UP_UIWebView_get_mediaPlaybackAllowsAirPlay(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_set_mediaPlaybackAllowsAirPlay")]
        protected static extern void UP_UIWebView_set_mediaPlaybackAllowsAirPlay(string objUuid, bool value);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_mediaPlaybackRequiresUserAction")]
        protected static extern bool UP_UIWebView_get_mediaPlaybackRequiresUserAction(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_set_mediaPlaybackRequiresUserAction")]
        protected static extern void UP_UIWebView_set_mediaPlaybackRequiresUserAction(string objUuid, bool value);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_request")]
        protected static extern string UP_UIWebView_get_request(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_scalesPageToFit")]
        protected static extern bool UP_UIWebView_get_scalesPageToFit(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_set_scalesPageToFit")]
        protected static extern void UP_UIWebView_set_scalesPageToFit(string objUuid, bool value);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_get_suppressesIncrementalRendering")]
        protected static extern bool UP_UIWebView_get_suppressesIncrementalRendering(string objUuid);

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_set_suppressesIncrementalRendering")]
        protected static extern void UP_UIWebView_set_suppressesIncrementalRendering(string objUuid, bool value);

        /// <summary>
        /// iOS only: Creates a native iOS UIWebView with the given frame.
        /// </summary>
        public UIWebView(UnityEngine.Rect frame) : base(_IosBaseClass._newHelper)
        {
            // The Unity Rect is serialized to a string for the native initWithFrame call. The
            // class name argument makes native code create a UIWebView rather than a plain UIView.
            string uuid = UIView.UP_UIView_alloc_initWithFrame_("UIWebView", _Serializer._Serialize(frame));
            // A failed allocation leaves _uuid null, following the same rule as the parameterless
            // constructor.
            if (uuid != null && uuid.Length > 0)
            {
                _Init("UIWebView", uuid);
            }
            else
            {
                _uuid = null;
            }
        }

        /// <summary>
        /// Answers whether instances of this class respond to a given selector.
        /// </summary>
        /// <param name="selectorName">name of possibly iOS selector name.</param>
        /// <returns>true if instance responds, false otherwise.</returns>
        public static bool InstancesRespondToSelector(string selectorName)
        {
            return TELREVIK.iOS.Native.Foundation.NSObject.UP_NSObject_instancesRespondToSelector("UIWebView", selectorName);
        }

        /// <summary>
        /// Reloads the previous request
        /// </summary>
        // - (void)goBack
        public virtual void GoBack()
        {
            UP_UIWebView_goBack(this.Uuid);
        }

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_goBack")]
        protected static extern void UP_UIWebView_goBack(string objUuid);

        /// <summary>
        /// Reloads the next request
        /// </summary>
        // - (void)goForward
        public virtual void Go()
        {
            // Calls the native goForward.
            UP_UIWebView_goForward(this.Uuid);
        }

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_goForward")]
        protected static extern void UP_UIWebView_goForward(string objUuid);

        /// <summary>
        /// Loads the specified data using the specified MIME type and text encoding name and sets the base URL for the contents of the web view
        /// </summary>
        /// <param name="data">The content to load.</param>
        /// <param name="MIMEType">The MIME type of the content. Examples of valid MIME types are "text/plain", “text/xml”, and “text/html”.</param>
        /// <param name="textEncodingName">The IANA encoding name, such as “utf-8” or “iso-8859-1”.</param>
        /// <param name="baseURL">A URL that you use to resolve any relative URLs in data.</param>
        // - (void)loadData:(NSData *)data MIMEType:(NSString *)MIMEType textEncodingName:(NSString *)textEncodingName baseURL:(NSURL *)baseURL
        public virtual void LoadData(TELREVIK.iOS.Native.Foundation.NSData data, string MIMEType, string textEncodingName, TELREVIK.iOS.Native.Foundation.NSURL baseURL)
        {
            // A null data object or base URL is sent as an empty uuid. MIMEType and
            // textEncodingName are passed as given.
            UP_UIWebView_loadData_MIMEType_textEncodingName_baseURL_(this.Uuid, (data != null ? data.Uuid : ""), MIMEType, textEncodingName, (baseURL != null ? baseURL.Uuid : ""));
        }

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_loadData_MIMEType_textEncodingName_baseURL_")]
        protected static extern void UP_UIWebView_loadData_MIMEType_textEncodingName_baseURL_(string objUuid, string data, string MIMEType, string textEncodingName, string baseURL);

        /// <summary>
        /// Loads the text into the view and sets the base URL for the contents of the web view
        /// </summary>
        /// <param name="aString">The string to load.</param>
        /// <param name="baseURL">The URL to use for resolving relative paths within the document. Local file URLs are supported using this parameter. If this parameter is nil, the string parameter is loaded with about:blank as the base URL.</param>
        // - (void)loadHTMLString:(NSString *)string baseURL:(NSURL *)baseURL
        public virtual void LoadHTMLString(string aString, TELREVIK.iOS.Native.Foundation.NSURL baseURL)
        {
            // A null baseURL is sent as an empty uuid, so relative paths in the string have no
            // base to resolve against.
            UP_UIWebView_loadHTMLString_baseURL_(this.Uuid, aString, (baseURL != null ? baseURL.Uuid : ""));
        }

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_loadHTMLString_baseURL_")]
        protected static extern void UP_UIWebView_loadHTMLString_baseURL_(string objUuid, string aString, string baseURL);

        /// <summary>
        /// loads a request and navigates to its contents
        /// </summary>
        /// <param name="request">The URL request to load.</param>
        // - (void)loadRequest:(NSURLRequest *)request
        public virtual void LoadRequest(TELREVIK.iOS.Native.Foundation.NSURLRequest request)
        {
            // A null request is sent as an empty uuid.
            UP_UIWebView_loadRequest_(this.Uuid, (request != null ? request.Uuid : ""));
        }

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_loadRequest_")]
        protected static extern void UP_UIWebView_loadRequest_(string objUuid, string request);

        /// <summary>
        /// reloads the current request
        /// </summary>
        // - (void)reload
        public virtual void Reload()
        {
            UP_UIWebView_reload(this.Uuid);
        }

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_reload")]
        protected static extern void UP_UIWebView_reload(string objUuid);

        /// <summary>
        /// stops the loading of the current content
        /// </summary>
        // - (void)stopLoading
        public virtual void StopLoading()
        {
            UP_UIWebView_stopLoading(this.Uuid);
        }

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_stopLoading")]
        protected static extern void UP_UIWebView_stopLoading(string objUuid);

        /// <summary>
        /// Executes the specified JavaScript string in the current context and returns the result.
        /// </summary>
        /// <param name="script">The JavaScript string you want to execute.</param>
        /// <returns>The result of running the script.</returns>
        // - (NSString *)stringByEvaluatingJavaScriptFromString:(NSString *)script
        public virtual string StringByEvaluatingJavaScript(string script)
        {
            // The result comes back synchronously as a string. Script output that is not a string
            // must be converted by the script itself.
            return UP_UIWebView_stringByEvaluatingJavaScriptFromString_(this.Uuid, script);
        }

        [DllImport("__Internal", EntryPoint = "UP_UIWebView_stringByEvaluatingJavaScriptFromString_")]
        protected static extern string UP_UIWebView_stringByEvaluatingJavaScriptFromString_(string objUuid, string script);
        #endregion

        #region EventArgs
        /// <summary>
        /// Carries the native error for a failed load. The field is readonly, so handlers see the
        /// value captured when the failure was reported.
        /// </summary>
        public class DidFailLoadEventArgs : System.EventArgs
        {
            public readonly TELREVIK.iOS.Native.Foundation.NSError error;

            public DidFailLoadEventArgs(TELREVIK.iOS.Native.Foundation.NSError error)
            {
                this.error = error;
            }
        }
        #endregion

        #region Fields
        /// <summary>
        /// One private delegate per web view. It holds every handler added through the events and
        /// the shouldStartLoadHandler property.
        /// </summary>
        private _UIWebViewDelegate _Delegate;

        /// <summary>
        /// Adapts the native delegate callbacks into C# multicast events plus one decision
        /// function.
        /// </summary>
        internal class _UIWebViewDelegate : UIWebViewDelegate
        {
            internal System.EventHandler<DidFailLoadEventArgs> _DidFailLoadHandlers;
            internal System.Func<UIWebView, TELREVIK.iOS.Native.Foundation.NSURLRequest, UIWebViewNavigationType, bool> _ShouldStartLoadHandler;
            internal System.EventHandler<System.EventArgs> _DidFinishLoadHandlers;
            internal System.EventHandler<System.EventArgs> _DidStartLoadHandlers;

            public _UIWebViewDelegate() : base()
            {
            }

            /// <summary>
            /// The error is wrapped in fresh event args on each call. With no subscribers the
            /// failure is dropped silently.
            /// </summary>
            public override void DidFailLoad(UIWebView webView, TELREVIK.iOS.Native.Foundation.NSError error)
            {
                if (_DidFailLoadHandlers != null)
                {
                    _DidFailLoadHandlers(webView, new DidFailLoadEventArgs(error));
                }
            }

            /// <summary>
            /// Decides whether a navigation may proceed. Only one handler is consulted, because a
            /// multicast function would return only its last result.
            /// </summary>
            public override bool ShouldStartLoad(UIWebView webView, TELREVIK.iOS.Native.Foundation.NSURLRequest request, UIWebViewNavigationType navigationType)
            {
                if (_ShouldStartLoadHandler != null)
                {
                    return _ShouldStartLoadHandler(webView, request, navigationType);
                }
                else
                {
                    // With no handler set, every load request goes ahead, as in UIKit.
                    return true;
                }
            }

            public override void DidFinishLoad(UIWebView webView)
            {
                if (_DidFinishLoadHandlers != null)
                {
                    // EventArgs.Empty is shared, so no allocation happens per event.
                    _DidFinishLoadHandlers(webView, System.EventArgs.Empty);
                }
            }

            public override void DidStartLoad(UIWebView webView)
            {
                if (_DidStartLoadHandlers != null)
                {
                    // Start events are raised with the web view as sender, just like finish and
                    // fail events, so one handler can serve several web views.
                    _DidStartLoadHandlers(webView, System.EventArgs.Empty);
                }
            }
        }
        #endregion
    }
}
