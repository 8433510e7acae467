using System.Runtime.InteropServices;

namespace Dynamsoft.BarcodeNative
{
  /// <summary>
  /// The native reader; Init allocates 4 bytes for it.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 4)]
  struct CBarcodeReader
  {
    private int _Box;
  }

  /// <summary>
  /// The native options block, 16 bytes: the count as its first int, the formats at offset 8.
  /// </summary>
  [StructLayout(LayoutKind.Explicit, Size = 16)]
  struct tagReaderOptions
  {
    [FieldOffset(0)] public int MaxBarcodesToReadPerPage;
    [FieldOffset(8)] public long BarcodeFormats;
  }

  [StructLayout(LayoutKind.Sequential, Size = 72)]
  struct tagBarcodeResult
  {
    private long _Box;
  }

  [StructLayout(LayoutKind.Sequential, Size = 16)]
  struct tagBarcodeResultArray
  {
    private long _Box;
  }
}
