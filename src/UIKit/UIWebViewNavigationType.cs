/*
 * Navigation cause codes 0 to 5; the web view delegate turns its raw navigationType callback
 * argument into this type with Enum.ToObject.
 */
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.UIKit;
using UnityEngine;

namespace TELREVIK.iOS.Native.UIKit {
	public enum UIWebViewNavigationType : uint {
		FormResubmitted = 4,
		Other = 5,
		FormSubmitted = 1,
		LinkClicked = 0,
		BackForward = 2,
		Reload = 3,
	}
} // namespace TELREVIK.iOS.Native.UIKit
