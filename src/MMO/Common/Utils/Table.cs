using System.Collections;

namespace MMO.Common.Utils {
	/// <summary>
	/// Keyed values such as prices and settings; a missing key reads as null.
	/// </summary>
	public class Table : Hashtable {
	}
}
