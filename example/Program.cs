using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using MidaDex.CF.LinearBarcode;

namespace Example
{
    /// <summary>
    /// Hosts one Barcode: Example.exe SYMBOLOGY DATA [OUT.png]. With a .png path it saves
    /// BMPPicture there and exits; otherwise it shows the control on a form.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Barcode barcode = new Barcode();
            barcode.SymbologyID = (Barcode.Symbologies)Enum.Parse(typeof(Barcode.Symbologies), args[0]);
            barcode.DataToEncode = args[1];
            barcode.FitControlToBarcode = true;

            if (args.Length > 2)
            {
                barcode.BMPPicture.Save(args[2], ImageFormat.Png);
                return;
            }

            Form form = new Form();
            form.Text = args[0] + " " + args[1];
            form.Controls.Add(barcode);
            Application.Run(form);
        }
    }
}
