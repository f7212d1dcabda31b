using System.Drawing;
using System.Text;
using Xunit;

// Mono's Windows Forms and libgdiplus are not safe to drive from several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MidaDex.CF.LinearBarcode.Tests
{
    /// <summary>
    /// Renders a symbol with X = 2 px (XDimensionCM 0.06 at 96 dpi), wide elements 3X and bars
    /// 3 cm tall, and reads a pixel row back as element widths in modules.
    /// </summary>
    static class Bars
    {
        public const int BelowDemo = 60;

        public static Barcode Make(Barcode.Symbologies symbology, string data)
        {
            Barcode barcode = new Barcode();
            barcode.SymbologyID = symbology;
            barcode.DataToEncode = data;
            barcode.XDimensionCM = "0.06";
            barcode.NarrowToWideRatio = "3";
            barcode.BarHeightCM = "3";
            return barcode;
        }

        public static bool Dark(Bitmap bmp, int x, int y)
        {
            return bmp.GetPixel(x, y).GetBrightness() < 0.5f;
        }

        /// <summary>
        /// Dark pixels in the rows from top to bottom (exclusive).
        /// </summary>
        public static int Ink(Bitmap bmp, int top, int bottom)
        {
            int dark = 0;
            for (int y = top; y < bottom; y++)
                for (int x = 0; x < bmp.Width; x++)
                    if (Dark(bmp, x, y))
                        dark++;
            return dark;
        }

        /// <summary>
        /// Widths of the bars and spaces along row y, from the first bar to the last, one digit a
        /// module; a width that is not a whole number of modules shows as "?".
        /// </summary>
        public static string Row(Bitmap bmp, int y)
        {
            StringBuilder widths = new StringBuilder();
            int x = 0;
            int last = bmp.Width - 1;
            while (x <= last && !Dark(bmp, x, y))
                x++;
            while (last >= x && !Dark(bmp, last, y))
                last--;
            while (x <= last)
            {
                bool dark = Dark(bmp, x, y);
                int start = x;
                while (x <= last && Dark(bmp, x, y) == dark)
                    x++;
                int run = x - start;
                widths.Append(run % 2 == 0 ? (char)('0' + run / 2) : '?');
            }
            return widths.ToString();
        }

        public static string Row(Barcode barcode)
        {
            return Row(barcode.BMPPicture, BelowDemo);
        }

        public static string Row(Barcode.Symbologies symbology, string data)
        {
            return Row(Make(symbology, data));
        }

        /// <summary>
        /// The x of the first bar, on the row below the DEMO mark.
        /// </summary>
        public static int FirstBar(Bitmap bmp)
        {
            int x = 0;
            while (!Dark(bmp, x, BelowDemo))
                x++;
            return x;
        }

        /// <summary>
        /// Postnet and Planet: "1" for each bar that reaches row tall, "0" for each bar that only
        /// reaches row low, left to right.
        /// </summary>
        public static string Heights(Bitmap bmp, int low, int tall)
        {
            StringBuilder heights = new StringBuilder();
            for (int x = 0; x < bmp.Width; x++)
                if (Dark(bmp, x, low) && (x == 0 || !Dark(bmp, x - 1, low)))
                    heights.Append(Dark(bmp, x, tall) ? '1' : '0');
            return heights.ToString();
        }
    }
}
