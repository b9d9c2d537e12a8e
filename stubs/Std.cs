// Stand-in for the C++ standard library parts that Module1 reaches: the vector and iterator layouts
// with their checked-iterator words, the allocators and tags, and the copy, fill, count, swap and
// sort routines. The routines do the real work on the native heap through the Module1 helpers.
using System.Runtime.InteropServices;


namespace std {
  internal unsafe struct _Container_base_aux {
    internal _Aux_cont* Owned;
  }

  internal unsafe struct _Aux_cont {
    internal _Container_base_aux* Container;
  }

  internal unsafe struct _Iterator_base_aux {
    internal _Aux_cont* Aux;
  }

  internal unsafe struct cr {
    internal _Iterator_base_aux Base;
    internal cz* Position;
  }

  internal unsafe struct dl {
    internal _Iterator_base_aux Base;
    internal cz* Position;
  }

  internal unsafe struct ah {
    internal _Iterator_base_aux Base;
    internal OsiRowCut** Position;
  }

  internal unsafe struct ag {
    internal _Iterator_base_aux Base;
    internal OsiRowCut** Position;
  }

  internal struct du { internal _Iterator_base_aux Base; }
  internal struct dt { internal _Iterator_base_aux Base; }
  internal struct dr { internal _Iterator_base_aux Base; }
  internal struct dq { internal _Iterator_base_aux Base; }

  /// <summary>
  /// The vector's element: 40 bytes that own one NUL-terminated string.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 40)]
  internal unsafe struct cz {
    internal sbyte* Text;
  }

  internal struct di { }
  internal struct dn { }
  internal struct dp { }
  internal struct ds { }
  internal struct mb { }
  internal struct md { }

  internal struct _Unchanged_checked_iterator_base_type_tag { }
  internal struct random_access_iterator_tag { }
  internal struct _Nonscalar_ptr_iterator_tag { }
  internal struct _Scalar_ptr_iterator_tag { }
  internal struct _Swap_move_tag { }
  internal struct _Undefined_move_tag { }
  internal struct _Range_checked_iterator_tag { }

  internal struct StdBlockC { internal _Container_base_aux Base; }
  internal struct dh { internal StdBlockC Base; }

  /// <summary>
  /// A vector of cz: the first, last and end-of-storage places.
  /// </summary>
  internal unsafe struct StdBlockD {
    internal StdBlockC Base;
    internal cz* First;
    internal cz* Last;
    internal cz* End;
  }

  internal struct dj { internal StdBlockD Base; }

  internal struct StdBlockB { internal _Iterator_base_aux Base; }
  internal struct mc { internal StdBlockB Base; }

  internal struct ma {
    internal int Value;
    internal int Mask;
  }
}

internal struct SizedBlockA {
  internal double Key;
  internal int Payload;
}

internal struct SizedBlockB {
  internal int Key;
  internal int Payload;
}

internal struct SizedBlockC {
  internal int Key;
  internal double Payload;
}

internal struct cu { }
internal struct cv { }
internal struct ct { }


internal partial class Module1 {
  internal static unsafe std.cz* ejd(ulong _Count, std.cz* unused) {
    return (std.cz*)gfv(_Count * (ulong)sizeof(std.cz));
  }

  internal static unsafe std._Aux_cont* eje(ulong _Count, std._Aux_cont* unused) {
    return (std._Aux_cont*)gfv(_Count * (ulong)sizeof(std._Aux_cont));
  }

  internal static unsafe OsiRowCut** eyg(ulong _Count, OsiRowCut** unused) {
    return (OsiRowCut**)gfv(_Count * (ulong)sizeof(OsiRowCut*));
  }

  internal static unsafe void eif(std.cr* _This, std.cz* _Ptr, std._Container_base_aux* _Pvector) {
    BindIteratorToContainer(ResetIteratorBase(&_This->Base), _Pvector);
    _This->Position = _Ptr;
  }

  internal static unsafe void exi(std.ah* _This, OsiRowCut** _Ptr, std._Container_base_aux* _Pvector) {
    BindIteratorToContainer(ResetIteratorBase(&_This->Base), _Pvector);
    _This->Position = _Ptr;
  }

  internal static unsafe void eij(std.cr* _This, long _Off) {
    _This->Position += _Off;
  }

  internal static unsafe void exj(std.ah* _This, long _Off) {
    _This->Position += _Off;
  }

  internal static unsafe bool eik(std.cr* _This, std.cr* _Right) {
    return _This->Position == _Right->Position;
  }

  /// <summary>
  /// Copies _Val into _Ptr, giving the copy a string of its own.
  /// </summary>
  internal static unsafe void ekh(std.cz* _Ptr, std.cz* _Val) {
    ulong size = (ulong)(strchr(_Val->Text, 0) - _Val->Text) + 1;
    *_Ptr = *_Val;
    _Ptr->Text = (sbyte*)gfv(size);
    memcpy(_Ptr->Text, _Val->Text, size);
  }

  internal static unsafe void fxr(std.cz* _Ptr) {
    gej(_Ptr->Text);
    _Ptr->Text = null;
  }

  internal static unsafe void fyl(std.cz* _Left, std.cz* _Right) {
    (*_Left, *_Right) = (*_Right, *_Left);
  }

  internal static unsafe void egw(std.StdBlockC* _This) {
    FreeAuxCont(null, _This->Base.Owned, 1);
    _This->Base.Owned = null;
  }

  internal static unsafe void ehg(std.StdBlockD* _This) {
    for (std.cz* ptr = _This->First; ptr != _This->Last; ptr++)
      DestroyStdCzAt(null, ptr);
    FreeStdCz(null, _This->First, (ulong)(_This->End - _This->First));
    _This->First = _This->Last = _This->End = null;
    egw(&_This->Base);
  }

  internal static unsafe void fmz(std.StdBlockB* _This) {
    ResetIteratorBase(&_This->Base);
  }

  internal static unsafe int* fnq(std.ma* _This) {
    return &_This->Value;
  }

  internal static unsafe int fnr(std.ma* _This) {
    return _This->Mask;
  }

  internal static unsafe long ejz(int* first, int* last) {
    return last - first;
  }

  internal static unsafe long eka(double* first, double* last) {
    return last - first;
  }

  internal static unsafe void ejf(sbyte* from, int size, sbyte* to) {
    memcpy(to, from, (ulong)size);
  }

  internal static unsafe void eoo(double* from, int size, double* to) {
    memcpy(to, from, (ulong)size * sizeof(double));
  }

  internal static unsafe void eyz(OsiRowCut** _First, ulong _Count, OsiRowCut** _Val) {
    for (ulong i = 0; i < _Count; i++)
      _First[i] = *_Val;
  }

  /// <summary>
  /// Copies [_First, _Last) to _Dest, the ranges may overlap, and returns the end of the copy.
  /// </summary>
  internal static unsafe OsiRowCut** ezq(OsiRowCut** _First, OsiRowCut** _Last, OsiRowCut** _Dest, std.ds* _Al) {
    long count = _Last - _First;
    memcpy(_Dest, _First, (ulong)count * (ulong)sizeof(OsiRowCut*));
    return _Dest + count;
  }

  internal static unsafe void elu(SizedBlockA* _Left, SizedBlockA* _Right) {
    (*_Left, *_Right) = (*_Right, *_Left);
  }

  internal static unsafe void elz(SizedBlockB* _Left, SizedBlockB* _Right) {
    (*_Left, *_Right) = (*_Right, *_Left);
  }

  internal static unsafe void fah(SizedBlockC* _Left, SizedBlockC* _Right) {
    (*_Left, *_Right) = (*_Right, *_Left);
  }

  // The three block sorts are insertion sorts: each block moves down while it is less than the one
  // before it, so blocks with equal keys keep their order.
  internal static unsafe void ell(SizedBlockA* _First, SizedBlockA* _Last, cu _Pred, SizedBlockA* unused) {
    for (SizedBlockA* next = _First + 1; next < _Last; next++)
      for (SizedBlockA* ptr = next; ptr > _First && DoubleLessThan(&_Pred, ptr, ptr - 1); ptr--)
        SwapDoubles(ptr - 1, ptr);
  }

  internal static unsafe void els(SizedBlockB* _First, SizedBlockB* _Last, cv _Pred, SizedBlockB* unused) {
    for (SizedBlockB* next = _First + 1; next < _Last; next++)
      for (SizedBlockB* ptr = next; ptr > _First && IntLessThan(&_Pred, ptr, ptr - 1); ptr--)
        SwapInts(ptr - 1, ptr);
  }

  internal static unsafe void ezz(SizedBlockC* _First, SizedBlockC* _Last, ct _Pred, SizedBlockC* unused) {
    for (SizedBlockC* next = _First + 1; next < _Last; next++)
      for (SizedBlockC* ptr = next; ptr > _First && CwLessThan(&_Pred, ptr, ptr - 1); ptr--)
        SwapCwItems(ptr - 1, ptr);
  }

  /// <summary>
  /// Quicksort: the median of the first, middle and last values is the pivot, the range is split
  /// around it, the left part is sorted by recursion and the right part by the loop.
  /// </summary>
  internal static unsafe void ezn(double* _First, double* _Last, double* unused) {
    while (_Last - _First > 1) {
      double* mid = _First + (_Last - _First) / 2;
      MedianOfThreeDoubles(_First, mid, _Last - 1);
      double pivot = *mid;
      double* left = _First;
      double* right = _Last - 1;
      while (left <= right) {
        while (*left < pivot)
          left++;
        while (pivot < *right)
          right--;
        if (left <= right)
          SwapDoublePointers(left++, right--);
      }
      ezn(_First, right + 1, unused);
      _First = left;
    }
  }
}
