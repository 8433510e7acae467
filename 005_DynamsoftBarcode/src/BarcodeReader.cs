/*
 * Wraps a native barcode reader object in a disposable managed class. Construction allocates and
 * constructs the native reader, applies the license key and creates a ReaderOptions. Dispose runs
 * the native destructor and frees the reader. Every failure reaches callers as a
 * BarcodeReaderException, which either wraps a managed exception or carries the engine's error
 * code. The four decode methods only choose a rectangle and forward to DecodeFileInner or
 * DecodeBitmapInner, so they depend on the native pointer created here and must be called before
 * Dispose.
 */
using System;
using System.Drawing;

namespace Dynamsoft.Barcode
{
  unsafe public partial class BarcodeReader : IDisposable
  {
    private void Init(string strLicenseKey)
    {
      m_isDisposed = false;
      m_isThrowException = true;
      int ret = (int)ErrorCode.DBR_SUCCESS;
      try
      {
          // If the native constructor throws, the storage is released with Module1.delete and the
          // exception is rethrown, so the storage is not left behind. A null allocation leaves
          // m_barcodeReader null.
          Dynamsoft.BarcodeNative.CBarcodeReader* barcodeReader = (Dynamsoft.BarcodeNative.CBarcodeReader*)Module1.@new(4u);
        try { m_barcodeReader = barcodeReader != null ? Module1.CBarcodeReader__ctor(barcodeReader) : null; }
        catch { Module1.delete(barcodeReader); throw; }

        m_readerOptions = new ReaderOptions();
        m_strLicenseKey = strLicenseKey;

        sbyte* pstrLicense = Common.StringToCharP(strLicenseKey);
        // StringToCharP returns a null pointer for a null key; in that case InitLicense is skipped
        // and ret stays at success, so no error is raised.
        if (pstrLicense != null)
          ret = Module1.CBarcodeReader_InitLicense(m_barcodeReader, pstrLicense);
      }
      catch (Exception ex)
      {
        // Any exception in the try, including a BarcodeReaderException from StringToCharP, is
        // rewrapped with code DBR_SYSTEM_EXCEPTION and keeps the original message.
        BarcodeReaderException.ThrowException(ex);
      }
      // The engine code is checked after the try, so its BarcodeReaderException is not caught and
      // rewrapped by the catch above.
      if (ret != (int)ErrorCode.DBR_SUCCESS)
      {
        BarcodeReaderException.ThrowException((ErrorCode)ret);
      }
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="strLicenseKey"></param>
    public BarcodeReader(string strLicenseKey)
    {
      Init(strLicenseKey);
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public BarcodeReader()
    {
      Init("");
    }

    #region Implementation Details

    bool m_isDisposed;
    bool m_isThrowException;

    Dynamsoft.BarcodeNative.CBarcodeReader* m_barcodeReader;
    /// <summary>
    /// m_isDisposed is set only when a native reader was actually freed. Nulling the pointer is
    /// what makes a repeated call do nothing.
    /// </summary>
    private void DisposeUnmanagedResources()
    {
      // ensure we haven't already cleaned up our resources
      if (!m_isDisposed)
      {
        Dynamsoft.BarcodeNative.CBarcodeReader* barcodeReader = m_barcodeReader;
        if (barcodeReader != null)
        {
          Module1.CBarcodeReader_dtor(barcodeReader);
          Module1.delete(barcodeReader);
          m_barcodeReader = null;
          m_isDisposed = true;
        }
      }
    }

    /// <summary>
    /// Performs the same release as DisposeUnmanagedResources but without the flag check. The null
    /// test on the pointer alone prevents a second destructor call and free.
    /// </summary>
    private void CleanupUnmanagedResources()
    {
      Dynamsoft.BarcodeNative.CBarcodeReader* barcodeReader = m_barcodeReader;
      if (barcodeReader != null)
      {
        Module1.CBarcodeReader_dtor(barcodeReader);
        Module1.delete(barcodeReader);
        m_barcodeReader = null;
        m_isDisposed = true;
      }
    }

    

    #endregion

    #region Public Properties
    string m_strLicenseKey;
    public string LicenseKeys
    {
      get
      {
        return m_strLicenseKey;
      }
      set
      {
        ErrorCode ret=ErrorCode.DBR_SUCCESS;
        try
        {
          sbyte* pstrLicense = Common.StringToCharP(value);
          if (pstrLicense != null)
          {
            ret = (ErrorCode)Module1.CBarcodeReader_InitLicense(m_barcodeReader, pstrLicense);
          }
          // The stored key is updated before the engine code is checked, so a non-success code
          // still leaves the new key in LicenseKeys. Only an exception from the conversion or the
          // native call keeps the old key.
          m_strLicenseKey=value;
        }
        catch (Exception ex)
        {
         BarcodeReaderException.ThrowException(ex);
        }
        if (ret != ErrorCode.DBR_SUCCESS)
        {
            BarcodeReaderException.ThrowException(ret);
        }

      }
    }

    public BarcodeResult[] DecodeFile(string strFileName)
    {
      // Differs from DecodeFileRect only in passing the fixed Rectangle(0, 0, -1, -1) instead of a
      // caller rectangle; DecodeBitmap relates to DecodeBitmapRect the same way.
      Rectangle rect = new Rectangle(0, 0, -1, -1);
      return DecodeFileInner(strFileName, rect);
    }

    public BarcodeResult[] DecodeFileRect(string strFileName, Rectangle rect)
    {
        return DecodeFileInner(strFileName, rect);
    }

    public BarcodeResult[] DecodeBitmap(System.Drawing.Bitmap bitmap)
    {
      Rectangle rect = new Rectangle(0, 0, -1, -1);
      return DecodeBitmapInner(bitmap,rect);
    }

    public BarcodeResult[] DecodeBitmapRect(System.Drawing.Bitmap bitmap,System.Drawing.Rectangle rect)
    {
        return DecodeBitmapInner(bitmap, rect);
    }
    private ReaderOptions m_readerOptions;

    public ReaderOptions ReaderOptions
    {
      get
      {
        return m_readerOptions;
      }

      // Only swaps the reference; neither the old nor the new ReaderOptions is disposed here.
      set
      {
        m_readerOptions = value;
      }
    }
    #endregion

    #region IDisposable Implementation

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeUnmanagedResources();
        }
        else
        {
            CleanupUnmanagedResources();
        }
    }

    public void Dispose()
    {
      // call the virtual Dispose method; indicate
      // that Dispose (not the finalizer)
      // triggered this cleanup of unmanaged resources
      Dispose(true);

      // inform the GC that Dispose was called, so
      // finalize will not run
      GC.SuppressFinalize(this);
    }
    #endregion	
  }

}
