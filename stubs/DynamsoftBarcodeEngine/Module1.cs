// STAND-IN: the native barcode engine behind the Dynamsoft.Barcode wrappers (004 and 005) is not
// available here. This plain stand-in, compiled into both libraries, keeps the members they call:
// memory, the reader's construction and destruction, the licence call, the decode calls and the
// freeing of results. It can check no licence key, so it refuses every key with
// DBR_LICENSE_INVALID, and refuses to decode for a reader whose key it did not accept. It decodes
// nothing.
using System;
using System.Runtime.InteropServices;
using Dynamsoft.BarcodeNative;

unsafe static class Module1
{
  const int DBR_LICENSE_INVALID = -10003;
  const int DBR_NULL_REFERENCE = -10002;

  public static void* @new(ulong size)
  {
    return (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
  }

  public static void delete(void* ptr)
  {
    Marshal.FreeHGlobal((IntPtr)ptr);
  }

  /// <summary>
  /// The reader's first int holds its licence state: the code its last licence call gave.
  /// A new reader has no accepted key.
  /// </summary>
  public static CBarcodeReader* CBarcodeReader__ctor(CBarcodeReader* reader)
  {
    *(int*)reader = DBR_LICENSE_INVALID;
    return reader;
  }

  public static void CBarcodeReader_dtor(CBarcodeReader* reader)
  {
  }

  /// <summary>
  /// The engine's key check is not here, so no key, the empty trial key included, is accepted.
  /// </summary>
  public static int CBarcodeReader_InitLicense(CBarcodeReader* reader, sbyte* licenseKey)
  {
    if (reader == null)
      return DBR_NULL_REFERENCE;
    *(int*)reader = DBR_LICENSE_INVALID;
    return DBR_LICENSE_INVALID;
  }

  public static int CBarcodeReader_DecodeFileRect(CBarcodeReader* reader, sbyte* fileName, tagReaderOptions* options,
    int left, int top, int width, int height, tagBarcodeResultArray** results)
  {
    return LicenseState(reader, results);
  }

  public static int CBarcodeReader_DecodeBufferRect(CBarcodeReader* reader, byte* dib, int dibLength, tagReaderOptions* options,
    int left, int top, int width, int height, tagBarcodeResultArray** results)
  {
    return LicenseState(reader, results);
  }

  static int LicenseState(CBarcodeReader* reader, tagBarcodeResultArray** results)
  {
    *results = null;
    return reader == null ? DBR_NULL_REFERENCE : *(int*)reader;
  }

  /// <summary>
  /// Frees a result array as the wrapper reads it: the count as its first int, the array of
  /// result pointers at offset 8, each result's data pointer at offset 8.
  /// </summary>
  public static void CBarcodeReader_FreeBarcodeResults(tagBarcodeResultArray** results)
  {
    if (results == null || *results == null)
      return;
    byte* array = (byte*)*results;
    byte** items = *(byte***)(array + 8);
    for (int i = 0; i < *(int*)array; i++)
    {
      delete(*(void**)(items[i] + 8));
      delete(items[i]);
    }
    delete(items);
    delete(array);
    *results = null;
  }
}
