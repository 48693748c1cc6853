/*
 * Supplies the form's images as static properties. Each one is a square bitmap filled with white,
 * built by Blank when the class is first used. Every later read returns that same object. The
 * panel images are 100 pixels on a side and the snap-mark images 19, so code that cuts a fixed
 * source rectangle out of them stays inside the bitmap.
 */
using System.Drawing;

// Placeholder art: the icons of the menu panels and of the snap marks are missing, so each is a
// blank white bitmap (the code keys white transparent) of the size its source rectangle reads.
namespace koutenII_V1.Properties
{
    internal static class Resources
    {
        /// <summary>
        /// Makes a size-by-size bitmap in the default 32-bit ARGB format, which starts as
        /// transparent black, and paints every pixel opaque white. Only the white then comes out
        /// transparent where the code keys that colour.
        /// </summary>
        private static Bitmap Blank(int size)
        {
            Bitmap b = new Bitmap(size, size);
            // The Graphics is disposed before the bitmap is returned, so nothing keeps drawing on
            // it. The bitmap itself goes to the property that holds it.
            using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.White);
            return b;
        }
        /// <summary>
        /// Get-only properties with initializers build each bitmap once and share it. A caller that
        /// disposes or draws on one changes it for every later reader.
        /// </summary>
        internal static Bitmap Select3 { get; } = Blank(100);
        internal static Bitmap Line3 { get; } = Blank(100);
        internal static Bitmap Rectangle3 { get; } = Blank(100);
        internal static Bitmap Circle3 { get; } = Blank(100);
        internal static Bitmap Circle3P3 { get; } = Blank(100);
        internal static Bitmap ABC { get; } = Blank(100);
        internal static Bitmap C_Chamfer3 { get; } = Blank(100);
        internal static Bitmap R_Chamfer3 { get; } = Blank(100);
        internal static Bitmap Edge3 { get; } = Blank(100);
        internal static Bitmap Trim3 { get; } = Blank(100);
        internal static Bitmap Offset3 { get; } = Blank(100);
        internal static Bitmap Pcopy3 { get; } = Blank(100);
        internal static Bitmap Move3 { get; } = Blank(100);
        internal static Bitmap Origin3 { get; } = Blank(100);
        internal static Bitmap Fit3 { get; } = Blank(100);
        internal static Bitmap Rotate3 { get; } = Blank(100);
        internal static Bitmap Millor3 { get; } = Blank(100);
        internal static Bitmap Group3 { get; } = Blank(100);
        internal static Bitmap Copy3 { get; } = Blank(100);
        internal static Bitmap Rcopy3 { get; } = Blank(100);
        internal static Bitmap Magnify3 { get; } = Blank(100);
        internal static Bitmap Setting3 { get; } = Blank(100);
        internal static Bitmap NCPGM3 { get; } = Blank(100);
        internal static Bitmap Measure31 { get; } = Blank(100);
        internal static Bitmap Arrow { get; } = Blank(100);
        internal static Bitmap Comment { get; } = Blank(100);
        internal static Bitmap AUX1 { get; } = Blank(100);
        internal static Bitmap AUX2 { get; } = Blank(100);

        /// <summary>
        /// The snap marks are 19 by 19, far smaller than the 100 by 100 panel images above.
        /// </summary>
        internal static Bitmap EndPoint { get; } = Blank(19);
        internal static Bitmap MiddlePoint { get; } = Blank(19);
        internal static Bitmap CenterPoint { get; } = Blank(19);
        internal static Bitmap CrossPoint { get; } = Blank(19);
        internal static Bitmap Circle90 { get; } = Blank(19);
        internal static Bitmap RightAngle { get; } = Blank(19);
        internal static Bitmap Parallel1 { get; } = Blank(19);
        internal static Bitmap TanTo { get; } = Blank(19);
        internal static Bitmap dev2 { get; } = Blank(19);
        internal static Bitmap Vertical1 { get; } = Blank(19);
        internal static Bitmap Horizon1 { get; } = Blank(19);
        internal static Bitmap Angle1 { get; } = Blank(19);
    }
}
