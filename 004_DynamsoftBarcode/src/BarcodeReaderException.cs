/*
 * Turns barcode reader error codes into exceptions that carry fixed message text. A static table,
 * filled once in the static constructor, supplies that text. Setting Code looks the text up in the
 * table, while SetException copies the message, trace, source and help link from an inner
 * exception instead. Internal callers use the two ThrowException overloads, which build an
 * instance, fill it from either a code or an inner exception, and throw it.
 */
using System.Collections;
using System;

namespace Dynamsoft.Barcode
{
	/// <summary>
	/// Carries an ErrorCode with a fixed message per known code; Message and StackTrace return
	/// stored fields, so a wrapped failure can report its own text and trace, and one raised from a
	/// code reports the trace of its throw site.
	/// </summary>
	public class BarcodeReaderException : Exception
	{
		/// <summary>
		/// For internal using only.
		/// </summary>
		internal void SetException(Exception exp)
		{
			if (exp != null)
			{
				// Every wrapped exception reports this code, and its text comes from the inner
				// exception rather than from the table.
				m_enumErrorCode = ErrorCode.DBR_SYSTEM_EXCEPTION;
				m_strErrorString = exp.Message;
				// Stored because the overridden StackTrace returns this field, when set, rather
				// than the trace of the throw site.
				m_strStackTrace = exp.StackTrace;

				Source = exp.Source;
				HelpLink = exp.HelpLink;
				
			}
			
		}

		internal static void ThrowException(ErrorCode ec)
		{
			BarcodeReaderException e = new BarcodeReaderException();
			// Assigning through the property rather than the field also refreshes the message
			// text. The trace field stays empty, so StackTrace reports this throw site.
			e.Code = ec;
			throw e;
		}

		internal static void ThrowException(Exception exp)
		{
			BarcodeReaderException e = new BarcodeReaderException();
			e.SetException(exp);
			throw e;
		}

		public BarcodeReaderException()
		{
			// A new instance reads as DBR_SUCCESS with the "Successful." text until Code or
			// SetException overwrites it.
			this.m_enumErrorCode = ErrorCode.DBR_SUCCESS;
			this.m_strErrorString = (string)m_hashError[ErrorCode.DBR_SUCCESS];
			this.m_strStackTrace = "";
		}


		static BarcodeReaderException()
		{
			m_hashError = null;

			if (m_hashError == null)
			{
				// Keys are boxed ErrorCode values, so lookups must also pass ErrorCode values.
				// Hashtable.Add throws on a repeated key, so each code can be listed only once.
				m_hashError = new Hashtable();
				m_hashError.Add(ErrorCode.DBR_SUCCESS,                  "Successful.");
				m_hashError.Add(ErrorCode.DBR_UNKNOWN,					"Unkown Error");
				m_hashError.Add(ErrorCode.DBR_NOMEMORY,                 "Not enough memory to perform operation.");
				m_hashError.Add(ErrorCode.DBR_NULL_REFERENCE,           "Null pointer.");
				m_hashError.Add(ErrorCode.DBR_LICENSE_INVALID,          "Invalid license.");
				m_hashError.Add(ErrorCode.DBR_LICENSE_EXPIRED,          "Expired license.");
				m_hashError.Add(ErrorCode.DBR_FILE_NOT_FOUND,           "File not found.");
				m_hashError.Add(ErrorCode.DBR_FILETYPE_NOT_SUPPORT,     "File type is not support yet.");
				m_hashError.Add(ErrorCode.DBR_BPP_NOT_SUPPORT,          "Bits per pixel is not support.");
				m_hashError.Add(ErrorCode.DBR_INDEX_INVALID,            "Index is invalid.");
				m_hashError.Add(ErrorCode.DBR_BARCODE_FORMAT_INVALID,   "Barcode format is invalid.");
				
				m_hashError.Add(ErrorCode.DBR_CUSTOM_REGION_INVALID,    "Input region parameter is invalid.");
				m_hashError.Add(ErrorCode.DBR_MAX_BARCODE_NUMBER_INVALID, "Max barcode number is invalid.");
				m_hashError.Add(ErrorCode.DBR_IMAGE_READ_FAIL,			"Image Read Failed.");
				m_hashError.Add(ErrorCode.DBR_TIFF_READ_FAIL,			"Tiff Image Read Failed.");
				m_hashError.Add(ErrorCode.DBR_FULL_USE_TRIAL_LICENSE,   "You are running a full version but the license is for trial version. Please input your full license instead.");
				m_hashError.Add(ErrorCode.DBR_TRIAL_USE_FULL_LICENSE,   "You are running a trial version but the license is for full version. Please install a full version of Barcode Reader.");
				m_hashError.Add(ErrorCode.DBR_QR_LICENSE_INVALID,	    "You do not have a valid QR Barcode license.");
				m_hashError.Add(ErrorCode.DBR_1D_LICENSE_INVALID,		"You do not have a valid 1D Barcode license.");
			}
		}

		public ErrorCode Code
		{
			set
			{
				m_enumErrorCode = value;
				// An unmapped code reports the DBR_UNKNOWN text.
				if (m_hashError.Contains(value))
				{
					m_strErrorString = (string)m_hashError[value];
				}
				else
				{
					m_strErrorString = (string)m_hashError[ErrorCode.DBR_UNKNOWN];
				}
			}
			get
			{
				return m_enumErrorCode;
			}
		}

		public override string Message
		{
			get
			{
				// Ignores base.Message and returns whatever the constructor, the Code setter or
				// SetException last stored.
				return m_strErrorString;
			}
		}

		public override string StackTrace
		{
			// A wrapped exception whose inner trace was null or empty also falls back to its own
			// throw-site trace here.
			get { return string.IsNullOrEmpty(m_strStackTrace) ? base.StackTrace : m_strStackTrace; }
		}

		private string m_strErrorString;
		private ErrorCode m_enumErrorCode;
		private string m_strStackTrace;


		/// <summary>
		/// Shared by all instances; the code here only reads it after the static constructor has
		/// filled it.
		/// </summary>
		private static Hashtable m_hashError;
	}
}
