/*
 * Checks that the BarcodeReader wrapper refuses work when no licence key is accepted, and how its
 * exceptions are formed. Each test runs a constructor, a LicenseKeys assignment or a decode call
 * up to the licence check and expects a BarcodeReaderException with a fixed code and message.
 * Reader options can still be read and changed, and errors that are not licence errors keep their
 * own message.
 */
using System;
using System.Drawing;
using Dynamsoft.Barcode;
using Xunit;

namespace Dynamsoft.Barcode.Tests
{
  /// <summary>
  /// Compiled against each version of the wrapper (004 and 005). The engine's stand-in accepts no
  /// licence key, so the jobs are tried up to its check.
  /// </summary>
  public class BarcodeReaderTests
  {
    /// <summary>
    /// Fails the test unless the action throws exactly BarcodeReaderException with the licence code
    /// and this exact message.
    /// </summary>
    static void AssertLicenseInvalid(Action action)
    {
      BarcodeReaderException ex = Assert.Throws<BarcodeReaderException>(action);
      Assert.Equal(ErrorCode.DBR_LICENSE_INVALID, ex.Code);
      Assert.Equal("Invalid license.", ex.Message);
    }

    [Fact]
    public void TrialAndKeyAreRefused()
    {
      AssertLicenseInvalid(() => new BarcodeReader());
      AssertLicenseInvalid(() => new BarcodeReader("ANY-KEY"));
    }

    [Fact]
    public void LicenseKeysStoresTheRefusedKeyThenThrows()
    {
      // A null key constructs without throwing, unlike the two constructors above, so the reader
      // can be used for the checks that follow.
      using (BarcodeReader reader = new BarcodeReader(null))
      {
        AssertLicenseInvalid(() => reader.LicenseKeys = "ANY-KEY");
        // The setter keeps the assigned key even though it then throws.
        Assert.Equal("ANY-KEY", reader.LicenseKeys);
      }
    }

    [Fact]
    public void DecodeWithoutAcceptedKeyIsRefused()
    {
      using (BarcodeReader reader = new BarcodeReader(null))
      using (Bitmap bitmap = new Bitmap(8, 8))
      {
        // The option defaults to 1 and can be changed without an accepted key.
        Assert.Equal(1, reader.ReaderOptions.MaxBarcodesToReadPerPage);
        reader.ReaderOptions.MaxBarcodesToReadPerPage = 5;
        Assert.Equal(5, reader.ReaderOptions.MaxBarcodesToReadPerPage);
        AssertLicenseInvalid(() => reader.DecodeFile("image.png"));
        AssertLicenseInvalid(() => reader.DecodeFileRect("image.png", new Rectangle(0, 0, 4, 4)));
        AssertLicenseInvalid(() => reader.DecodeBitmap(bitmap));
        AssertLicenseInvalid(() => reader.DecodeBitmapRect(bitmap, new Rectangle(0, 0, 4, 4)));
      }
    }

    [Fact]
    public void WrappedExceptionKeepsItsMessage()
    {
      using (BarcodeReader reader = new BarcodeReader(null))
      {
        // A null bitmap comes back wrapped with the system exception code, carrying the .NET null
        // reference message; StartsWith allows trailing text.
        BarcodeReaderException ex = Assert.Throws<BarcodeReaderException>(() => reader.DecodeBitmap(null));
        Assert.Equal(ErrorCode.DBR_SYSTEM_EXCEPTION, ex.Code);
        Assert.StartsWith("Object reference not set to an instance of an object", ex.Message);
      }
    }

    [Fact]
    public void UnknownCodeReportsTheUnknownError()
    {
      BarcodeReaderException ex = new BarcodeReaderException();
      // A code outside the enum falls back to the generic message.
      ex.Code = (ErrorCode)(-42);
      Assert.Equal("Unkown Error", ex.Message);
    }
  }
}
