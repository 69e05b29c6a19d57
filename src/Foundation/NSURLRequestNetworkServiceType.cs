/*
 * Request network service class codes 0 to 4, with Default as zero.
 */
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.Foundation {
	public enum NSURLRequestNetworkServiceType : uint     {
		Default = 0,
		Voice = 4,
		Background = 3,
		VoIP = 1,
		Video = 2,
	}
} // namespace TELREVIK.iOS.Native.Foundation
