// Stand-in for the Cbc solver's driver (CbcMain0, CbcMain1, callCbc1). The branch-and-cut solver is
// not rewritten here: the run is handed on to Debian's `cbc` program (package coinor-cbc).
using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;


internal partial class Module1 {
  /// <summary>
  /// Prepares the model for a run: no node, solution or time limit, no cutoff increment, no
  /// printing, and no event.
  /// </summary>
  internal static unsafe void CbcMain0(CbcModel* model) {
    SetCbcIntParamZero(model, avk);
    SetCbcIntParamOne(model, avk);
    SetCbcIntParamThree(model, 0);
    SetCbcDblParamTwo(model, 0.0);
    SetCbcDblParamFive(model, aty);
    model->EventHappened = false;
  }

  /// <summary>
  /// Runs cbc with argv[1] to argv[argc - 1] as its arguments and returns its exit code. With no
  /// arguments, cbc is sent the lines of CbcOrClpReadCommand as typed commands. During the run asv
  /// is the model, and Ctrl-C stops it through ResetCbcSolver while cbc stops its own search.
  /// </summary>
  internal static unsafe int CbcMain1(int argc, sbyte** argv, CbcModel* model) {
    ProcessStartInfo start = new ProcessStartInfo("cbc") {
      RedirectStandardInput = argc == 1,
      RedirectStandardOutput = !ckk
    };
    for (int i = 1; i < argc; i++)
      start.ArgumentList.Add(new string(argv[i]));
    ConsoleCancelEventHandler interrupt = (sender, e) => {
      e.Cancel = true;
      ResetCbcSolver(2); // SIGINT
    };
    asv = model;
    Console.CancelKeyPress += interrupt;
    try {
      using Process cbc = Process.Start(start);
      if (!ckk)
        cbc.BeginOutputReadLine();
      if (argc == 1)
        SendCommands(CbcOrClpReadCommand, cbc.StandardInput);
      cbc.WaitForExit();
      return cbc.ExitCode;
    } finally {
      Console.CancelKeyPress -= interrupt;
      asv = null;
    }
  }

  /// <summary>
  /// Sends cbc each line of commands as it comes, then closes its input. This goes on beside the
  /// run, so that a reader that waits for a person does not keep the run from ending at quit.
  /// </summary>
  internal static void SendCommands(TextReader commands, StreamWriter input) {
    Task.Run(() => {
      try {
        for (string line; (line = commands.ReadLine()) != null;)
          input.WriteLine(line);
        input.Close();
      } catch (Exception e) when (e is IOException or ObjectDisposedException) {
        // cbc has ended (quit), and the run with it, before all lines were sent.
      }
    });
  }

  internal static unsafe int callCbc1(sbyte* input, CbcModel* model) {
    string[] words = new string(input).Split(' ', StringSplitOptions.RemoveEmptyEntries);
    sbyte** argv = stackalloc sbyte*[words.Length + 1];
    int argc = FillArgv(words, argv);
    int result = CbcMain1(argc, argv, model);
    FreeArgv(argc, argv);
    return result;
  }
}
