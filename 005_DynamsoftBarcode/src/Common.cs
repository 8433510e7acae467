/*
 * Converts between managed strings or byte arrays and raw ANSI character pointers for the native
 * calls, turning any marshalling exception into a BarcodeReaderException.
 */
using System;

namespace Dynamsoft.Barcode
{
    unsafe class Common
    {
        public Common()
        {
        }
        static public sbyte* StringToCharP(string str)
        {
            sbyte* ret = null;
            try
            {
                // A null string yields IntPtr.Zero and therefore a null pointer, which callers
                // treat as no license to apply.
                IntPtr ptr = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(str);
                ret = (sbyte*)ptr.ToPointer();
            }
            catch (Exception ex)
            {
                BarcodeReaderException.ThrowException(ex);
            }
            return ret;
        }

        static public string CharPToString(sbyte* pchar)
        {
            string sret = null;
            try
            {
                IntPtr ptr = new IntPtr(pchar);
                // Reads up to the first zero byte; a null pointer gives a null string.
                sret = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(ptr);

            }
            catch (Exception ex)
            {
                BarcodeReaderException.ThrowException(ex);
            }
            return sret;
        }
        static public byte[] CharPToByteArray(sbyte* pchar, int length)
        {
            byte[] aryBytes = null;
            try
            {
                // A zero or negative length, or a null pointer, returns null rather than an empty
                // array. Otherwise exactly length bytes are copied with no terminator scan; for
                // example, a length of 3 gives a 3-byte array.
                if (length > 0 && pchar != null)
                {
                    aryBytes = new byte[length];
                    IntPtr ptr = (IntPtr)pchar;
                    System.Runtime.InteropServices.Marshal.Copy(ptr, aryBytes, 0, length);
                }
            }
            catch (Exception ex)
            {
                BarcodeReaderException.ThrowException(ex);
            }
            return aryBytes;
        }
    };

}
