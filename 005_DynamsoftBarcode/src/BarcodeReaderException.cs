/*
 * Turns engine error codes and managed exceptions into one exception type that carries a code and
 * a message. A static table maps each ErrorCode to its text, and setting Code looks the text up
 * there. Wrapping a managed exception instead copies its message, source, help link and stack
 * trace. Both ThrowException helpers build the exception and throw it in one step and never
 * return, so code after a call to them runs only when nothing was thrown.
 */
using System;

namespace Dynamsoft.Barcode
{
  public class BarcodeReaderException : Exception
  {
    /// <summary>
    /// Static and filled before any instance exists, so instance constructors and the Code setter
    /// read it without a null check.
    /// </summary>
    static private System.Collections.Hashtable m_hashError;
    private string m_strErrorString;
    private ErrorCode m_enumErrorCode;
    private string m_strStackTrace;

    internal void SetException(System.Exception exp)
    {
      // A null exception leaves the default success code and text in place.
      if (exp != null)
      {
        // Fields are set directly rather than through Code because the table has no entry for
        // DBR_SYSTEM_EXCEPTION; the setter would replace the wrapped message with the
        // unknown-error text.
        m_enumErrorCode = ErrorCode.DBR_SYSTEM_EXCEPTION;
        m_strErrorString = exp.Message;
        m_strStackTrace = exp.StackTrace;
        Source = exp.Source;
        HelpLink = exp.HelpLink;
      }
    }
    
    internal static void ThrowException(ErrorCode ec)
    {
      // Going through the Code setter picks the matching message; for example, DBR_FILE_NOT_FOUND
      // yields "File not found.".
      BarcodeReaderException be = new BarcodeReaderException();
      be.Code = ec;
      throw be;
    }

    internal static void ThrowException(System.Exception exp)
    {
      BarcodeReaderException be = new BarcodeReaderException();
      be.SetException(exp);
      throw be;
    }

    public BarcodeReaderException()
    {
      // A bare instance reports success until Code or SetException changes it. The empty trace
      // makes StackTrace fall back to the base trace.
      m_enumErrorCode = ErrorCode.DBR_SUCCESS;
      m_strErrorString = (string)m_hashError[ErrorCode.DBR_SUCCESS];
      m_strStackTrace = "";
    }
    /// <summary>
    /// Fills the shared code-to-message table once per process; every code in ErrorCode that the
    /// engine reports has an entry, and any other code reports the unknown-error text.
    /// </summary>
    static BarcodeReaderException()
    {
      m_hashError = null; 
        if (m_hashError == null)
      {
        m_hashError = new System.Collections.Hashtable();
        m_hashError.Add(ErrorCode.DBR_SUCCESS, "Successful.");
        m_hashError.Add(ErrorCode.DBR_UNKNOWN, "Unkown Error");
        m_hashError.Add(ErrorCode.DBR_NOMEMORY, "Not enough memory to perform operation.");
        m_hashError.Add(ErrorCode.DBR_NULL_REFERENCE, "Null pointer.");
        m_hashError.Add(ErrorCode.DBR_LICENSE_INVALID, "Invalid license.");
        m_hashError.Add(ErrorCode.DBR_LICENSE_EXPIRED, "Expired license.");
        m_hashError.Add(ErrorCode.DBR_FILE_NOT_FOUND, "File not found.");
        m_hashError.Add(ErrorCode.DBR_FILETYPE_NOT_SUPPORT, "File type is not support yet.");
        
        m_hashError.Add(ErrorCode.DBR_BPP_NOT_SUPPORT, "Bits per pixel is not support.");
        m_hashError.Add(ErrorCode.DBR_INDEX_INVALID, "Index is invalid.");
        m_hashError.Add(ErrorCode.DBR_BARCODE_FORMAT_INVALID, "Barcode format is invalid.");
        
        m_hashError.Add(ErrorCode.DBR_CUSTOM_REGION_INVALID, "Input region parameter is invalid.");
        m_hashError.Add(ErrorCode.DBR_MAX_BARCODE_NUMBER_INVALID, "Max barcode number is invalid.");
        
        m_hashError.Add(ErrorCode.DBR_IMAGE_READ_FAIL, "Image Read Failed.");
        m_hashError.Add(ErrorCode.DBR_TIFF_READ_FAIL, "Tiff Image Read Failed.");
        m_hashError.Add(ErrorCode.DBR_FULL_USE_TRIAL_LICENSE, "You are running a full version but the license is for trial version. Please input your full license instead.");
        m_hashError.Add(ErrorCode.DBR_TRIAL_USE_FULL_LICENSE, "You are running a trial version but the license is for full version. Please install a full version of Barcode Reader.");
        m_hashError.Add(ErrorCode.DBR_QR_LICENSE_INVALID, "You do not have a valid QR Barcode license.");
        m_hashError.Add(ErrorCode.DBR_1D_LICENSE_INVALID, "You do not have a valid 1D Barcode license.");
      }      
    }
    public ErrorCode Code
    {
      get
      {
        return m_enumErrorCode;
      }
      set
      {
        m_enumErrorCode = value;
        // Unknown codes report the unknown-error text.
        if (m_hashError.Contains(value))
        {
          m_strErrorString = (string)m_hashError[value];
        }
        else
        {
          m_strErrorString = (string)m_hashError[ErrorCode.DBR_UNKNOWN];
        }
      }
    }
    /// <summary>
    /// The base Exception message is never set, so Message comes only from this field.
    /// </summary>
    public override string Message
    {
      get
      {
        return m_strErrorString;
      }
    }

    public override string StackTrace
    {
      get
      {
        // A trace copied from a wrapped exception takes precedence, so callers see where the
        // original failure happened rather than where it was rethrown.
        return string.IsNullOrEmpty(m_strStackTrace) ? base.StackTrace : m_strStackTrace;
      }
    }

  }
}
