/*
 * Runs the cbc program end to end and checks the module's shared state, writing the same small
 * integer model to a fresh temporary folder for each test. The class's Dispose removes that folder
 * afterwards. Tests that change asv, ckk, CbcOrClpReadCommand or the working directory put the old
 * value back in a finally block, so later tests see the defaults.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

// The tests that change the module's state (asv, ckk, CbcOrClpReadCommand, the working directory)
// sit in this one class, so that they never run at once.
public unsafe class ModuleStateTests : IDisposable {
  // Maximise 5x + 4y subject to 6x + 4y <= 24 and x + 2y <= 6, x and y integers from 0 to 10.
  const string Model = "Maximize\n obj: 5 x + 4 y\nSubject To\n c1: 6 x + 4 y <= 24\n c2: x + 2 y <= 6\n"
    + "Bounds\n 0 <= x <= 10\n 0 <= y <= 10\nGeneral\n x y\nEnd\n";

  /// <summary>
  /// xUnit makes a new instance for each test, so every test gets a folder of its own.
  /// </summary>
  readonly string folder = Directory.CreateTempSubdirectory().FullName;

  public void Dispose() => Directory.Delete(folder, true);

  string WriteModel() {
    string path = Path.Combine(folder, "model.lp");
    File.WriteAllText(path, Model);
    return path;
  }

  [Fact]
  public void ModuleStartSetsLimitsAndReader() {
    Assert.Equal(double.MaxValue, Module1.aty);
    Assert.Equal(double.MaxValue, Module1.crr);
    Assert.Equal(int.MaxValue, Module1.avk);
    Assert.Equal((double)int.MaxValue, Module1.atp);
    Assert.Equal(2.2250738585072014E-308, Module1.asx);
    Assert.Same(Console.In, Module1.CbcOrClpReadCommand);
    Assert.Equal(Module1.crr, Module1.GetCrrValue(null));
  }

  [Fact]
  public void ResetCbcSolverStopsOnlyTheRunningModel() {
    CbcModel model = new CbcModel();
    Module1.CbcMain0(&model);
    // With asv null there is no running model, so the model keeps what CbcMain0 set: the
    // int.MaxValue node limit and no event.
    Module1.ResetCbcSolver(2);
    Assert.Equal(int.MaxValue, Module1.GetCbcIntParamZero(&model));
    Assert.False(model.EventHappened);

    Module1.asv = &model;
    try {
      Module1.ResetCbcSolver(2);
    } finally {
      Module1.asv = null;
    }
    // With asv pointing at the model, the reset sets the node and time limits to 0 and marks the
    // event.
    Assert.Equal(0, Module1.GetCbcIntParamZero(&model));
    Assert.Equal(0.0, Module1.GetCbcDblParamFive(&model));
    Assert.True(model.EventHappened);
  }

  [Fact]
  public void DirSeparatorIsSlashInLongWorkingDirectory() {
    Assert.Equal((sbyte)'/', Module1.CoinFindDirSeparator());
    // Four levels of 250 characters each make a working directory of more than 1000 bytes.
    string deep = Path.Combine(folder, new string('d', 250), new string('e', 250), new string('f', 250),
      new string('g', 250));
    Directory.CreateDirectory(deep);
    string before = Directory.GetCurrentDirectory();
    Directory.SetCurrentDirectory(deep);
    try {
      Assert.Equal((sbyte)'/', Module1.CoinFindDirSeparator());
    } finally {
      Directory.SetCurrentDirectory(before);
    }
  }

  [Fact]
  public void MainSolvesModelFromCommandLine() {
    string solution = Path.Combine(folder, "solution.txt");
    // The LP optimum is x = 3, y = 1.5, value 21. The best integer point is x = 4, y = 0, giving
    // 5·4 = 20 and 6·4 = 24 within c1.
    Assert.Equal(0, Module1.Main(new[] { WriteModel(), "-solve", "-solu", solution }));
    Assert.StartsWith("Optimal - objective value 20.", File.ReadAllText(solution));
  }

  [Fact]
  public void MainSolvesModelFromTypedCommands() {
    string solution = Path.Combine(folder, "solution.txt");
    Module1.CbcOrClpReadCommand = new StringReader($"import {WriteModel()}\nsolve\nsolution {solution}\nquit\n");
    try {
      // No arguments gives argc 1, so CbcMain1 feeds cbc the reader's lines, and quit ends the
      // run.
      Assert.Equal(0, Module1.Main(new string[0]));
    } finally {
      // Restoring Console.In keeps ModuleStartSetsLimitsAndReader's Assert.Same true whatever
      // order the tests run in.
      Module1.CbcOrClpReadCommand = Console.In;
    }
    Assert.StartsWith("Optimal - objective value 20.", File.ReadAllText(solution));
  }

  [Fact]
  public void CallCbcSolvesOneCommandStringWithPrintingOff() {
    string solution = Path.Combine(folder, "solution.txt");
    byte[] input = Encoding.UTF8.GetBytes($"-import {WriteModel()} -solve -solu {solution}\0");
    CbcModel model = new CbcModel();
    Module1.setCbcOrClpPrinting(false);
    try {
      fixed (byte* text = input)
        Assert.Equal(0, Module1.callCbc((sbyte*)text, &model));
    } finally {
      Module1.setCbcOrClpPrinting(true);
    }
    Assert.StartsWith("Optimal - objective value 20.", File.ReadAllText(solution));
    // CbcMain1 clears asv in its finally block, so no model is left marked as running after the
    // call.
    Assert.True(Module1.asv == null);
  }

  [Fact]
  public void MissingModelFileWritesNoSolution() {
    string solution = Path.Combine(folder, "solution.txt");
    // The exit code is not checked. Only the missing solution file shows that the run failed.
    Module1.Main(new[] { Path.Combine(folder, "missing.lp"), "-solve", "-solu", solution });
    Assert.False(File.Exists(solution));
  }
}
