using System;
using Dynamsoft.Barcode;

namespace DynamsoftBarcodeExample
{
  /// <summary>
  /// Reads the barcodes of the image files named on the command line:
  ///   [-key LICENSEKEY] image...
  /// With no key the reader is made with the trial constructor.
  /// </summary>
  class Program
  {
    static int Main(string[] args)
    {
      int first = (args.Length >= 2 && args[0] == "-key") ? 2 : 0;
      try
      {
        using (BarcodeReader reader = first == 2 ? new BarcodeReader(args[1]) : new BarcodeReader())
        {
          reader.ReaderOptions.MaxBarcodesToReadPerPage = 10;
          for (int i = first; i < args.Length; i++)
          {
            BarcodeResult[] results = reader.DecodeFile(args[i]);
            Console.WriteLine(args[i] + ": " + results.Length + " barcode(s)");
            foreach (BarcodeResult result in results)
              Console.WriteLine("  " + result.BarcodeFormat + " \"" + result.BarcodeText + "\" at " + result.BoundingRect + ", page " + result.PageNumber);
          }
        }
      }
      catch (BarcodeReaderException ex)
      {
        Console.WriteLine(ex.Code + " (" + (int)ex.Code + "): " + ex.Message);
        return 1;
      }
      return 0;
    }
  }
}
