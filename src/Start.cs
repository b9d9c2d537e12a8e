using System.IO;
using System.Runtime.InteropServices;


internal partial class Module1 {
  // CoinDrand48's state, and CoinWallclockTime's guard bits and start time.
  internal static uint aug;
  internal static uint awy;
  internal static double avm;

  // The numeric limits, set by the Init… methods, each group followed by its copy.
  internal static double asx, aty, atp, atm;
  internal static int avk;
  internal static double cjy, cke, ckc, ckb;
  internal static int cki;
  internal static double cqr, csa, crs, crr;
  internal static int ctf;
  internal static double dnm, dnr, dnp, dno;
  internal static int dnt;

  /// <summary>
  /// The model that is being solved, which ResetCbcSolver stops; null when none is.
  /// </summary>
  internal static unsafe CbcModel* asv;

  /// <summary>
  /// Where typed solver commands come from.
  /// </summary>
  internal static TextReader CbcOrClpReadCommand;

  /// <summary>
  /// Whether the solver prints; setCbcOrClpPrinting changes it.
  /// </summary>
  internal static bool ckk = true;

  /// <summary>
  /// The module's start: each Copy… runs after the Init… it copies from.
  /// </summary>
  static Module1() {
    InitAsx();
    InitAty();
    InitAvk();
    InitAtp();
    CopyAtyToAtm();
    InitCjy();
    InitCke();
    InitCki();
    InitCkc();
    CopyCkeToCkb();
    InitCqr();
    InitCsa();
    InitCtf();
    InitCrs();
    CopyCsaToCrr();
    InitDnm();
    InitDnr();
    InitDnt();
    InitDnp();
    CopyDnrToDno();
    InitCbcReadCommand();
  }

  /// <summary>
  /// Writes a program name, then words, into argv as NUL-terminated UTF-8 strings, and returns
  /// their count. FreeArgv releases them.
  /// </summary>
  internal static unsafe int FillArgv(string[] words, sbyte** argv) {
    argv[0] = (sbyte*)Marshal.StringToCoTaskMemUTF8("cbc");
    for (int i = 0; i < words.Length; i++)
      argv[i + 1] = (sbyte*)Marshal.StringToCoTaskMemUTF8(words[i]);
    return words.Length + 1;
  }

  internal static unsafe void FreeArgv(int argc, sbyte** argv) {
    for (int i = 0; i < argc; i++)
      Marshal.FreeCoTaskMem((nint)argv[i]);
  }

  internal static unsafe int Main(string[] args) {
    sbyte** argv = stackalloc sbyte*[args.Length + 1];
    int argc = FillArgv(args, argv);
    CbcModel model = new CbcModel();
    int result = CbcMain(argc, argv, &model);
    FreeArgv(argc, argv);
    return result;
  }
}
