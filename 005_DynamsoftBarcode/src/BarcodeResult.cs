using System;

namespace Dynamsoft.Barcode
{
  /// <summary>
  /// Barcode formats.
  /// </summary>
  [Flags]
  public enum BarcodeFormat : long
  {
    /// <summary>
    /// Union of the ten 1D formats below: 0x001 through 0x200 together give 0x3FF.
    /// </summary>
    OneD = 0x3FF,

    CODE_39 = 0x01,
    CODE_128 = 0x02,
    CODE_93 = 0x04,
    CODABAR = 0x08,
    ITF = 0x10,
    EAN_13 = 0x20,
    EAN_8 = 0x40,
    UPC_A = 0x80,
    UPC_E = 0x100,
    INDUSTRIAL_25 = 0x200,
    /// <summary>
    /// Far outside the OneD mask, so testing (value &amp; OneD) never picks up QR.
    /// </summary>
    QR_CODE = 0x4000000,
  };

  /// <summary>
  /// Holds one decoded code; the private constructor means instances are only built inside this
  /// assembly.
  /// </summary>
  public partial class BarcodeResult
  {
    /// <summary>
    /// Returns the barcode format.
    /// </summary>
    public BarcodeFormat BarcodeFormat
    {
      get
      {
        return m_enumFormat;
      }
    }

    /// <summary>
    /// Returns the barcode in text.
    /// </summary>
    public string BarcodeText
    {
      get
      {
        // Decoded text; BarcodeData holds the raw bytes, which can differ from the text for
        // non-ASCII content.
        return m_strText;
      }
    }

    /// <summary>
    /// Returns the barcode in byte array.
    /// </summary>
    public byte[] BarcodeData
    {
      get
      {
        return m_aryData;
      }
    }

    /// <summary>
    /// Gets the boundingbox of the barcode.
    /// </summary>
    public System.Drawing.Rectangle BoundingRect
    {
      get
      {
         return m_boundingRect;
      }
    }
    /// <summary>
    /// Gets the ResultPoints of the barcode.
    /// </summary>
    public System.Drawing.Point[] ResultPoints
    {
      get
      {
        return m_resultPoints;
      }
    }

    /// <summary>
    /// Gets the page number that the barcode is on.
    /// </summary>
    public int PageNumber
    {
      get
      {
        // Page the code was found on, for multipage images such as TIFF; set only inside this
        // assembly.
        return m_iPageNumber;
      }
      internal set
      {
        m_iPageNumber = value;
      }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    private BarcodeResult()
    {
        m_isDisposed = false;
    }

    #region Implementation Details
    BarcodeFormat m_enumFormat;
    string m_strText;
    byte[] m_aryData;
    System.Drawing.Rectangle m_boundingRect;
    System.Drawing.Point[] m_resultPoints;
    int m_iPageNumber;
    bool m_isDisposed;
    #endregion Implementation Details

  }      
}
