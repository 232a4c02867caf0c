/*
 * Declares an empty layer class with no members.
 */
namespace Mivolia.VPaint {
	public class VPaintLayer {
	}
}
