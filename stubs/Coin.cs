// Stand-in for the COIN-OR classes (Cbc, Clp, Osi, Cgl, CoinUtils) that Module1 reaches: their
// layouts as far as Module1 reads them, and the members it calls, doing that work for real. The
// branch-and-cut search itself is not here: stubs/CbcSolver.cs hands it on to Debian's cbc.


internal unsafe struct CbcModel {
  internal enum CbcIntParam { CbcMaxNumNode = 0, CbcMaxNumSol = 1, CbcPrinting = 3 }

  internal enum CbcDblParam { CbcCutoffIncrement = 2, CbcMaximumSeconds = 5 }

  internal fixed int IntParam[4];
  internal fixed double DblParam[6];
  internal bool EventHappened;
}

internal struct ClpModel {
  internal double OptimizationDirection;
}

internal unsafe struct ClpSimplex {
  internal ClpModel Model;
  internal double* Values;
  internal int Count;
}

internal unsafe struct CoinModelColumn {
  internal double Objective;
  internal double Lower;
  internal double Upper;
  internal sbyte* Name;
  internal bool Integer;
}

internal unsafe struct CoinModel {
  internal int ColumnCount;
  internal CoinModelColumn* Columns;
}

internal struct CoinModelLink {
  internal int Row;
}

internal enum CbcOrClpParameterType { }

internal struct CbcOrClpParam {
  internal CbcOrClpParameterType Type;
}

internal unsafe struct CglPreProcess {
  internal OsiSolverInterface* OriginalSolver;
}

internal struct CglParam {
  internal double Infinity;
  internal double Epsilon;
  internal double CoefficientEpsilon;
  internal int MaxSupport;
}

internal struct CglLandP {
  internal struct Parameters {
    internal CglParam Base;
  }
}

internal struct CbcOsiSolver {
  internal int SpecialOptions;
}

internal unsafe struct OsiSolverLink {
  internal CbcOsiSolver Base;
  internal double* Values;
  internal int Count;
}

internal struct OsiSOSBranchingObject {
  internal int FirstNonzero;
  internal int LastNonzero;
}

internal struct OsiOldLinkBranchingObject {
  internal OsiSOSBranchingObject Base;
}

internal struct OsiSimpleInteger {
  internal int ColumnNumber;
  internal double OriginalLower;
}

internal struct OsiSimpleFixedInteger {
  internal OsiSimpleInteger Base;
}

internal struct CglStored {
  internal double RequiredViolation;
}

internal struct CglTemporary {
  internal CglStored Base;
}

internal unsafe struct OsiChooseStrong {
  internal int Count;
  internal double* Infeasibilities;
  internal int BestIndex;
}

internal struct OsiChooseStrongSubset {
  internal OsiChooseStrong Base;
}

internal struct OsiSolverInterface { }
internal struct OsiClpSolverInterface { }
internal struct OsiBranchingInformation { }
internal struct OsiRowCut { }
internal struct OsiOldLink { }
internal struct OsiBiLinear { }
internal struct CbcHeuristicDynamic3 { }
internal struct CbcUser { }
internal struct CbcSolver { }
internal struct CbcSolverUsefulData { }
internal struct CbcStopNow { }
internal struct BitVector128 { }


internal partial class Module1 {
  internal static unsafe bool ebb(CbcModel* _This, CbcModel.CbcIntParam key, int value) {
    _This->IntParam[(int)key] = value;
    return true;
  }

  internal static unsafe bool ebc(CbcModel* _This, CbcModel.CbcDblParam key, double value) {
    _This->DblParam[(int)key] = value;
    return true;
  }

  internal static unsafe int ebd(CbcModel* _This, CbcModel.CbcIntParam key) {
    return _This->IntParam[(int)key];
  }

  internal static unsafe double ebe(CbcModel* _This, CbcModel.CbcDblParam key) {
    return _This->DblParam[(int)key];
  }

  internal static unsafe void edb(CbcModel* _This) {
    _This->EventHappened = true;
  }

  /// <summary>
  /// Stores value at index, first growing the values to index + 1 (new entries 0) when index is
  /// past their end.
  /// </summary>
  internal static unsafe void gda(ClpSimplex* model, int index, double value) {
    if (index >= model->Count) {
      double* grown = (double*)gfv((ulong)(index + 1) * sizeof(double));
      CopyDoubles(model->Values, model->Count, grown);
      for (int i = model->Count; i < index; i++)
        grown[i] = 0.0;
      gej(model->Values);
      model->Values = grown;
      model->Count = index + 1;
    }
    model->Values[index] = value;
  }

  internal static unsafe void gby(ClpSimplex* _This) {
    gej(_This->Values);
    _This->Values = null;
    _This->Count = 0;
  }

  /// <summary>
  /// The column at whichColumn, after adding new columns up to it when it is past the end.
  /// </summary>
  internal static unsafe CoinModelColumn* CoinModelColumnAt(CoinModel* model, int whichColumn) {
    if (whichColumn >= model->ColumnCount) {
      CoinModelColumn* grown = (CoinModelColumn*)gfv((ulong)(whichColumn + 1) * (ulong)sizeof(CoinModelColumn));
      memcpy(grown, model->Columns, (ulong)model->ColumnCount * (ulong)sizeof(CoinModelColumn));
      for (int i = model->ColumnCount; i <= whichColumn; i++)
        grown[i] = NewCoinModelColumn();
      gej(model->Columns);
      model->Columns = grown;
      model->ColumnCount = whichColumn + 1;
    }
    return model->Columns + whichColumn;
  }

  internal static CoinModelColumn NewCoinModelColumn() {
    return new CoinModelColumn { Upper = fxp() };
  }

  /// <summary>
  /// A copy of the column at whichColumn, or of a new column when it is past the end.
  /// </summary>
  internal static unsafe CoinModelColumn ReadCoinModelColumn(CoinModel* model, int whichColumn) {
    return whichColumn < model->ColumnCount ? model->Columns[whichColumn] : NewCoinModelColumn();
  }

  internal static unsafe void glw(CoinModel* _This, int whichColumn, double columnObjective) {
    CoinModelColumnAt(_This, whichColumn)->Objective = columnObjective;
  }

  internal static unsafe void glu(CoinModel* _This, int whichColumn, double columnLower) {
    CoinModelColumnAt(_This, whichColumn)->Lower = columnLower;
  }

  internal static unsafe void glv(CoinModel* _This, int whichColumn, double columnUpper) {
    CoinModelColumnAt(_This, whichColumn)->Upper = columnUpper;
  }

  internal static unsafe double gme(CoinModel* _This, int whichColumn) {
    return ReadCoinModelColumn(_This, whichColumn).Objective;
  }

  internal static unsafe double gmf(CoinModel* _This, int whichColumn) {
    return ReadCoinModelColumn(_This, whichColumn).Lower;
  }

  internal static unsafe sbyte* gmh(CoinModel* _This, int whichColumn) {
    return ReadCoinModelColumn(_This, whichColumn).Name;
  }

  internal static unsafe bool gmi(CoinModel* _This, int whichColumn) {
    return ReadCoinModelColumn(_This, whichColumn).Integer;
  }

  /// <summary>
  /// CglParam's defaults: no bound on infinity or support, epsilon 1e-6, coefficient epsilon 1e-5.
  /// </summary>
  internal static unsafe void gez(CglParam* _This) {
    _This->Infinity = fxp();
    _This->Epsilon = 1e-6;
    _This->CoefficientEpsilon = 1e-5;
    _This->MaxSupport = fxn();
  }

  internal static unsafe void ghd(CbcOsiSolver* _This, CbcOsiSolver* rhs) {
    *_This = *rhs;
  }

  internal static unsafe void gmu(OsiSOSBranchingObject* _This, OsiSOSBranchingObject* rhs) {
    *_This = *rhs;
  }

  internal static unsafe void gna(OsiSimpleInteger* _This, OsiSimpleInteger* rhs) {
    *_This = *rhs;
  }

  internal static unsafe void gfr(CglStored* _This, CglStored* rhs) {
    *_This = *rhs;
  }

  /// <summary>
  /// Frees the link's values unless justNullify, and clears them either way.
  /// </summary>
  internal static unsafe void esv(OsiSolverLink* _This, bool justNullify) {
    if (!justNullify)
      gej(_This->Values);
    _This->Values = null;
    _This->Count = 0;
  }

  internal static unsafe void esw(OsiSolverLink* _This, OsiSolverLink* rhs) {
    _This->Count = rhs->Count;
    _This->Values = CloneDoubleArray(rhs->Values, rhs->Count);
  }

  /// <summary>
  /// Picks the candidate with the largest infeasibility above 0 as the best and returns 0. With
  /// none, every candidate is satisfied: the best is -1 and 1 is returned.
  /// </summary>
  internal static unsafe int gng(OsiChooseStrong* _This, OsiSolverInterface* solver, OsiBranchingInformation* info, bool fixVariables) {
    double most = 0.0;
    _This->BestIndex = -1;
    for (int i = 0; i < _This->Count; i++) {
      if (_This->Infeasibilities[i] > most) {
        most = _This->Infeasibilities[i];
        _This->BestIndex = i;
      }
    }
    return _This->BestIndex < 0 ? 1 : 0;
  }
}
