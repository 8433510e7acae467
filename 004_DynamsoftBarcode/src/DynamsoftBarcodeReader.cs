using System;
using System.Drawing;
using Dynamsoft.BarcodeNative;

namespace Dynamsoft.Barcode
{
    class Common
    {
        public Common() { }

        public static unsafe sbyte* StringToCharP(string str)
        {
            sbyte* cP = null;
            try
            {
                // Characters not representable in the system ANSI code page are converted lossily.
                IntPtr strHGlobalAnsi = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(str);
                cP = (sbyte*)strHGlobalAnsi.ToPointer();
            }
            catch (System.Exception ex)
            {
                BarcodeReaderException.ThrowException(ex);
            }
            return cP;
        }

        public static unsafe string CharPToString(sbyte* pchar)
        {
            string str = null;
            try
            {
                IntPtr ptr = new IntPtr(pchar);
                // A null pointer yields a null string rather than an exception.
                str = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);
            }
            catch (System.Exception ex)
            {
                BarcodeReaderException.ThrowException(ex);
            }
            return str;
        }

        public static unsafe byte[] CharPToByteArray(sbyte* pchar, int length)
        {
            byte[] bts = null;
            try
            {
                // A null pointer or a length of zero or less returns null, not an empty array.
                // Callers must handle null.
                if (length > 0 && pchar != null)
                {
                    bts = new byte[length];
                    System.Runtime.InteropServices.Marshal.Copy((IntPtr)pchar, bts, 0, length);
                }
            }
            catch (System.Exception ex)
            {
                BarcodeReaderException.ThrowException(ex);
            }
            return bts;
        }
    }

    /* Stores a set of parameters which affect the performance of barcode identification.
       Instance: 
       reader.ReaderOptions.MaxBarcodesToReadPerPage = 1; */
    public partial class ReaderOptions : IDisposable
    {
        bool m_isDisposed = false;
        private unsafe tagReaderOptions* m_readerOptions;

        internal unsafe tagReaderOptions* GetNative()
        {
            return m_readerOptions;
        }

        private unsafe void DisposeEx()
        {
            // After the first call the flag blocks further work, and the pointer is also cleared,
            // so the block is freed at most once.
            if (!m_isDisposed)
            {
                tagReaderOptions* ptr = m_readerOptions;
                if (ptr != null)
                {
                    Module1.delete(ptr);
                    m_readerOptions = null;
                }
                m_isDisposed = true;
            }
        }

        ~ReaderOptions()
        {
            // Finalizer calls Dispose(false)
            Dispose(false);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]

        /* Call Dispose(true) from Dispose(), which is called by the application's code.
         * Call Dispose (false) is called from finalizer to release the unmanaged resource. */
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeEx();
            }
            else
            {
                // Only the native pointer is touched here. Other managed objects may already be
                // finalized when this runs.
                DisposeInFinalizer();
            }
        }

        private unsafe void DisposeInFinalizer()
        {
            // The finalizer path checks only the pointer. DisposeEx clears it, so an explicit
            // Dispose followed by finalization frees nothing twice.
            tagReaderOptions* ptr = m_readerOptions;
            if (ptr != null)
            {
                Module1.delete(ptr);
                m_readerOptions = null;
            }
        }

        /// <summary>
        /// Indicates the maximum number of barcodes to be found with the decode method.
        /// </summary>
        /// <value>The maximum number of barcodes to be found. <br />Integer type; the default value is 1.</value>
        public unsafe int MaxBarcodesToReadPerPage
        {
            get
            {
                // The count is the first int of the native options block, so this relies on that
                // field sitting at offset 0. The pointer is read directly, so it must be non-null,
                // and the object must not have been disposed.
                return *((int*)m_readerOptions);
            }
            set
            {
                *((int*)m_readerOptions) = value;
            }
        }

        /* Implementation of IDisposable. */
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after an explicit dispose, so the native block is not
            // revisited on the finalizer thread.
            GC.SuppressFinalize(this);
        }
    }

    /* Barcode formats supported. */
    [Flags]
    public enum BarcodeFormat : long
    {
        /// <summary>
        /// Values are single bits under [Flags], so formats can be OR-ed together, for example
        /// CODE_128 | QR_CODE = 0x4000002.
        /// </summary>
        QR_CODE = 0x4000000L,
        INDUSTRIAL_25 = 0x200L,
        UPC_E = 0x100L,
        UPC_A = 0x80L,
        EAN_8 = 0x40L,
        EAN_13 = 0x20L,
        ITF = 0x10L,
        CODABAR = 8L,
        CODE_93 = 4L,
        CODE_128 = 2L,
        CODE_39 = 1L,
        /// <summary>
        /// OneD is the union of bits 0 through 9 (0x001 to 0x200), which covers every format from
        /// CODE_39 up to INDUSTRIAL_25. QR_CODE (0x4000000) is not part of it.
        /// </summary>
        OneD = 0x3FFL,
    };

    /* The format of a barcode image, such as a bitmap in Microsoft Windows.*/
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
    internal struct DOTNET_BITMAPINFORHEADER
    {
        public int iSize;
        public int iWidth;
        public int iHeight;
        public System.Int16 iPlanes;
        public System.Int16 iBitCount;
        public int iCompression;
        public int iSizeImage;
        public int iXpelsPerMeter;
        public int iYPelsPerMeter;
        public int iClrUsed;
        public int iClrImportant;
    }

    /* The detail of the decode exception if the decode method fails */
    public enum ErrorCode : int
    {
        /* System level error: */
        DBR_SYSTEM_EXCEPTION = 1,

        /* Dynamsoft Barcode Reader error: */
        DBR_1D_LICENSE_INVALID = -10017,
        DBR_QR_LICENSE_INVALID = -10016,
        DBR_TRIAL_USE_FULL_LICENSE = -10015,
        DBR_FULL_USE_TRIAL_LICENSE = -10014,
        DBR_TIFF_READ_FAIL = -10013,
        DBR_IMAGE_READ_FAIL = -10012,
        DBR_MAX_BARCODE_NUMBER_INVALID = -10011,
        DBR_CUSTOM_REGION_INVALID = -10010,
        DBR_BARCODE_FORMAT_INVALID = -10009,
        DBR_INDEX_INVALID = -10008,
        DBR_BPP_NOT_SUPPORT = -10007,
        DBR_FILETYPE_NOT_SUPPORT = -10006,
        DBR_FILE_NOT_FOUND = -10005,
        DBR_LICENSE_EXPIRED = -10004,
        DBR_LICENSE_INVALID = -10003,
        DBR_NULL_REFERENCE = -10002,
        DBR_NOMEMORY = -10001,
        DBR_UNKNOWN = -10000,

        /* Success: */
        DBR_SUCCESS = 0
    }

    /*
     * this class holds the results of barcode identification
     */
    public partial class BarcodeResult
    {
        BarcodeFormat m_enumFormat;
        string m_strText;
        byte[] m_aryData;
        System.Drawing.Rectangle m_boundingRect;
        System.Drawing.Point[] m_resultPoints;
        int m_iPageNumber;

        bool m_isDisposed;

        /// <summary>
        /// Instances are created only inside this class. Callers receive them from the decode
        /// methods.
        /// </summary>
        private BarcodeResult()
        {
            m_isDisposed = false;
        }

        /// <summary>
        /// Gets the barcode format.
        /// </summary>
        /// <value>The barcode format.</value>
        public BarcodeFormat BarcodeFormat
        {
            get { return m_enumFormat; }
        }

        /// <summary>
        /// Gets the text embedded in the barcode.
        /// </summary>
        /// <value>The barcode text with the <see cref="T:System.String"/> type.</value>
        public String BarcodeText
        {
            get { return m_strText; }
        }

        /// <summary>
        /// Gets the data buffer that contains the decode result.
        /// </summary>
        /// <value>The barcode data.<br /> Byte array (byte[]); extended encodings are supported</value>
        public byte[] BarcodeData
        {
            get { return m_aryData; }
        }

        /// <summary>
        /// Gets the location of the barcode in the image file.
        /// </summary>
        /// <value>The bounding rect.</value>
        public System.Drawing.Rectangle BoundingRect
        {
            get { return m_boundingRect; }
        }

        /// <summary>
        /// Gets the coordinate information in the upper-left corner, upper-right corner, lower-right corner, and lower-left corner of the barcode result.
        /// </summary>
        /// <value>The result points.</value>
        public System.Drawing.Point[] ResultPoints
        {
            get { return m_resultPoints; }
        }

        /// <summary>
        /// Gets the page number of the barcode in the file.
        /// </summary>
        /// <value>The page number starting from 0.<br /> Integer type.</value>
        public int PageNumber
        {
            get { return m_iPageNumber; }
            // The page number is assigned from inside the assembly, starting from 0. Callers can
            // only read it.
            internal set { m_iPageNumber = value; }
        }
    }

    public partial class BarcodeReader : IDisposable
    {
        bool m_isDisposed;

        bool m_isThrowException;

        private unsafe CBarcodeReader* m_barcodeReader;

        private string m_strLicenseKey;

        private ReaderOptions m_readerOptions;

        private unsafe void Init(string strLicenseKey)
        {
            ErrorCode res = ErrorCode.DBR_SUCCESS;
            m_isDisposed = false;
            m_isThrowException = true;

            try
            {
                // Raw storage is allocated first and constructed in place below. This lets the
                // storage be released if construction throws.
                CBarcodeReader* allocated = (CBarcodeReader*)Module1.@new((ulong)sizeof(CBarcodeReader));

                bool succeededInConstructing = false;
                try
                {
                    // If allocation returned null, the reader pointer becomes null without
                    // throwing. Later native calls then receive a null reader.
                    m_barcodeReader = (null != allocated) ? Module1.CBarcodeReader__ctor(allocated) : null;
                    succeededInConstructing = true;
                }
                finally
                {
                    // The storage is released only when CBarcodeReader__ctor threw. On success,
                    // m_barcodeReader owns it and CBarcodeReader_dtor/delete release it on dispose.
                    if (!succeededInConstructing) Module1.delete(allocated);
                }

                this.m_readerOptions = new ReaderOptions();

                this.m_strLicenseKey = strLicenseKey;
                // The key is passed as an ANSI string. A null key converts to a null pointer, so
                // loading is skipped and res stays DBR_SUCCESS.
                sbyte* szLicenseKey = Common.StringToCharP(strLicenseKey);
                if (szLicenseKey != null)
                {
                    res = (ErrorCode)Module1.CBarcodeReader_InitLicense(m_barcodeReader, szLicenseKey);
                }
            }
            catch (System.Exception ex)
            {
                BarcodeReaderException.ThrowException(ex);
            }

            // The native result is checked outside the try. That way a non-success code is raised
            // with its own ErrorCode and is not handled by the catch above.
            if (res != ErrorCode.DBR_SUCCESS)
            {
                BarcodeReaderException.ThrowException(res);
            }
        }

        /* Reader constructor with license */
        public BarcodeReader(string strLicenseKey)
        {
            Init(strLicenseKey);
        }

        /* Reader default constructor */
        public BarcodeReader()
        {
            Init(""); /* For trial version */
        }

        ~BarcodeReader()
        {
            // Finalizer calls Dispose(false)
            Dispose(false);
        }

        private unsafe void DisposeEx()
        {
            if (!m_isDisposed)
            {
                CBarcodeReader* ptr;
                // The null check makes repeated calls harmless. The pointer is cleared after
                // release, so a second call cannot release it twice.
                if (null != (ptr = m_barcodeReader))
                {
                    // The reader is destroyed before its storage is freed, which reverses the
                    // construct-then-allocate order used in Init.
                    Module1.CBarcodeReader_dtor(ptr);
                    Module1.delete(ptr);
                    m_barcodeReader = null;
                    // The disposed flag is set only when there was a reader to release. With a
                    // null reader the flag stays false, and later calls just repeat the null
                    // check.
                    m_isDisposed = true;
                }
            }
        }

        private unsafe void DisposeInFinalizer()
        {
            CBarcodeReader* ptr;
            // The finalizer path ignores m_isDisposed and relies only on the pointer being
            // non-null. Clearing it in DisposeEx therefore prevents a second release here.
            if (null != (ptr = m_barcodeReader))
            {
                Module1.CBarcodeReader_dtor(ptr);
                Module1.delete(ptr);
                m_barcodeReader = null;
                m_isDisposed = true;
            }
        }

        /// <summary>
        /// Gets the unlock key for the barcode SDK.
        /// </summary>
        /// <value>The unlock key of the <see cref="T:System.String"/> type.</value>
        public unsafe String LicenseKeys
        {
            get { return m_strLicenseKey; }
            set
            {
                ErrorCode res = ErrorCode.DBR_SUCCESS;
                try
                {
                    sbyte* szLicenseKey = Common.StringToCharP(value);
                    if (szLicenseKey != null)
                    {
                        // Loading runs on the current native reader, so any earlier key is
                        // replaced at that level as well.
                        res = (ErrorCode)Module1.CBarcodeReader_InitLicense(m_barcodeReader, szLicenseKey);
                    }
                    // The new key is stored before res is checked. A key that the native side
                    // rejects still becomes the LicenseKeys value, even though an exception
                    // follows.
                    this.m_strLicenseKey = value;
                }
                catch (System.Exception ex)
                {
                    BarcodeReaderException.ThrowException(ex);
                }

                if (res != ErrorCode.DBR_SUCCESS)
                {
                    BarcodeReaderException.ThrowException(res);
                }
            }
        }

        /// <summary>
        /// Reads all barcodes available in a file.
        /// </summary>
        /// <param name="strFileName">
        /// Path to the image file.
        /// </param>
        /// <returns>
        /// An array of <see cref="BarcodeResult"/>, which holds the results of barcode identification.
        /// </returns>
        public BarcodeResult[] DecodeFile(string strFileName)
        {
            // A width and height of -1 select the whole image, as in the default region described
            // for DecodeFileRect.
            System.Drawing.Rectangle rect = new Rectangle(0, 0, -1, -1);
            return DecodeFileInner(strFileName, rect);
        }

        /// <summary>
        /// Reads all barcodes available in a region of an image file.
        /// </summary>
        /// <param name="strFileName">
        /// Path to the image file.
        /// </param>
        /// <param name="rect">
        /// The region of an image that needs to be decoded.<br />
        /// It is initialized as a rectangle with the upper left corner as its origin, the width of the image pixel as 
        /// the unit, and the positive direction of the x axis parallel to the right, namely, the rectangle in the data 
        /// structure of {"x":0, "Y":0, "width":-1, "height":-1}, while the default value is the whole image.
        /// </param>
        /// <returns>
        /// An array of <see cref="BarcodeResult"/>, which holds the results of barcode identification.
        /// </returns>
        public BarcodeResult[] DecodeFileRect(string strFileName, System.Drawing.Rectangle rect)
        {
            return DecodeFileInner(strFileName, rect);
        }

        /// <summary>
        /// Reads all barcodes available in a System.Drawing.Bitmap object.
        /// </summary>
        /// <param name="bitmap">
        /// A System.Drawing.Bitmap object that contains the image.
        /// </param>
        /// <returns>
        /// An array of <see cref="BarcodeResult"/>, which holds the results of barcode identification.
        /// </returns>
        public BarcodeResult[] DecodeBitmap(Bitmap bitmap)
        {
            // The same -1 width/height convention means the whole bitmap is decoded.
            System.Drawing.Rectangle rect = new Rectangle(0, 0, -1, -1);
            return DecodeBitmapInner(bitmap, rect);
        }

        /// <summary>
        /// Reads all barcodes identified in a region of an System.Drawing.Bitmap object.
        /// </summary>
        /// <param name="bitmap">
        /// A System.Drawing.Bitmap object that contains the image.
        /// </param>
        /// <param name="rect">
        /// The region of an image that needs to be decoded.<br />
        /// It is initialized as a rectangle with the upper left corner as its origin, the width of the image pixel as 
        /// the unit, and the positive direction of the x axis parallel to the right, namely, the rectangle in the data 
        /// structure of {"x":0, "Y":0, "width":-1, "height":-1}, while the default value is the whole image.
        /// </param>
        /// <returns>
        /// An array of <see cref="BarcodeResult"/>, which holds the results of barcode identification.
        /// </returns>
        public BarcodeResult[] DecodeBitmapRect(Bitmap bitmap, System.Drawing.Rectangle rect)
        {
            return DecodeBitmapInner(bitmap, rect);
        }

        /// <summary>
        /// Stores a set of parameters which affect the performance of barcode identification.
        /// </summary>
        /// <value>A <see cref="ReaderOptions"/> object</value>
        public ReaderOptions ReaderOptions
        {
            get
            {
                return m_readerOptions;
            }
            set
            {
                // Only the reference is replaced. The previous ReaderOptions is not disposed here.
                m_readerOptions = value;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]

        /* Call Dispose(true) from Dispose(), which is called by the application's code.
         * Call Dispose (false) is called from finalizer to release the unmanaged resource. */
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DisposeEx();
            }
            else
            {
                // On the finalizer path, managed members such as m_readerOptions are left alone,
                // because they may have been finalized already.
                DisposeInFinalizer();
            }
        }

        /* Implementation of IDisposable. */
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed once the reader has been released explicitly, so
            // DisposeInFinalizer does not run afterwards.
            GC.SuppressFinalize(this);
        }
    }
}

namespace Dynamsoft.BarcodeNative
{
    /// <summary>
    /// The native types are opaque here and only their Size matters. sizeof(CBarcodeReader) = 8 is
    /// the amount allocated in Init, so it must equal the native object size.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    struct CBarcodeReader
    {
        private long _Box;
    }

    /*The struct contains barcode results including barcode content, type, length, etc.*/
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 72)]
    struct tagBarcodeResult
    {
        private long _Box;
    }

    /*The struct is a wrapper around tagBarcodeResult and stores reference to an array of barcode results.*/
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    struct tagBarcodeResultArray
    {
        private long _Box;
    }

    /// <summary>
    /// Opaque 16-byte block. MaxBarcodesToReadPerPage reads its first int.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    struct tagReaderOptions
    {
        private long _Box;
    }
}
