namespace TELREVIK.Utils {

	public class UUID {

		/// <summary>
		/// Returns a new unique string.
		/// </summary>
		public static string Generate() {
			return System.Guid.NewGuid().ToString().ToUpperInvariant();
		}
	}
}
