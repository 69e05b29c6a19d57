using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TELREVIK.Core;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native.UIKit;
using UnityEngine;

namespace TELREVIK.iOS.Native.UIKit {
	/// <summary>
	/// <para>iOS UIWebViewDelegate</para>
	/// <para>Base class for iOS UIWebViewDelegate.  Subclass it instead of using directly.</para>
	/// <para>Has all the binding functions but none of the interface functions.  You need to implement delegate
	/// methods.</para>
	/// </summary>
	public class UIWebViewDelegate : _IosBaseDelegate  {

		// --------------------------------------------------------
		// Delegate callback holders - helps keep the references to the callbacks to protect them from garbage collection.
		// --------------------------------------------------------
		private Action<UIWebView, NSError> _webView_didFailLoadWithError__handler_ref;
		private Func<UIWebView, NSURLRequest, UIWebViewNavigationType, bool> _webView_shouldStartLoadWithRequest_navigationType__handler_ref;
		private Action<UIWebView> _webViewDidFinishLoad__handler_ref;
		private Action<UIWebView> _webViewDidStartLoad__handler_ref;
		
		/// <summary>
		/// Each setter takes this object's uuid and a key returned by _CallbackCache._Add. An empty
		/// string clears the handler. "__Internal" binds to native code linked into the app itself.
		/// </summary>
		[DllImport("__Internal")]
		protected static extern void UP_UIWebViewDelegate_set__webView_didFailLoadWithError__handler(string objUuid, string value);
		[DllImport("__Internal")]
		protected static extern void UP_UIWebViewDelegate_set__webView_shouldStartLoadWithRequest_navigationType__handler(string objUuid, string value);
		[DllImport("__Internal")]
		protected static extern void UP_UIWebViewDelegate_set__webViewDidFinishLoad__handler(string objUuid, string value);
		[DllImport("__Internal")]
		protected static extern void UP_UIWebViewDelegate_set__webViewDidStartLoad__handler(string objUuid, string value);
		
		/// <summary>
		/// Reading _CoreInit._initialized makes _CoreInit's type initializer run before this type
		/// is used. The empty branch body is all the check needs.
		/// </summary>
		static UIWebViewDelegate() {
			if(!_CoreInit._initialized) {
			}
		}

		/// <summary>
		/// <para>Create iOS UIWebViewDelegate</para>
		/// <para>
		/// Default constructor.  Generally AVOID using - use alloc/init or new[Class] instead.
		/// </para>
		/// </summary>
		public UIWebViewDelegate() : base(_IosBaseClass._newHelper, "UP_UIWebViewDelegate") { }
		/// <summary>
		/// <para>Copy constructor for iOS UIWebViewDelegate</para>
		/// <para>
		/// Construct object wrapping existing uuid.  Variants differ in passing additional implementationClassName which
		/// contains additional methods which are bound through this interface.
		/// </para>
		/// </summary>
		protected UIWebViewDelegate(_IosBaseClass._NewHelper helper, string className) : base(helper, className) { }

		// --------------------------------------------------------
		// Internal set functions
		// --------------------------------------------------------
		private Action<UIWebView, NSError> _webView_didFailLoadWithError__handler {
			set {
				// A null handler sends an empty key, which unbinds it natively. Otherwise the
				// static bridge, the delegate and this instance are registered together under the
				// returned key.
				UP_UIWebViewDelegate_set__webView_didFailLoadWithError__handler(Uuid, value != null ? _CallbackCache._Add(_set__webView_didFailLoadWithError__handler_value_callback, value, this) : "");
			}
		} // private Action<UIWebView, NSError> _webView_didFailLoadWithError__handler
		private Func<UIWebView, NSURLRequest, UIWebViewNavigationType, bool> _webView_shouldStartLoadWithRequest_navigationType__handler {
			set {
				UP_UIWebViewDelegate_set__webView_shouldStartLoadWithRequest_navigationType__handler(Uuid, value != null ? _CallbackCache._Add(_set__webView_shouldStartLoadWithRequest_navigationType__handler_value_callback, value, this) : "");
			}
		} // private Func<UIWebView, NSURLRequest, UIWebViewNavigationType, bool> _webView_shouldStartLoadWithRequest_navigationType__handler
		private Action<UIWebView> _webViewDidFinishLoad__handler {
			set {
				UP_UIWebViewDelegate_set__webViewDidFinishLoad__handler(Uuid, value != null ? _CallbackCache._Add(_set__webViewDidFinishLoad__handler_value_callback, value, this) : "");
			}
		} // private Action<UIWebView> _webViewDidFinishLoad__handler
		private Action<UIWebView> _webViewDidStartLoad__handler {
			set {
				UP_UIWebViewDelegate_set__webViewDidStartLoad__handler(Uuid, value != null ? _CallbackCache._Add(_set__webViewDidStartLoad__handler_value_callback, value, this) : "");
			}
		} // private Action<UIWebView> _webViewDidStartLoad__handler
		
		/// <summary>
		/// Initialize any optional methods the developer has created.
		/// </summary>
		protected override void _InitImplementedMethods() {
			// Base class registration runs before this class adds its own optional methods.
			base._InitImplementedMethods();
			Type myType = typeof(UIWebViewDelegate);
			List<string> list = new List<string>();
			// A delegate bound to a virtual method resolves to the most derived override. Its
			// DeclaringType therefore differs from UIWebViewDelegate only when a subclass
			// overrides it. For example, a subclass overriding only DidFinishLoad registers just
			// "webViewDidFinishLoad:".
			if(new Action<UIWebView, NSError>(DidFailLoad).Method.DeclaringType != myType) {
				// DidFailLoad overridden
				_webView_didFailLoadWithError__handler_ref = DidFailLoad;
				// Assign the _ref field first. It holds the same delegate instance the setter
				// passes on, keeping it reachable as long as this object lives.
				_webView_didFailLoadWithError__handler = _webView_didFailLoadWithError__handler_ref;
				// Selector strings must match the native delegate method names character for
				// character.
				list.Add("webView:didFailLoadWithError:");
			}
			if(new Func<UIWebView, NSURLRequest, UIWebViewNavigationType, bool>(ShouldStartLoad).Method.DeclaringType != myType) {
				// ShouldStartLoad overridden
				_webView_shouldStartLoadWithRequest_navigationType__handler_ref = ShouldStartLoad;
				_webView_shouldStartLoadWithRequest_navigationType__handler = _webView_shouldStartLoadWithRequest_navigationType__handler_ref;
				list.Add("webView:shouldStartLoadWithRequest:navigationType:");
			}
			if(new Action<UIWebView>(DidFinishLoad).Method.DeclaringType != myType) {
				// DidFinishLoad overridden
				_webViewDidFinishLoad__handler_ref = DidFinishLoad;
				_webViewDidFinishLoad__handler = _webViewDidFinishLoad__handler_ref;
				list.Add("webViewDidFinishLoad:");
			}
			if(new Action<UIWebView>(DidStartLoad).Method.DeclaringType != myType) {
				// DidStartLoad overridden
				_webViewDidStartLoad__handler_ref = DidStartLoad;
				_webViewDidStartLoad__handler = _webViewDidStartLoad__handler_ref;
				list.Add("webViewDidStartLoad:");
			}
			// With no overrides nothing is sent, so no optional method is announced for this
			// object.
			if(list.Count > 0) {
				UP_ProtocolBase_add_optionals(Uuid, _Serializer._Serialize(list));
			}
		} // protected override void _InitImplementedMethods()
		
		// --------------------------------------------------------
		// Interface methods
		// --------------------------------------------------------
		/// <summary>
		/// THIS METHOD IS CALLED AUTOMATICALLY WHEN THE DELEGATE IS BOUND.  Override it in your subclass to handle the delegate method.
		/// </summary>
		/// <param name="webView" type="UIWebView">Parameter 1.</param>
		/// <param name="error" type="NSError">Parameter 2.</param>
		public virtual void DidFailLoad(UIWebView webView, NSError error) {
		} // public virtual void DidFailLoad(UIWebView webView, NSError error)
		/// <summary>
		/// THIS METHOD IS CALLED AUTOMATICALLY WHEN THE DELEGATE IS BOUND.  Override it in your subclass to handle the delegate method.
		/// </summary>
		/// <param name="webView" type="UIWebView">Parameter 1.</param>
		/// <param name="request" type="NSURLRequest">Parameter 2.</param>
		/// <param name="navigationType" type="UIWebViewNavigationType">Parameter 3.</param>
		/// <returns type="bool">bool value.  Please see the UIWebView documentation for more information.</returns>
		public virtual bool ShouldStartLoad(UIWebView webView, NSURLRequest request, UIWebViewNavigationType navigationType) {
			// This default never reaches native code, because the method is bound only when a
			// subclass overrides it.
			return false;
		} // public virtual bool ShouldStartLoad(UIWebView webView, NSURLRequest request, UIWebViewNavigationType navigationType)
		/// <summary>
		/// THIS METHOD IS CALLED AUTOMATICALLY WHEN THE DELEGATE IS BOUND.  Override it in your subclass to handle the delegate method.
		/// </summary>
		/// <param name="webView" type="UIWebView">Parameter 1.</param>
		public virtual void DidFinishLoad(UIWebView webView) {
		} // public virtual void DidFinishLoad(UIWebView webView)
		/// <summary>
		/// THIS METHOD IS CALLED AUTOMATICALLY WHEN THE DELEGATE IS BOUND.  Override it in your subclass to handle the delegate method.
		/// </summary>
		/// <param name="webView" type="UIWebView">Parameter 1.</param>
		public virtual void DidStartLoad(UIWebView webView) {
		} // public virtual void DidStartLoad(UIWebView webView)

		// --------------------------------------------------------
		// Callback value functions
		// --------------------------------------------------------
		private static object _set__webView_didFailLoadWithError__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
			// Void callbacks are queued to the main thread and return null at once. The handler
			// therefore runs after the native call has already returned.
			CoreXT.RunOnMainThread(delegate {
				Action<UIWebView, NSError> _callback = _callbackGeneric as Action<UIWebView, NSError>;
				// Arguments arrive as uuid strings keyed by the native parameter names.
				// _ObjectCache._Create turns each one into a wrapper.
				var __webView_0 = _ObjectCache._Create(typeof(UIWebView), args["webView"] as string) as UIWebView;
				var __error_1 = _ObjectCache._Create(typeof(NSError), args["error"] as string) as NSError;
				_callback(__webView_0, __error_1);
			});
			return null;
		} // private static object _set__webView_didFailLoadWithError__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
		/// <summary>
		/// This callback runs on the calling thread, not the main thread, because the bool must be
		/// returned before this method exits. Overrides of ShouldStartLoad should not assume they
		/// run on the main thread.
		/// </summary>
		private static object _set__webView_shouldStartLoadWithRequest_navigationType__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
			Func<UIWebView, NSURLRequest, UIWebViewNavigationType, bool> _callback = _callbackGeneric as Func<UIWebView, NSURLRequest, UIWebViewNavigationType, bool>;
			var __webView_0 = _ObjectCache._Create(typeof(UIWebView), args["webView"] as string) as UIWebView;
			var __request_1 = _ObjectCache._Create(typeof(NSURLRequest), args["request"] as string) as NSURLRequest;
			// Enum.ToObject accepts any numeric value, so an unlisted navigation type passes
			// through as a bare number instead of failing.
			var __navigationType_2 = (UIWebViewNavigationType) Enum.ToObject(typeof(UIWebViewNavigationType), args["navigationType"]);
			// The bool result is serialized to a string for the native side.
			return _Serializer._Serialize(_callback(__webView_0, __request_1, __navigationType_2));
		} // private static object _set__webView_shouldStartLoadWithRequest_navigationType__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
		private static object _set__webViewDidFinishLoad__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
			// The queuing here matches the fail callback, so the web view wrapper is created on
			// the main thread when the handler runs.
			CoreXT.RunOnMainThread(delegate {
				Action<UIWebView> _callback = _callbackGeneric as Action<UIWebView>;
				var __webView_0 = _ObjectCache._Create(typeof(UIWebView), args["webView"] as string) as UIWebView;
				_callback(__webView_0);
			});
			return null;
		} // private static object _set__webViewDidFinishLoad__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
		private static object _set__webViewDidStartLoad__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args) {
			CoreXT.RunOnMainThread(delegate {
				Action<UIWebView> _callback = _callbackGeneric as Action<UIWebView>;
				var __webView_0 = _ObjectCache._Create(typeof(UIWebView), args["webView"] as string) as UIWebView;
				_callback(__webView_0);
			});
			return null;
		} // private static object _set__webViewDidStartLoad__handler_value_callback(Delegate _callbackGeneric, Dictionary<string, object> args)
	} // public class UIWebViewDelegate : _IosBaseDelegate 
} // namespace TELREVIK.iOS.Native.UIKit
