/*
 * Holds a pointer to a native options block and exposes two of its fields as properties that read
 * and write through that pointer. Changes therefore take effect in native memory with no managed
 * copy. Disposing frees the block and nulls the pointer.
 */
using System;
namespace Dynamsoft.Barcode
{
  unsafe public partial class ReaderOptions : IDisposable
  {
    #region Implementation Details

    bool m_isDisposed;
    Dynamsoft.BarcodeNative.tagReaderOptions* m_readerOptions;

    /// <summary>
    /// The block stays owned by this object; the returned pointer is invalid once Dispose has freed
    /// it.
    /// </summary>
    internal Dynamsoft.BarcodeNative.tagReaderOptions* GetNative()
    {
      return m_readerOptions;
    }

    private void DisposeUnmanagedResources()
    {
      // ensure we haven't already cleaned up our resources
      if (!m_isDisposed)
      {
        Dynamsoft.BarcodeNative.tagReaderOptions* readerOptions = m_readerOptions;
        if (readerOptions != null)
        {
          Module1.delete(readerOptions);
          m_readerOptions = null;
        }

        // Unlike BarcodeReader, the flag is set even when the pointer was already null.
        m_isDisposed = true;
      }
    }

    /// <summary>
    /// Skips the flag, but the null test on the pointer still keeps a second call from freeing the
    /// block twice.
    /// </summary>
    private void CleanupUnmanagedResources()
    {
        Dynamsoft.BarcodeNative.tagReaderOptions* readerOptions = m_readerOptions;
      if (readerOptions != null)
      {
        Module1.delete(readerOptions);
        m_readerOptions = null;
      }
    }


    #endregion

    #region Public Properties

    /// <summary>
    /// Both properties dereference the pointer without a check, so they are usable only before
    /// Dispose.
    /// </summary>
    public int MaxBarcodesToReadPerPage
    {
      get
      {
        return m_readerOptions->MaxBarcodesToReadPerPage;
      }

      set
      {
        m_readerOptions->MaxBarcodesToReadPerPage =  value;
      }
    }

    public BarcodeFormat BarcodeFormats
    {
      get
      {
        return (BarcodeFormat)m_readerOptions->BarcodeFormats;
      }

      set
      {
        // Flags are combined before storing; for example, CODE_39 | QR_CODE is written as
        // 0x4000001.
        m_readerOptions->BarcodeFormats = (long)value;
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
