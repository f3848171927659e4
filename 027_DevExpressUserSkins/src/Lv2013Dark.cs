/*
 * Supplies a fixed pair of skin name strings through a property.
 */
namespace DevExpress.UserSkins {

	public class Lv2013Dark {
		public Lv2013Dark() {}

		public string[] SkinInfo1 {
			// Each read builds a new array, so changes by callers don't persist.
			get { return new string[] { "My Visual Studio 2013 Dark", "my visual studio 2013 dark.", }; }
		}
	}
}
