namespace TELREVIK.Utils {

	/// <summary>
	/// Marks a static method that native code calls back, so that an AOT build keeps a native entry
	/// for it.
	/// </summary>
	[System.AttributeUsage(System.AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : System.Attribute {

		public MonoPInvokeCallbackAttribute(System.Type type) {}
	}
}
