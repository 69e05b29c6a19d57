/*
 * Holds a native address as a 32-bit unsigned value fixed at construction.
 */
namespace TELREVIK.iOS.Native.Internals {
	
	public class NativePointer {
 		
 		internal uint _address;

 		public NativePointer (uint address) {
 			this._address = address;
 		}

 		public uint NativeAddress {
 			get { return _address; }
 		}
 		
	}
}
