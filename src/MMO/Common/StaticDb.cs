using StaticData;

namespace MMO.Common {
	/// <summary>
	/// The process-wide static data; the caller adds the rows to its tables before use.
	/// </summary>
	public class StaticDb : Data {
		public static readonly StaticDb Instance = new StaticDb();
	}
}
