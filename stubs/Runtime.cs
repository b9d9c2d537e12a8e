// Stand-in for the C runtime and the C++ numeric limits that Module1 calls: the native heap, memcpy,
// _getcwd, clock, standard input, the cores of strchr and strstr, numeric_limits<double> and
// numeric_limits<int>, and CoinUtils' time of day. Each does the real work through .NET.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;


internal partial class Module1 {
  internal static unsafe void* gfv(ulong size) {
    return NativeMemory.Alloc((nuint)size);
  }

  internal static unsafe void gej(void* _Ptr) {
    delete(_Ptr);
  }

  internal static unsafe void delete(void* _Ptr) {
    NativeMemory.Free(_Ptr);
  }

  internal static unsafe void memcpy(void* dest, void* src, ulong count) {
    Buffer.MemoryCopy(src, dest, count, count);
  }

  /// <summary>
  /// Writes the current directory as a NUL-terminated UTF-8 string. Null when it does not fit in
  /// size bytes.
  /// </summary>
  internal static unsafe sbyte* _getcwd(sbyte* buffer, int size) {
    byte[] path = Encoding.UTF8.GetBytes(Directory.GetCurrentDirectory() + "\0");
    if (path.Length > size)
      return null;
    Marshal.Copy(path, 0, (nint)buffer, path.Length);
    return buffer;
  }

  /// <summary>
  /// The processor time this process has used, in milliseconds.
  /// </summary>
  internal static int clock() {
    return (int)Process.GetCurrentProcess().TotalProcessorTime.TotalMilliseconds;
  }

  internal static TextReader __iob_func() {
    return Console.In;
  }

  internal static unsafe sbyte* gzi(sbyte* _Str, int _Ch) {
    for (; *_Str != (sbyte)_Ch; _Str++) {
      if (*_Str == 0)
        return null;
    }
    return _Str;
  }

  internal static unsafe sbyte* gzj(sbyte* _Str, sbyte* _SubStr) {
    for (; ; _Str++) {
      int i = 0;
      while (_SubStr[i] != 0 && _Str[i] == _SubStr[i])
        i++;
      if (_SubStr[i] == 0)
        return _Str;
      if (*_Str == 0)
        return null;
    }
  }

  internal static double fxo() {
    return 2.2250738585072014E-308;
  }

  internal static double fxp() {
    return double.MaxValue;
  }

  internal static int fxn() {
    return int.MaxValue;
  }

  internal static double CoinGetTimeOfDay() {
    return (DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds;
  }
}
