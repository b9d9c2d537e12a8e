/*
 * Exercises the model and solver data members through Module1's named entry points on
 * stack-allocated structs, checking results both through getters and by reading fields directly.
 * Each test builds its own struct, so no state is shared between tests. Growth cases show what the
 * new entries hold, and assignment cases check whether a copy owns its values or shares them.
 */
using System;
using Xunit;

// The COIN-OR class jobs, through Module1's own methods.
public unsafe class CoinTests {
  [Fact]
  public void SearchLimitsAreSetAndRead() {
    CbcModel model = new CbcModel();
    // A new CbcModel starts all zeros. Indexes 1 and 3 have no getter here, so they are read from
    // IntParam directly below.
    Assert.True(Module1.SetCbcIntParamZero(&model, 100));
    Module1.SetCbcIntParamOne(&model, 3);
    Module1.SetCbcIntParamThree(&model, 1);
    Module1.SetCbcDblParamTwo(&model, 0.5);
    Module1.SetCbcDblParamFive(&model, 60);
    Assert.Equal(100, Module1.GetCbcIntParamZero(&model));
    Assert.Equal(0.5, Module1.GetCbcDblParamTwo(&model));
    Assert.Equal(60.0, Module1.GetCbcDblParamFive(&model));
    Assert.Equal(3, model.IntParam[1]);
    Assert.Equal(1, model.IntParam[3]);
  }

  [Fact]
  public void ClpValuesGrowAndAreDisposed() {
    ClpSimplex model = new ClpSimplex { Model = new ClpModel { OptimizationDirection = -1 } };
    // Writing index 0 makes the values one long; writing index 3 then grows them to four, and the
    // two entries in between must come out as 0.
    Module1.SetClpElementValue(&model, 0, 1.5);
    Module1.SetClpElementValue(&model, 3, 2.5);
    Assert.Equal(new[] { 1.5, 0, 0, 2.5 }, new ReadOnlySpan<double>(model.Values, model.Count).ToArray());
    Assert.Equal(-1.0, Module1.ReadClpModelDoubleA(&model.Model));
    Assert.Equal(-1.0, Module1.ReadClpModelDoubleB(&model.Model));
    // The dispose is expected to hand back the same pointer and leave Values null, so a second
    // dispose has nothing to free.
    Assert.True(Module1.DisposeClpSimplex(&model, 0) == &model);
    Assert.True(model.Values == null);
  }

  [Fact]
  public void CoinModelColumnsGrowAndRead() {
    CoinModel model = new CoinModel();
    // Setting column 2 on an empty model creates columns 0 to 2. Columns 0 and 1 then hold the
    // new-column values: objective and lower 0, upper double.MaxValue.
    Module1.SetColumnObjective(&model, 2, 4.0);
    Module1.SetColumnLower(&model, 2, -1.0);
    Module1.SetColumnUpper(&model, 2, 8.0);
    Assert.Equal(4.0, Module1.GetColumnObjective(&model, 2));
    Assert.Equal(-1.0, Module1.GetColumnLower(&model, 2));
    Assert.Equal(8.0, model.Columns[2].Upper);
    Assert.Equal(double.MaxValue, model.Columns[1].Upper);
    Assert.Equal(0.0, Module1.GetColumnObjective(&model, 0));
    Assert.Equal(0.0, Module1.GetColumnLower(&model, 1));
    // Column 5 is past the end, so both reads see a new column: a null name and not integer.
    Assert.True(Module1.GetColumnName(&model, 5) == null);
    Assert.False(Module1.IsColumnInteger(&model, 5));

    // The name is compared by pointer, so the getter must return the stored pointer itself, not a
    // copy of the text.
    sbyte* name = stackalloc sbyte[] { (sbyte)'x', 0 };
    model.Columns[1].Name = name;
    model.Columns[1].Integer = true;
    Assert.True(Module1.GetColumnName(&model, 1) == name);
    Assert.True(Module1.IsColumnInteger(&model, 1));
  }

  [Fact]
  public void AssignmentsCopyTheBasePart() {
    double* values = stackalloc double[] { 1, 2 };
    OsiSolverLink source = new OsiSolverLink { Base = new CbcOsiSolver { SpecialOptions = 7 }, Values = values, Count = 2 };
    OsiSolverLink target = new OsiSolverLink();
    Assert.True(Module1.AssignOsiSolverLink(&target, &source) == &target);
    // Changing the source after the assignment must leave the target at 1, 2, which shows the
    // target holds its own copy of the values.
    values[0] = 9;
    Assert.Equal(7, target.Base.SpecialOptions);
    Assert.Equal(new[] { 1.0, 2 }, new ReadOnlySpan<double>(target.Values, target.Count).ToArray());
    double* own = target.Values;
    // Assigning a link to itself must keep the same buffer rather than freeing it and copying from
    // freed memory.
    Module1.AssignOsiSolverLink(&target, &target);
    Assert.True(target.Values == own);

    OsiOldLinkBranchingObject branch = new OsiOldLinkBranchingObject { Base = new OsiSOSBranchingObject { FirstNonzero = 1, LastNonzero = 4 } };
    OsiOldLinkBranchingObject branchCopy = new OsiOldLinkBranchingObject();
    Module1.AssignOsiOldLinkBranchingObject(&branchCopy, &branch);
    Assert.Equal(4, branchCopy.Base.LastNonzero);
    OsiSimpleFixedInteger fixedInteger = new OsiSimpleFixedInteger { Base = new OsiSimpleInteger { ColumnNumber = 3 } };
    OsiSimpleFixedInteger fixedCopy = new OsiSimpleFixedInteger();
    Module1.AssignOsiSimpleFixedInteger(&fixedCopy, &fixedInteger);
    Assert.Equal(3, fixedCopy.Base.ColumnNumber);
    CglTemporary temporary = new CglTemporary { Base = new CglStored { RequiredViolation = 0.25 } };
    CglTemporary temporaryCopy = new CglTemporary();
    Module1.AssignCglTemporary(&temporaryCopy, &temporary);
    Assert.Equal(0.25, temporaryCopy.Base.RequiredViolation);
  }

  [Fact]
  public void CutParametersGetDefaults() {
    CglLandP.Parameters parameters = new CglLandP.Parameters();
    Module1.ResetCglLandPParameters(&parameters);
    Assert.Equal(double.MaxValue, parameters.Base.Infinity);
    Assert.Equal(1e-6, parameters.Base.Epsilon);
    Assert.Equal(1e-5, parameters.Base.CoefficientEpsilon);
    Assert.Equal(int.MaxValue, parameters.Base.MaxSupport);
  }

  [Fact]
  public void ChooserTakesMostInfeasibleCandidate() {
    // The largest infeasibility is 0.4, at index 1, so that index is picked and 0 is returned.
    double* infeasibilities = stackalloc double[] { 0.1, 0.4, 0.3 };
    OsiChooseStrongSubset chooser = new OsiChooseStrongSubset { Base = new OsiChooseStrong { Count = 3, Infeasibilities = infeasibilities } };
    Assert.Equal(0, Module1.ChooseStrongSubsetCount(&chooser, null, null, false));
    Assert.Equal(1, chooser.Base.BestIndex);

    // With every infeasibility 0, none is above 0, so nothing is picked and 1 is returned.
    infeasibilities[0] = infeasibilities[1] = infeasibilities[2] = 0;
    Assert.Equal(1, Module1.ChooseStrongSubsetCount(&chooser, null, null, false));
  }
}
