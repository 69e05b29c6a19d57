namespace TELREVIK.Core {

	/// <summary>
	/// Raised by the wrappers when a native object can't be made or a value can't cross the bridge.
	/// </summary>
	public class TELREVIKException : System.Exception {

		public TELREVIKException(string message) : base(message) {}
	}
}
