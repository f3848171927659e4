/*
 * Gives Font a nested enumeration of font kinds with fixed integer codes.
 */
namespace FTGL
{
	public class Font : FontBase
	{
	public enum FontType : int
		{
		UNICODE = 8,
		TextureFont = 7,
		PolygonFont = 6,
		PixmapFont = 5,
		OutlineFont = 4,
		ExtrudeFont = 3,
		BufferFont = 2,
		BitmapFont = 1,
		/// <summary>
		/// Zero, so a default FontType is NIL.
		/// </summary>
		NIL = 0
		}
	}
}
