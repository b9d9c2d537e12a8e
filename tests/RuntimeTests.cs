/*
 * Tests the C-style runtime helpers exposed by Module1 by calling them on raw pointers into stack
 * memory, unmanaged buffers or pinned arrays, then checking the results through spans or pointer
 * comparisons. The areas covered are string search and copy, the seeded random generator, the
 * clocks, array cloning and range counting, plain and keyed sorts, vector storage and its
 * iterators, and row-cut pointer buffers. The final test covers a flag-bit check.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;

// The C runtime and standard library jobs, through Module1's own methods.
public unsafe class RuntimeTests {
  [Fact]
  public void CStringsFindAndCopy() {
    // The text is "abcabd" plus its terminator, 7 bytes in all, so "abd" first matches at index 3
    // and "ba" never occurs.
    sbyte* text = stackalloc sbyte[] { (sbyte)'a', (sbyte)'b', (sbyte)'c', (sbyte)'a', (sbyte)'b', (sbyte)'d', 0 };
    sbyte* word = stackalloc sbyte[] { (sbyte)'a', (sbyte)'b', (sbyte)'d', 0 };
    sbyte* absent = stackalloc sbyte[] { (sbyte)'b', (sbyte)'a', 0 };
    Assert.True(Module1.strchr(text, 'c') == text + 2);
    Assert.True(Module1.strchr(text, 'z') == null);
    // Searching for the terminator itself returns a pointer to it at index 6, as C strchr does.
    Assert.True(Module1.strchr(text, 0) == text + 6);
    Assert.True(Module1.strstr(text, word) == text + 3);
    Assert.True(Module1.strstr(text, absent) == null);
    sbyte* copy = stackalloc sbyte[7];
    // Copying all 7 bytes includes the terminator, so the copy finds the match at the same offset.
    Module1.CopyBytesToSbyte(text, 7, copy);
    Assert.True(Module1.strstr(copy, word) == copy + 3);
  }

  [Fact]
  public void RandomNumbersFollowTheSeed() {
    // Seeding with 0 fixes the state, so the first draw is exactly 1013904223 divided by 2^32, a
    // value in [0, 1).
    Module1.CoinDrand48(true, 0);
    Assert.Equal(1013904223 / 4294967296.0, Module1.CoinDrand48(false, 0));
    double next = Module1.CoinDrand48(false, 0);
    Assert.InRange(next, 0.0, 0.9999999999);
    Assert.NotEqual(1013904223 / 4294967296.0, next);
  }

  [Fact]
  public void ClocksGrow() {
    // The Unix-epoch seconds give a reference for the -1 call, whose result must fall within 5
    // seconds after this moment.
    double before = (DateTime.UtcNow - DateTime.UnixEpoch).TotalSeconds;
    double first = Module1.CoinWallclockTime(0);
    Thread.Sleep(50);
    // The margin of 0.04 after a 50 ms sleep leaves room for coarse clock ticks.
    Assert.True(Module1.CoinWallclockTime(0) >= first + 0.04);
    Assert.InRange(Module1.CoinWallclockTime(-1), before - 0.01, before + 5);

    double cpu = Module1.ReadClockSeconds();
    // The test spins instead of sleeping, so the reading advances even if it counts only processor
    // time.
    for (Stopwatch watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 200;) { }
    Assert.True(Module1.ReadClockSeconds() > cpu);
  }

  [Fact]
  public void ArraysCloneCopyAndCount() {
    double* doubles = stackalloc double[] { 1.5, -2, 3 };
    int* ints = stackalloc int[] { 7, 8, 9, 10 };
    byte* bytes = stackalloc byte[] { 1, 2 };
    double* doubleCopy = Module1.CloneDoubleArray(doubles, 3);
    int* intCopy = Module1.CloneIntArray(ints, 4);
    byte* byteCopy = Module1.CloneByteArray(bytes, 2);
    Assert.Equal(new[] { 1.5, -2, 3 }, new ReadOnlySpan<double>(doubleCopy, 3).ToArray());
    Assert.Equal(new[] { 7, 8, 9, 10 }, new ReadOnlySpan<int>(intCopy, 4).ToArray());
    Assert.Equal(new byte[] { 1, 2 }, new ReadOnlySpan<byte>(byteCopy, 2).ToArray());
    // A null source yields null whatever the count.
    Assert.True(Module1.CloneDoubleArray(null, 3) == null);
    Assert.True(Module1.CloneIntArray(null, 3) == null);
    Assert.True(Module1.CloneByteArray(null, 3) == null);

    double* copied = stackalloc double[3];
    Module1.CopyDoubles(doubleCopy, 3, copied);
    Assert.Equal(new[] { 1.5, -2, 3 }, new ReadOnlySpan<double>(copied, 3).ToArray());
    // The counts are end minus start in elements, giving 4 ints and 3 doubles.
    Assert.Equal(4UL, Module1.CountIntRange(ints, ints + 4));
    Assert.Equal(3UL, Module1.CountDoubleRange(doubles, doubles + 3));
    Module1.gej(doubleCopy);
    Module1.gej(intCopy);
    Module1.gej(byteCopy);
  }

  [Fact]
  public void SortDoubleRangeOrdersRepeats() {
    Random random = new Random(1);
    // Drawing 300 values from 0 to 19 forces many repeats, which tests how the sort handles equal
    // keys.
    double[] values = Enumerable.Range(0, 300).Select(i => (double)random.Next(20)).ToArray();
    double[] expected = values.OrderBy(v => v).ToArray();
    // Pinning keeps the array from moving while the sort holds the pointers, and the end pointer
    // is one past the last value.
    fixed (double* first = values)
      Module1.SortDoubleRange(first, first + values.Length);
    Assert.Equal(expected, values);
  }

  [Fact]
  public void BlockSortsKeepPayloadWithKey() {
    // The payloads are deliberately out of key order, so a sort that moved keys without their
    // payloads would break the pairs.
    SizedBlockA* a = stackalloc SizedBlockA[] { new() { Key = 2.5, Payload = 1 }, new() { Key = -1, Payload = 2 }, new() { Key = 0, Payload = 3 } };
    SizedBlockB* b = stackalloc SizedBlockB[] { new() { Key = 3, Payload = 1 }, new() { Key = 1, Payload = 2 }, new() { Key = 2, Payload = 3 } };
    SizedBlockC* c = stackalloc SizedBlockC[] { new() { Key = 9, Payload = 0.5 }, new() { Key = -4, Payload = 1.5 } };
    Module1.SortDoubleRangeWithPred(a, a + 3, new cu());
    Module1.SortIntRangeWithPred(b, b + 3, new cv());
    Module1.SortCwRangeWithPred(c, c + 2, new ct());
    Assert.Equal(new[] { (-1.0, 2), (0.0, 3), (2.5, 1) }, new[] { (a[0].Key, a[0].Payload), (a[1].Key, a[1].Payload), (a[2].Key, a[2].Payload) });
    Assert.Equal(new[] { (1, 2), (2, 3), (3, 1) }, new[] { (b[0].Key, b[0].Payload), (b[1].Key, b[1].Payload), (b[2].Key, b[2].Payload) });
    Assert.Equal(new[] { (-4, 1.5), (9, 0.5) }, new[] { (c[0].Key, c[0].Payload), (c[1].Key, c[1].Payload) });
  }

  [Fact]
  public void VectorStorageHoldsCopiesAndIsReleased() {
    sbyte* word = stackalloc sbyte[] { (sbyte)'c', (sbyte)'u', (sbyte)'t', 0 };
    std.cz original = new std.cz { Text = word };
    std.dj vector = new std.dj();
    // Each of the three slots is built from original, and the loop later proves each slot's Text
    // is a separate buffer holding the same string.
    std.cz* storage = Module1.AllocateStdCz(null, 3);
    for (int i = 0; i < 3; i++)
      Module1.ConstructStdCzAt(null, storage + i, &original);
    vector.Base.First = storage;
    // Last and End both sit one past the third element, so the vector is full.
    vector.Base.Last = vector.Base.End = storage + 3;
    std._Aux_cont* aux = Module1.AllocateAuxCont(null, 1);
    Module1.BindAuxContainer(aux, &vector.Base.Base.Base);
    vector.Base.Base.Base.Owned = aux;

    std.dl it, end;
    Module1.ConstructStdDl(&it, storage, &vector.Base.Base.Base);
    Module1.ConstructStdDl(&end, storage + 3, &vector.Base.Base.Base);
    Assert.True(it.Base.Aux == aux);
    int count = 0;
    for (; Module1.NotEqualStdCr((std.cr*)&it, (std.cr*)&end); Module1.OffsetStdDl(&it, 1), count++) {
      Assert.True(it.Position->Text != word);
      Assert.True(Module1.strstr(it.Position->Text, word) == it.Position->Text);
    }
    Assert.Equal(3, count);

    // Disposal must clear both the storage pointer and the owned aux block.
    Module1.DisposeStdDj(&vector);
    Assert.True(vector.Base.First == null);
    Assert.True(vector.Base.Base.Base.Owned == null);
  }

  [Fact]
  public void RowCutBuffersFillMoveAndWalk() {
    OsiRowCut cut;
    OsiRowCut* value = &cut;
    OsiRowCut** buffer = Module1.AllocateOsiRowCutBuffer(null, 5);
    // Slots 0 and 1 get value and slot 2 gets null, then the range [0,3) moves to start at slot 2
    // and returns the destination end, buffer+5. That leaves value in slots 0 to 3 and null only
    // in slot 4.
    Module1.FillOsiRowCutCount(buffer, 2, &value, null, default, default);
    buffer[2] = null;
    Assert.True(Module1.MoveOsiRowCutRange(buffer, buffer + 3, buffer + 2, null, default, default) == buffer + 5);

    std._Container_base_aux owner = new std._Container_base_aux();
    std.ag it;
    Module1.ConstructStdAg(&it, buffer, &owner);
    for (int i = 0; i < 5; i++, Module1.OffsetStdAg(&it, 1))
      Assert.True(*it.Position == (i == 4 ? null : value));
    // The buffer is freed with the same count of 5 it was allocated with.
    Module1.FreeOsiRowCutBuffer(null, buffer, 5);
  }

  [Fact]
  public void FlagBitsShareABit() {
    // Here 6 & 2 is 2, which is nonzero and true, while 5 & 2 is 0 and false.
    std.ma shared = new std.ma { Value = 6, Mask = 2 };
    std.ma apart = new std.ma { Value = 5, Mask = 2 };
    Assert.True(Module1.HasFlagBits(&shared));
    Assert.False(Module1.HasFlagBits(&apart));
  }
}
