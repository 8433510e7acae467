/*
 * Declares the numeric error codes shared by the reader and its exception type, plus an internal
 * bitmap header layout.
 */
namespace Dynamsoft.Barcode
{
    /// <summary>
    /// With sequential layout and Pack 2, the fields add up to 40 bytes with no padding, matching
    /// the Windows BITMAPINFOHEADER layout field for field.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 2)]
    internal struct DOTNET_BITMAPINFORHEADER
    {
        public int iSize;
        public int iWidth;
        public int iHeight;
        public short iPlanes;
        public short iBitCount;
        public int iCompression;
        public int iSizeImage;
        public int iXpelsPerMeter;
        public int iYPelsPerMeter;
        public int iClrUsed;
        public int iClrImportant;
    };

    /// <summary>
    /// Error code
    /// </summary>
    public enum ErrorCode
    {
        /// <summary>
        /// Zero means success and every engine failure is negative. The value 1 is used only by
        /// BarcodeReaderException.SetException for wrapped managed exceptions.
        /// </summary>
        DBR_SYSTEM_EXCEPTION = 1,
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
        DBR_SUCCESS = 0,
    };
}
