/*
 * Static helpers for a solver program. Most methods either hand their arguments straight to a
 * short-named routine, or return their first argument, a constant, or nothing. The rest read the
 * first word of an object through a raw pointer, clone arrays, compare and swap sort elements,
 * measure time, and generate pseudo-random numbers. State is kept in static fields of this partial
 * class: the generator state aug, the timer start avm with its guard bit in awy, and the model
 * pointer asv. Several Init methods fill fields from fxo, fxp or fxn, and each Copy method must
 * run after the Init that fills its source field.
 */
using System;
using System.Runtime.CompilerServices;


internal partial class Module1 {
  internal static unsafe sbyte* strchr(sbyte* _Str, int _Ch) {
    return gzi(_Str, _Ch);
  }

  internal static unsafe sbyte* strstr(sbyte* _Str, sbyte* _SubStr) {
    return gzj(_Str, _SubStr);
  }

  /// <summary>
  /// Allocates nothing. It ignores size and returns the address passed in, so the caller constructs
  /// into storage it already holds.
  /// </summary>
  internal static unsafe void* @new(ulong size, void* _Where) {
    return _Where;
  }

  internal static unsafe void delete(void* _Ptr, void* place) {
  }

  /// <summary>
  /// Writes the container pointer into the first pointer-sized word of the aux-container object and
  /// returns that object; GetAuxContainer reads the same word back.
  /// </summary>
  internal static unsafe std._Aux_cont* BindAuxContainer(std._Aux_cont* _This, std._Container_base_aux* _Pcont) {
    *(nint*)_This = (nint)_Pcont;
    return _This;
  }

  internal static unsafe std._Container_base_aux* GetAuxContainer(std._Aux_cont* _This) {
    return *(std._Container_base_aux**)_This;
  }

  internal static unsafe std._Container_base_aux* ContainerBaseSelf(std._Container_base_aux* _This) {
    return _This;
  }

  internal static unsafe void ReleaseContainerBase(std._Container_base_aux* _This) {
  }

  /// <summary>
  /// Zeroes the first word, which IteratorBaseIsSet and IteratorBaseEquals read. After this the
  /// iterator reports unset and compares equal to any other reset iterator.
  /// </summary>
  internal static unsafe std._Iterator_base_aux* ResetIteratorBase(std._Iterator_base_aux* _This) {
    *(nint*)_This = 0;
    return _This;
  }

  /// <summary>
  /// Copies the word stored at the start of the container, not the container's own address, into
  /// the iterator's first word.
  /// </summary>
  internal static unsafe void BindIteratorToContainer(std._Iterator_base_aux* _This, std._Container_base_aux* _Pcont) {
    *(nint*)_This = *(nint*)_Pcont;
  }

  /// <summary>
  /// Compares only the first words, so two reset iterators, both holding zero, are equal.
  /// </summary>
  internal static unsafe bool IteratorBaseEquals(std._Iterator_base_aux* _This, std._Iterator_base_aux* _Other) {
    return *(nint*)_This == *(nint*)_Other;
  }

  internal static unsafe bool IteratorBaseIsSet(std._Iterator_base_aux* _This) {
    return *(nint*)_This != 0;
  }


  /// <summary>
  /// Linear congruential generator whose state is aug. With isSeed true it stores seed and returns
  /// 0.0. Otherwise it advances the state and scales it by 2^32. Example: after seeding 0, one call
  /// sets aug to 1013904223 and returns about 0.236.
  /// </summary>
  internal static double CoinDrand48(bool isSeed, uint seed) {
    double result;
    if (isSeed) {
      aug = seed;
      result = 0.0;
    } else {
      // When aug is a 32-bit unsigned field the multiply-add wraps modulo 2^32, and the division
      // by 4294967296 then maps it into [0, 1).
      aug = aug * 1664525 + 1013904223;
      result = aug / 4.294967296E+09;
    }
    return result;
  }


  /// <summary>
  /// Picks the path separator from the first byte of the current working directory. The buffer
  /// starts at 1000 bytes and doubles after each failed _getcwd (1000, 2000, 4000, ...) until the
  /// call succeeds.
  /// </summary>
  internal static unsafe sbyte CoinFindDirSeparator() {
    sbyte* ptr = null;
    int num = 1000;
    while (true) {
      ptr = (sbyte*)gfv((ulong)num);
      if (_getcwd(ptr, num) != null)
        break;
      // The buffer that was too small is released before the size doubles, so only one buffer is
      // held at a time.
      gej(ptr);
      ptr = null;
      num *= 2;
    }
    // A path starting with '/' is taken as slash-separated; anything
    // else falls back to backslash.
    sbyte result = *ptr == '/' ? (sbyte)'/' : (sbyte)'\\';
    // The buffer is freed only after its first byte has been read into result.
    gej(ptr);
    return result;
  }


  /// <summary>
  /// Each Init method in this group fills one static field from fxo, fxp or fxn; the matching Copy
  /// method reads that field afterwards.
  /// </summary>
  internal static void InitAsx() {
    asx = fxo();
  }

  internal static void InitAty() {
    aty = fxp();
  }

  internal static void InitAvk() {
    avk = fxn();
  }

  internal static void InitAtp() {
    atp = fxn();
  }

  /// <summary>
  /// Reads the double stored at offset 0 of the ClpModel; ReadClpModelDoubleB below reads the same
  /// offset.
  /// </summary>
  internal static unsafe double ReadClpModelDoubleA(ClpModel* _This) {
    return *(double*)_This;
  }

  internal static unsafe double ReadClpModelDoubleB(ClpModel* _This) {
    return *(double*)_This;
  }

  internal static unsafe void SetClpElementValue(ClpSimplex* model, int elementIndex, double elementValue) {
    gda(model, elementIndex, elementValue);
  }

  /// <summary>
  /// Keeps a start time avm, set once and guarded by bit 0 of awy. On the first call avm becomes
  /// callType if it is positive, else the current time. A negative callType returns avm itself; any
  /// other value returns the time elapsed since avm, in CoinGetTimeOfDay's units. Example: a first
  /// call with 0 at time 100 sets avm to 100 and returns 0; a later call at 103.5 returns 3.5.
  /// </summary>
  internal static double CoinWallclockTime(double callType) {
    double now = CoinGetTimeOfDay();
    if ((awy & 1) == 0) {
      // The guard bit is set before avm is assigned. If that assignment does not complete, the
      // finally block clears the bit, so the next call retries the setup.
      awy |= 1;
      bool flag = false;
      try {
        avm = callType > 0.0 ? callType : now;
        flag = true;
      } finally {
        if (!flag) {
          awy &= ~1u;
        }
      }
    }
    // The first call also reaches this line, so a positive callType on that call returns now minus
    // callType.
    return callType < 0.0 ? avm : now - avm;
  }


  /// <summary>
  /// Divides clock() by 1000 after a cast to uint, so 2500 ticks gives 2.5, and a negative clock()
  /// value becomes a large positive one.
  /// </summary>
  internal static double ReadClockSeconds() {
    return (uint)clock() / 1000.0;
  }


  internal static double ZeroTimeA() {
      return 0;
  }


  internal static double ZeroTimeB() {
      return 0;
  }


  /// <summary>
  /// Interprets the int at offset 0 of the parameter object as its parameter type.
  /// </summary>
  internal static unsafe CbcOrClpParameterType ReadCbcOrClpParameterType(CbcOrClpParam* _This) {
    return (CbcOrClpParameterType)(*(int*)_This);
  }

  /// <summary>
  /// Copies whatever aty holds at the time of the call. If InitAty has not run yet, its
  /// earlier value is copied.
  /// </summary>
  internal static void CopyAtyToAtm() {
    atm = aty;
  }


  /// <summary>
  /// Returns the solver pointer held in the first word of the CglPreProcess object.
  /// </summary>
  internal static unsafe OsiSolverInterface* GetPreProcessSolver(CglPreProcess* _This) {
    return *(OsiSolverInterface**)_This;
  }

  internal static unsafe void ResetCglLandPParameters(CglLandP.Parameters* target) {
    gez((CglParam*)target);
  }

  internal static unsafe void ResetBitVector128(BitVector128* _This) {
  }


  /// <summary>
  /// Each Set/Get wrapper here passes a fixed parameter to ebb/ebd (int) or ebc/ebe (double) and
  /// returns that routine's result. Zero is CbcMaxNumNode, One is CbcMaxNumSol, Three is
  /// CbcPrinting, Five is CbcMaximumSeconds and Two is CbcCutoffIncrement.
  /// </summary>
  internal static unsafe bool SetCbcIntParamZero(CbcModel* _This, int value) {
    return ebb(_This, CbcModel.CbcIntParam.CbcMaxNumNode, value);
  }

  internal static unsafe int GetCbcIntParamZero(CbcModel* _This) {
    return ebd(_This, CbcModel.CbcIntParam.CbcMaxNumNode);
  }

  internal static unsafe bool SetCbcIntParamOne(CbcModel* target, int value) {
    return ebb(target, CbcModel.CbcIntParam.CbcMaxNumSol, value);
  }

  internal static unsafe bool SetCbcIntParamThree(CbcModel* target, int value) {
      return ebb(target, CbcModel.CbcIntParam.CbcPrinting, value);
  }


  internal static unsafe bool SetCbcDblParamFive(CbcModel* _This, double value) {
      return ebc(_This, CbcModel.CbcDblParam.CbcMaximumSeconds, value);
  }

  internal static unsafe double GetCbcDblParamFive(CbcModel* _This) {
      return ebe(_This, CbcModel.CbcDblParam.CbcMaximumSeconds);
  }

  internal static unsafe bool SetCbcDblParamTwo(CbcModel* _This, double value) {
    return ebc(_This, CbcModel.CbcDblParam.CbcCutoffIncrement, value);
  }

  internal static unsafe double GetCbcDblParamTwo(CbcModel* _This) {
    return ebe(_This, CbcModel.CbcDblParam.CbcCutoffIncrement);
  }


  /// <summary>
  /// Returns -1 and leaves status and message unwritten; the other CbcUser members below also do
  /// nothing or return null.
  /// </summary>
  internal static unsafe int CbcUserCallbackStatus(CbcUser* _This, CbcSolver* solver, int* status, sbyte** message) {
    return -1;
  }

  internal static unsafe void CbcUserNotify(CbcUser* _This, CbcSolver* solver, int state, sbyte* data) {
  }

  internal static unsafe void CbcUserStart(CbcUser* _This, CbcSolver* solver) {
  }

  internal static unsafe void CbcUserSetUsefulData(CbcUser* _This, CbcSolver* solver, CbcSolverUsefulData* data) {
  }

  internal static unsafe void* CbcUserData(CbcUser* _This) {
    return null;
  }


  /// <summary>
  /// Returns 0 for every model and whereFrom.
  /// </summary>
  internal static unsafe int CbcStopNowCheck(CbcStopNow* _This, CbcModel* model, int whereFrom) {
    return 0;
  }

  /// <summary>
  /// Copies nothing from rhs; returns _This unchanged.
  /// </summary>
  internal static unsafe CbcStopNow* AssignCbcStopNow(CbcStopNow* _This, CbcStopNow* rhs) {
    return _This;
  }


  /// <summary>
  /// reason is not read. When asv is null nothing happens. Otherwise the node limit and the time
  /// limit of that model are both set to 0 before edb is called on it.
  /// </summary>
  internal static unsafe void ResetCbcSolver(int reason) {
    if (asv != null) {
      Module1.SetCbcIntParamZero(Module1.asv, 0);
      Module1.SetCbcDblParamFive(Module1.asv, 0.0);
      Module1.edb(Module1.asv);
    }
  }


  internal static unsafe void checkSOS(CbcModel* model, OsiSolverInterface* solver) {
  }


  internal static unsafe int CbcModelStatus(CbcModel* model, int mode) {
    return 0;
  }


  /// <summary>
  /// Stores the pointer returned by __iob_func.
  /// </summary>
  internal static unsafe void InitCbcReadCommand() {
    CbcOrClpReadCommand = __iob_func();
  }


  /// <summary>
  /// CbcMain0 runs on babSolver before callCbc1 receives input2, so whatever CbcMain0 sets on the
  /// model is in place first.
  /// </summary>
  internal static unsafe int callCbc(sbyte* input2, CbcModel* babSolver) {
    Module1.CbcMain0(babSolver);
    return callCbc1(input2, babSolver);
  }


  /// <summary>
  /// Runs gby on the object, then frees its storage only when bit 0 of flags is set; with flags 0
  /// the memory stays with the caller. Either way the same pointer is returned.
  /// </summary>
  internal static unsafe void* DisposeClpSimplex(ClpSimplex* _This, uint flags) {
    gby(_This);
    if ((flags & 1) != 0) {
      delete(_This);
    }
    return _This;
  }


  /// <summary>
  /// Same order as callCbc: CbcMain0 on the model, then CbcMain1 with the arguments.
  /// </summary>
  internal static unsafe int CbcMain(int argc, sbyte** argv, CbcModel* model) {
    CbcMain0(model);
    return CbcMain1(argc, argv, model);
  }


  internal static unsafe void DisposeStdDh(std.dh* _This) {
      egw((std.StdBlockC*)_This);
  }


  internal static unsafe void DisposeStdDj(std.dj* _This) {
    ehg((std.StdBlockD*)_This);
  }


  internal static unsafe std.di* ReturnStdDi(std.di* _This) {
    return _This;
  }

  [SpecialName]
  internal static unsafe std.di* AssignStdDi(std.di* _This, std.di* other) {
    return _This;
  }


  /// <summary>
  /// count is not used; the pointer goes to the one-argument delete. The two Free methods after
  /// this one work the same way.
  /// </summary>
  internal static unsafe void FreeStdCz(std.di* _This, std.cz* _Ptr, ulong count) {
    delete(_Ptr);
  }


  internal static unsafe void FreeAuxCont(std.dn* _This, std._Aux_cont* _Ptr, ulong count) {
    delete(_Ptr);
  }


  internal static unsafe void FreeIntBuffer(std.dp* _This, int* _Ptr, ulong count) {
    delete(_Ptr);
  }


  /// <summary>
  /// _This is unused; the typed null is passed as ejd's second argument beside the count.
  /// </summary>
  internal static unsafe std.cz* AllocateStdCz(std.di* _This, ulong _Count) {
    return Module1.ejd(_Count, (std.cz*)null);
  }


  /// <summary>
  /// Builds the iterator in place in result through eif on its std.cr view, then returns result.
  /// </summary>
  internal static unsafe std.dl* ConstructStdDl(std.dl* result, std.cz* _Ptr, std._Container_base_aux* _Pvector) {
      eif((std.cr*)result, _Ptr, _Pvector);
    return result;
  }


  internal static unsafe std._Aux_cont* AllocateAuxCont(std.dn* _This, ulong _Count) {
    return Module1.eje(_Count, (std._Aux_cont*)null);
  }


  /// <summary>
  /// Returns the constant, and the conditional would raise a zero limit to 1, which never happens
  /// for this positive constant. MaxOsiRowCutSize follows the same pattern with its own constant.
  /// </summary>
  internal static unsafe ulong MaxStdDiSize(std.di* _This) {
    ulong num = 461168601842738790uL;
    ulong result = ((num > 0L) ? num : 1);
    return result;
  }

  /// <summary>
  /// Moves the iterator by _Off through eij and returns the same iterator, so calls can be chained.
  /// </summary>
  internal static unsafe std.dl* OffsetStdDl(std.dl* _This, long _Off) {
      eij((std.cr*)_This, _Off);
    return _This;
  }

  /// <summary>
  /// Inequality is the negation of eik's equality test.
  /// </summary>
  internal static unsafe bool NotEqualStdCr(std.cr* lhs, std.cr* rhs) {
    return !eik(lhs, rhs);
  }


  /// <summary>
  /// Resetting chains down to ResetIteratorBase, which zeroes the first word.
  /// </summary>
  internal static unsafe std.dt* ResetStdDt(std.dt* target) {
    ResetStdDu((std.du*)target);
    return target;
  }

  internal static unsafe std.du* ResetStdDu(std.du* _This) {
    ResetIteratorBase((std._Iterator_base_aux*)_This);
    return _This;
  }


  internal static unsafe void CopyBytesToSbyte(sbyte* from, int size, sbyte* to) {
      ejf(from, size, to);
  }


  /// <summary>
  /// Returns null without allocating when array is null. Otherwise it allocates size*8 bytes
  /// through gfv and copies the doubles; the caller owns the copy.
  /// </summary>
  internal static unsafe double* CloneDoubleArray(double* array, int size) {
    double* result;
    if (array != null) {
      // size is an int, so no positive size exceeds this limit and size*8 fits in a ulong. Only a
      // negative size, cast to ulong, takes the ulong.MaxValue branch. Example: size 3 requests 24
      // bytes.
      double* ptrCopy = (double*)gfv((ulong)size <= 2305843009213693951L
                                  ? unchecked((ulong)((long)size * 8))
                                  : ulong.MaxValue);
      memcpy(ptrCopy, array, (ulong)size * 8);
      result = ptrCopy;
    } else
      result = null;
    return result;
  }

  /// <summary>
  /// On a tie these min and max helpers return x2, because the strict comparison is false; for
  /// MaxDouble and MinDouble a NaN on either side also returns x2.
  /// </summary>
  internal static int MinInt(int x1, int x2) {
    int result = x1 < x2 ? x1 : x2;
    return result;
  }

  internal static int MaxInt(int x1, int x2) {
    int result = x1 > x2 ? x1 : x2;
    return result;
  }


  internal static double MaxDouble(double x1, double x2) {
    double result = x1 > x2 ? x1 : x2;
    return result;
  }

  internal static double MinDouble(double x1, double x2) {
    double result = x1 < x2 ? x1 : x2;
    return result;
  }


  internal static unsafe std.dn* ReturnStdDn(std.dn* result, std.di* allocator) {
    return result;
  }


  /// <summary>
  /// Converts the signed count from ejz to ulong; the double version uses eka the same way.
  /// </summary>
  internal static unsafe ulong CountIntRange(int* first, int* last) {
    ulong result = (ulong)ejz(first, last);
    return result;
  }

  internal static unsafe ulong CountDoubleRange(double* first, double* last) {
    ulong result = (ulong)eka(first, last);
    return result;
  }


  /// <summary>
  /// UnwrapStdCzIterator ignores the tag and returns the pointer the iterator holds, so this is a
  /// single dereference.
  /// </summary>
  internal static unsafe std.cz* UncheckedStdCzIterator(std.cz** _It) {
    std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
    std.cz* result = UnwrapStdCzIterator(_It, tag);
    return result;
  }

  internal static unsafe std.random_access_iterator_tag* RandomAccessTagForStdCz(std.random_access_iterator_tag* result, std.cz** _It, std.cz** last) {
    return result;
  }

  internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarTagForStdCz(std.cz** _First, std.cz** _Last) {
    return new std._Nonscalar_ptr_iterator_tag();
  }

  internal static unsafe std._Scalar_ptr_iterator_tag ScalarTagForInt(int** _First, int** _Last) {
    return new std._Scalar_ptr_iterator_tag();
  }

  /// <summary>
  /// Does nothing for this scalar range; FillOsiRowCutRange below is also empty.
  /// </summary>
  internal static unsafe void FillIntRange(int* _First, int* _Last, std.dp* _Al, std._Scalar_ptr_iterator_tag tag) {
  }


  internal static unsafe std._Swap_move_tag SwapMoveTagForStdCz(std.cz** first1) {
    std._Swap_move_tag tag = default(std._Swap_move_tag);
    std._Swap_move_tag result = tag;
    return result;
  }

  /// <summary>
  /// Constructs the element at _Ptr from _Val through ekh; _This is not used.
  /// </summary>
  internal static unsafe void ConstructStdCzAt(std.di* _This, std.cz* _Ptr, std.cz* _Val) {
    ekh(_Ptr, _Val);
  }


  internal static unsafe void DestroyStdCzAt(std.di* _This, std.cz* _Ptr) {
      DestroyStdCz(_Ptr);
  }


  internal static unsafe std.cz* UnwrapStdCzIterator(std.cz** _It, std._Unchanged_checked_iterator_base_type_tag tag) {
    return *_It;
  }

  /// <summary>
  /// Passes flags 0, so fxr runs on the element but its storage is not freed.
  /// </summary>
  internal static unsafe void DestroyStdCz(std.cz* _Ptr) {
    DeallocateStdCz(_Ptr, 0);
  }

  /// <summary>
  /// Same pattern as DisposeClpSimplex: fxr first, then delete only when bit 0 of flags is set.
  /// </summary>
  internal static unsafe void* DeallocateStdCz(std.cz* _Ptr, uint flags) {
    fxr(_Ptr);
    if ((flags & 1) != 0) {
      delete(_Ptr);
    }
    return _Ptr;
  }

  internal static unsafe std.random_access_iterator_tag* RandomAccessTagForInt(std.random_access_iterator_tag* result, int** iterator) {
    return result;
  }

  internal static unsafe std.random_access_iterator_tag* RandomAccessTagForDouble(std.random_access_iterator_tag* result, double** iterator) {
    return result;
  }

  internal static unsafe SizedBlockA* UncheckedCxIterator(SizedBlockA** _It) {
    std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
    SizedBlockA* result = UnwrapCxIterator(_It, tag);
    return result;
  }

  internal static unsafe SizedBlockB* UncheckedCyIterator(SizedBlockB** _It) {
    std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
    SizedBlockB* result = UnwrapCyIterator(_It, tag);
    return result;
  }

  internal static unsafe void SwapStdCz(std.cz* _Left, std.cz* _Right) {
    fyl(_Left, _Right);
  }


  internal static unsafe SizedBlockA* UnwrapCxIterator(SizedBlockA** _It, std._Unchanged_checked_iterator_base_type_tag tag) {
    return *_It;
  }

  /// <summary>
  /// Sorts through ell with a typed null from NullDoublePointer as the last argument.
  /// DoubleLessThan, which takes a cu, orders blocks by the double at their start.
  /// </summary>
  internal static unsafe void SortDoubleRangeWithPred(SizedBlockA* _First, SizedBlockA* _Last, cu _Pred) {
    ell(_First, _Last, _Pred, NullDoublePointer(_First));
  }

  internal static unsafe SizedBlockB* UnwrapCyIterator(SizedBlockB** _It, std._Unchanged_checked_iterator_base_type_tag tag) {
    return *_It;
  }

  internal static unsafe void SortIntRangeWithPred(SizedBlockB* _First, SizedBlockB* _Last, cv _Pred) {
    els(_First, _Last, _Pred, NullIntPointer(_First));
  }

  /// <summary>
  /// Only the double at offset 0 of each block decides the order; other bytes are ignored, and a
  /// NaN compares false in both directions.
  /// </summary>
  internal static unsafe bool DoubleLessThan(cu* _This, SizedBlockA* _Left, SizedBlockA* _Right) {
    return *(double*)_Left < *(double*)_Right;
  }

  /// <summary>
  /// Only the int at offset 0 of each block decides the order.
  /// </summary>
  internal static unsafe bool IntLessThan(cv* _This, SizedBlockB* _Left, SizedBlockB* _Right) {
    return *(int*)_Left < *(int*)_Right;
  }


  internal static unsafe void SwapDoubles(SizedBlockA* _Left, SizedBlockA* _Right) {
    elu(_Left, _Right);
  }

  /// <summary>
  /// These Null helpers return a typed null whatever they are given; the sort calls above and below
  /// pass them on.
  /// </summary>
  internal static unsafe long* NullDoubleTag(SizedBlockA* first) {
    return null;
  }

  internal static unsafe SizedBlockA* NullDoublePointer(SizedBlockA* _First) {
    return null;
  }

  internal static unsafe void SwapInts(SizedBlockB* _Left, SizedBlockB* _Right) {
    elz(_Left, _Right);
  }

  internal static unsafe long* NullIntTag(SizedBlockB* first) {
    return null;
  }

  internal static unsafe SizedBlockB* NullIntPointer(SizedBlockB* _First) {
    return null;
  }

  internal static unsafe std.random_access_iterator_tag* RandomAccessTagForCx(std.random_access_iterator_tag* result, SizedBlockA** first, SizedBlockA** last) {
    return result;
  }

  internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarTagForCx(SizedBlockA** _First, SizedBlockA** _Last) {
    return new std._Nonscalar_ptr_iterator_tag();
  }

  internal static unsafe std.random_access_iterator_tag* RandomAccessTagForCy(std.random_access_iterator_tag* result, SizedBlockB** first, SizedBlockB** last) {
    return result;
  }

  internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarTagForCy(SizedBlockB** _First, SizedBlockB** _Last) {
    return new std._Nonscalar_ptr_iterator_tag();
  }


  internal static void InitCjy() {
    cjy = fxo();
  }

  internal static void InitCke() {
    cke = fxp();
  }

  internal static void InitCki() {
    cki = fxn();
  }

  internal static void InitCkc() {
    ckc = fxn();
  }

  /// <summary>
  /// Copies whatever cke holds at call time, so it must follow InitCke to get its value.
  /// </summary>
  internal static void CopyCkeToCkb() {
    ckb = cke;
  }

  internal static void setCbcOrClpPrinting(bool yesNo) {
    ckk = yesNo;
  }


  internal static ulong ZeroULong() { return 0L; }
  /// <summary>
  /// -7 gives 7. With default unchecked arithmetic, int.MinValue negates to itself and stays
  /// negative.
  /// </summary>
  internal static int AbsoluteInt(int value) {
    int result = ((int)value < 0) ? -value : value;
    return result;
  }

  internal static unsafe void CopyDoubles(double* from, int size, double* to) {
      eoo(from, size, to);
  }


  /// <summary>
  /// Reads the int at offset 0 of the link.
  /// </summary>
  internal static unsafe int ReadCoinModelLinkInt(CoinModelLink* link) {
    return *(int*)link;
  }


  internal static void InitCqr() {
    cqr = fxo();
  }

  internal static void InitCsa() {
    csa = fxp();
  }

  internal static void InitCtf() {
    ctf = fxn();
  }

  internal static void InitCrs() {
    crs = fxn();
  }

  /// <summary>
  /// The column accessors pass whichColumn unchanged to their routines, so any range check is up to
  /// glw, glu, glv, gme, gmf, gmh and gmi.
  /// </summary>
  internal static unsafe void SetColumnObjective(CoinModel* _This, int whichColumn, double columnObjective) {
    glw(_This, whichColumn, columnObjective);
  }

  internal static unsafe void SetColumnLower(CoinModel* _This, int whichColumn, double columnLower) {
    glu(_This, whichColumn, columnLower);
  }

  internal static unsafe void SetColumnUpper(CoinModel* _This, int whichColumn, double columnUpper) {
    glv(_This, whichColumn, columnUpper);
  }

  internal static unsafe double GetColumnObjective(CoinModel* _This, int whichColumn) {
    return gme(_This, whichColumn);
  }

  internal static unsafe double GetColumnLower(CoinModel* _This, int whichColumn) {
    return gmf(_This, whichColumn);
  }

  internal static unsafe sbyte* GetColumnName(CoinModel* _This, int whichColumn) {
    return gmh(_This, whichColumn);
  }

  internal static unsafe bool IsColumnInteger(CoinModel* _This, int whichColumn) {
    return gmi(_This, whichColumn);
  }

  /// <summary>
  /// Copies whatever csa holds at call time, so it must follow InitCsa to get its value.
  /// </summary>
  internal static void CopyCsaToCrr() {
    crr = csa;
  }


  /// <summary>
  /// Ignores _This and returns the static crr, so every solver object gets the same value, the one
  /// CopyCsaToCrr last stored.
  /// </summary>
  internal static unsafe double GetCrrValue(OsiClpSolverInterface* _This) {
    return crr;
  }


  /// <summary>
  /// Returns true for every heuristic object; the next three methods return false in the same way.
  /// </summary>
  internal static unsafe bool AlwaysTrueHeuristic(CbcHeuristicDynamic3* _This) {
    return true;
  }


  internal static unsafe bool AlwaysFalseLinkA(OsiOldLink* _This) {
    return false;
  }

  internal static unsafe bool AlwaysFalseLinkB(OsiOldLink* _This) {
    return false;
  }

  internal static unsafe bool AlwaysFalseBiLinear(OsiBiLinear* _This) {
    return false;
  }


  internal static unsafe void ResetCbcModelA(CbcModel* _This) {
  }

  internal static unsafe void ResetCbcModelB(CbcModel* _This) {
  }


  /// <summary>
  /// Self-assignment does nothing. Otherwise esv runs on _This with false first, then ghd assigns
  /// through the CbcOsiSolver view, and last esw is called with rhs.
  /// </summary>
  internal static unsafe OsiSolverLink* AssignOsiSolverLink(OsiSolverLink* _This, OsiSolverLink* rhs) {
    if (_This != rhs) {
      esv(_This, false);
      ghd((CbcOsiSolver*)_This, (CbcOsiSolver*)rhs);
      esw(_This, rhs);
    }
    return _This;
  }


  /// <summary>
  /// Skips self-assignment and otherwise assigns only through the OsiSOSBranchingObject view using
  /// gmu; the next two assignments follow the same shape with gna and gfr.
  /// </summary>
  internal static unsafe OsiOldLinkBranchingObject* AssignOsiOldLinkBranchingObject(OsiOldLinkBranchingObject* _This, OsiOldLinkBranchingObject* rhs) {
    if (_This != rhs) {
      gmu((OsiSOSBranchingObject*)_This, (OsiSOSBranchingObject*)rhs);
    }
    return _This;
  }


  internal static unsafe OsiSimpleFixedInteger* AssignOsiSimpleFixedInteger(OsiSimpleFixedInteger* _This, OsiSimpleFixedInteger* rhs) {
    if (_This != rhs) {
      gna((OsiSimpleInteger*)_This, (OsiSimpleInteger*)rhs);
    }
    return _This;
  }

  internal static unsafe CglTemporary* AssignCglTemporary(CglTemporary* _This, CglTemporary* rhs) {
    if (_This != rhs) {
      gfr((CglStored*)_This, (CglStored*)rhs);
    }
    return _This;
  }


  internal static unsafe void checkQP(ClpSimplex* model) {
  }


  /// <summary>
  /// Passes every argument to gng through the OsiChooseStrong view and returns its count.
  /// </summary>
  internal static unsafe int ChooseStrongSubsetCount(OsiChooseStrongSubset* _This, OsiSolverInterface* solver, OsiBranchingInformation* info, bool fixVariables) {
    return gng((OsiChooseStrong*)_This, solver, info, fixVariables);
  }


  /// <summary>
  /// Builds the iterator in place through exi on the std.ah view; OffsetStdAg moves it with exj and
  /// returns the same pointer.
  /// </summary>
  internal static unsafe std.ag* ConstructStdAg(std.ag* result, OsiRowCut** _Ptr, std._Container_base_aux* _Pvector) {
      exi((std.ah*)result, _Ptr, _Pvector);
    return result;
  }

  internal static unsafe std.ag* OffsetStdAg(std.ag* _This, long _Off) {
    exj((std.ah*)_This, _Off);
    return _This;
  }

  internal static unsafe std.dq* ResetStdDq(std.dq* _This) {
      ResetStdDr((std.dr*)_This);
    return _This;
  }

  internal static unsafe std.dr* ResetStdDr(std.dr* _This) {
    ResetIteratorBase((std._Iterator_base_aux*)_This);
    return _This;
  }

  internal static unsafe void FreeOsiRowCutBuffer(std.ds* _This, OsiRowCut** _Ptr, ulong count) {
    delete(_Ptr);
  }


  /// <summary>
  /// _This is unused; eyg gets the count and a typed null.
  /// </summary>
  internal static unsafe OsiRowCut** AllocateOsiRowCutBuffer(std.ds* _This, ulong _Count) {
    return Module1.eyg(_Count, (OsiRowCut**)null);
  }


  internal static unsafe ulong MaxOsiRowCutSize(std.ds* _This) {
    ulong num = 2305843009213693951uL;
    ulong result = num > 0L ? num : 1;
    return result;
  }


  /// <summary>
  /// Returns null for a null array. Otherwise it copies size bytes into a block from gfv that the
  /// caller then owns; bytes need no multiplication, so there is no size guard.
  /// </summary>
  internal static unsafe byte* CloneByteArray(byte* array, int size) {
    byte* result;
    if (array != null) {
      byte* ptrCopy = (byte*)gfv((ulong)size);
      memcpy(ptrCopy, array, (ulong)size);
      result = ptrCopy;
    } else
      result = null;
    return result;
  }

  internal static unsafe int* CloneIntArray(int* array, int size) {
    int* result;
    if (array != null) {
      // As in CloneDoubleArray: every non-negative int times 4 fits in a ulong, and only a
      // negative size reaches the ulong.MaxValue branch. Example: size 5 requests 20 bytes.
      int* ptrCopy = (int*)gfv((ulong)size <= 4611686018427387903L
                               ? unchecked((ulong)((long)size * 4))
                               : ulong.MaxValue);
      memcpy(ptrCopy, array, (ulong)size * 4);
      result = ptrCopy;
    } else
      result = null;
    return result;
  }

  internal static unsafe double* UncheckedDoubleIterator(double** _It) {
    std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
    double* result = UnwrapDoubleIterator(_It, tag);
    return result;
  }

  internal static unsafe OsiRowCut** UncheckedOsiRowCutIterator(OsiRowCut*** _It) {
    std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
    OsiRowCut** result = UnwrapOsiRowCutIterator(_It, tag);
    return result;
  }

  internal static unsafe std.random_access_iterator_tag* RandomAccessTagForOsiRowCut(std.random_access_iterator_tag* result, OsiRowCut*** first, OsiRowCut*** last) {
    return result;
  }

  internal static unsafe std._Scalar_ptr_iterator_tag ScalarTagForOsiRowCut(OsiRowCut*** _First, OsiRowCut*** _Last) {
    return new std._Scalar_ptr_iterator_tag();
  }

  internal static unsafe void FillOsiRowCutRange(OsiRowCut** _First, OsiRowCut** _Last, std.ds* _Al, std._Scalar_ptr_iterator_tag tag) {
  }


  /// <summary>
  /// The allocator and both tags are not used; eyz writes _Val into _Count slots starting at
  /// _First.
  /// </summary>
  internal static unsafe void FillOsiRowCutCount(OsiRowCut** _First, ulong _Count, OsiRowCut** _Val, std.ds* allocator, std._Scalar_ptr_iterator_tag scalarTag, std._Range_checked_iterator_tag rangeTag) {
      eyz(_First, _Count, _Val);
  }


  internal static unsafe std._Undefined_move_tag UndefinedMoveTagForOsiRowCut(OsiRowCut*** first1) {
    std._Undefined_move_tag tag = default(std._Undefined_move_tag);
    std._Undefined_move_tag result = tag;
    return result;
  }


  internal static unsafe SizedBlockC* UncheckedCwIterator(SizedBlockC** _It) {
    std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
    SizedBlockC* result = UnwrapCwIterator(_It, tag);
    return result;
  }

  internal static unsafe double* UnwrapDoubleIterator(double** _It, std._Unchanged_checked_iterator_base_type_tag tag) {
    return *_It;
  }

  /// <summary>
  /// Sorts doubles in place through ezn, with a typed null from NullDoublePointerB as the extra
  /// argument.
  /// </summary>
  internal static unsafe void SortDoubleRange(double* _First, double* _Last) {
    ezn(_First, _Last, NullDoublePointerB(_First));
  }


  internal static unsafe OsiRowCut** UnwrapOsiRowCutIterator(OsiRowCut*** _It, std._Unchanged_checked_iterator_base_type_tag tag) {
    return *_It;
  }

  /// <summary>
  /// Both tags are ignored; ezq does the move, and its returned pointer is passed back.
  /// </summary>
  internal static unsafe OsiRowCut** MoveOsiRowCutRange(OsiRowCut** _First, OsiRowCut** _Last, OsiRowCut** _Dest, std.ds* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag rangeTag) {
    OsiRowCut** result = ezq(_First, _Last, _Dest, _Al);
    return result;
  }


  internal static unsafe SizedBlockC* UnwrapCwIterator(SizedBlockC** _It, std._Unchanged_checked_iterator_base_type_tag tag) {
    return *_It;
  }

  /// <summary>
  /// Sorts through ezz; CwLessThan orders blocks by the int at their start.
  /// </summary>
  internal static unsafe void SortCwRangeWithPred(SizedBlockC* _First, SizedBlockC* _Last, ct _Pred) {
    ezz(_First, _Last, _Pred, NullCwPointer(_First));
  }

  /// <summary>
  /// Swaps the two values the pointers address, not the pointers themselves.
  /// </summary>
  internal static unsafe void SwapDoublePointers(double* _Left, double* _Right) {
    SwapDoubleValues(_Left, _Right);
  }

  internal static unsafe long* NullLongTagForDouble(double* first) {
    return null;
  }

  internal static unsafe double* NullDoublePointerB(double* _First) {
    return null;
  }

  internal static unsafe std.random_access_iterator_tag* RandomAccessTagForOsiRowCutB(std.random_access_iterator_tag* result, OsiRowCut*** iterator) {
    return result;
  }

  internal static unsafe bool CwLessThan(ct* _This, SizedBlockC* _Left, SizedBlockC* _Right) {
    return *(int*)_Left < *(int*)_Right;
  }

  internal static unsafe void SwapCwItems(SizedBlockC* _Left, SizedBlockC* _Right) {
    fah(_Left, _Right);
  }

  internal static unsafe long* NullLongTagForCw(SizedBlockC* first) {
    return null;
  }

  internal static unsafe SizedBlockC* NullCwPointer(SizedBlockC* _First) {
    return null;
  }

  /// <summary>
  /// Orders three doubles in place so that *_First &lt;= *_Mid &lt;= *_Last when none is NaN.
  /// Example: 5, 1, 3 becomes 1, 5, 3 after the first step, then 1, 3, 5.
  /// </summary>
  internal static unsafe void MedianOfThreeDoubles(double* _First, double* _Mid, double* _Last) {
    if (*_Mid < *_First) {
      Module1.SwapDoublePointers(_Mid, _First);
    }
    if (*_Last < *_Mid) {
      Module1.SwapDoublePointers(_Last, _Mid);
    }
    // Needed because the second swap can move a smaller value into _Mid. For 2, 3, 1 the first two
    // steps give 2, 1, 3, and this step makes it 1, 2, 3.
    if (*_Mid < *_First) {
      Module1.SwapDoublePointers(_Mid, _First);
    }
  }

  /// <summary>
  /// When both pointers address the same double, the copy is skipped.
  /// </summary>
  internal static unsafe void SwapDoubleValues(double* _Left, double* _Right) {
    if (_Left != _Right) {
      double value = *_Left;
      *_Left = *_Right;
      *_Right = value;
    }
  }


  internal static unsafe std.random_access_iterator_tag* RandomAccessTagForDoubleRange(std.random_access_iterator_tag* result, double** first, double** last) {
    return result;
  }

  internal static unsafe std._Scalar_ptr_iterator_tag ScalarTagForDoubleRange(double** _First, double** _Last) {
    return new std._Scalar_ptr_iterator_tag();
  }

  internal static unsafe std.random_access_iterator_tag* RandomAccessTagForCwRange(std.random_access_iterator_tag* result, SizedBlockC** first, SizedBlockC** last) {
    return result;
  }

  internal static unsafe std._Nonscalar_ptr_iterator_tag NonscalarTagForCwRange(SizedBlockC** _First, SizedBlockC** _Last) {
    return new std._Nonscalar_ptr_iterator_tag();
  }


  /// <summary>
  /// Same conversion as ReadClockSeconds: clock() cast to uint and divided by 1000.
  /// </summary>
  internal static double ReadClockSecondsB() {
    return (uint)clock() / 1000.0;
  }

  internal static double ZeroTimeC() {
    return 0;
  }

  internal static void InitDnm() {
    dnm = fxo();
  }

  internal static void InitDnr() {
    dnr = fxp();
  }

  internal static void InitDnt() {
    dnt = fxn();
  }

  internal static void InitDnp() {
    dnp = fxn();
  }

  /// <summary>
  /// Copies whatever dnr holds at call time, so it must follow InitDnr to get its value.
  /// </summary>
  internal static void CopyDnrToDno() {
    dno = dnr;
  }


  /// <summary>
  /// True when the value read through fnq's pointer has any set bit in common with fnr's value.
  /// </summary>
  internal static unsafe bool HasFlagBits(std.ma* _This) {
    return (*fnq(_This) & fnr(_This)) != 0;
  }

  /// <summary>
  /// Passes the object to fmz through its StdBlockB view.
  /// </summary>
  internal static unsafe void ResetStdMc(std.mc* target) {
    fmz((std.StdBlockB*)target);
  }


  internal static unsafe std.mb* ReturnStdMb(std.mb* _This) {
    return _This;
  }

  /// <summary>
  /// Assignment ignores other and returns _This; AssignStdDp below does the same.
  /// </summary>
  [SpecialName]
  internal static unsafe std.mb* AssignStdMb(std.mb* _This, std.mb* other) {
    return _This;
  }


  internal static unsafe std.dp* ReturnStdDp(std.dp* _This) {
    return _This;
  }

  [SpecialName]
  internal static unsafe std.dp* AssignStdDp(std.dp* _This, std.dp* other) {
    return _This;
  }

  internal static unsafe std.md* ReturnStdMd(std.md* _This) {
    return _This;
  }
}
