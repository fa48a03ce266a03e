/*
 * Exercises the module's BSTR, VARIANT, median-of-three, list-iterator and string helpers on
 * memory built by hand: a long used as a _bstr_t, three longs as a 24-byte variant, and 16-byte
 * records and list nodes on the stack.
 */
using System.Runtime.InteropServices;

public unsafe class ComStringVariantContainerTests
{
    /// <summary>
    /// Afterwards the slot points at a block whose first eight bytes hold the BSTR, which is how
    /// Text(*(long*)first) reads it back.
    /// </summary>
    static long Bstr(string text)
    {
        long slot = 0;
        *Module1.GetBstrAddress((_bstr_t*)&slot) = (char*)Marshal.StringToBSTR(text);
        return slot;
    }

    static string Text(long bstr) => Marshal.PtrToStringBSTR((nint)bstr);

    [Fact]
    public void ComStrings()
    {
        long first = Bstr("ab"), second = Bstr("cd"), same = Bstr("cd");
        Module1.AppendBstr((_bstr_t*)&first, (_bstr_t*)&second);
        Assert.Equal("abcd", Text(*(long*)first));
        Assert.False(Module1.BstrEquals((_bstr_t*)&first, (_bstr_t*)&second));
        Assert.True(Module1.BstrEquals((_bstr_t*)&same, (_bstr_t*)&second));
        // The first argument is passed as null. In ordinal order "abcd" comes before "cd", but not
        // the reverse.
        Assert.True(Module1.LessBstr(null, (_bstr_t*)&first, (_bstr_t*)&second));
        Assert.False(Module1.LessBstr(null, (_bstr_t*)&second, (_bstr_t*)&first));
        Module1.ReleaseBstr((_bstr_t*)&first);
        Assert.Equal(0, first);
    }

    [Fact]
    public void Variants()
    {
        // VT_I4 (3) with 42 at offset 8; the third long fills out the 24 bytes.
        long* source = stackalloc long[3] { 3, 42, 0 };
        long* target = stackalloc long[3], copy = stackalloc long[3];
        Module1.ChangeVariantType((_variant_t*)target, 8, (_variant_t*)source);
        Assert.Equal(8, (ushort)target[0]);
        Assert.Equal("42", Text(target[1]));
        // With a null source, the variant is converted in place.
        Module1.ChangeVariantType((_variant_t*)source, 8, null);
        Assert.Equal(8, (ushort)source[0]);
        Assert.Equal("42", Text(source[1]));

        Module1.CopyVariant((_variant_t*)copy, (_variant_t*)source);
        // The copy owns a separate BSTR, so the pointers differ while the text matches.
        Assert.NotEqual(source[1], copy[1]);
        Assert.Equal("42", Text(copy[1]));

        Module1.ClearVariant((_variant_t*)copy);
        copy[0] = 8;
        copy[1] = Marshal.StringToBSTR("x1");
        // "x1" does not parse as a number, so the failure code surfaces as the exception's
        // HResult.
        var raised = Assert.Throws<COMException>(() => Module1.ChangeVariantType((_variant_t*)copy, 3, null));
        Assert.Equal(-2147352571, raised.HResult);
    }

    [Fact]
    public void MedianOfThreeOrdersWholeRecords()
    {
        // Three 16-byte TSymbolInfo records: the position at 0, a tag at 8.
        long* symbols = stackalloc long[6] { 3, 30, 1, 10, 2, 20 };
        var info = (ForexBoard.CFXTSymbolList.TSymbolInfo*)symbols;
        // The records sort by the position at 0 and move whole: positions 3, 1, 2 become 1, 2, 3,
        // and tags 30, 10, 20 travel with them.
        Module1.MedianOfThree(info, info + 1, info + 2, default);
        Assert.Equal(new long[] { 1, 10, 2, 20, 3, 30 }, new Span<long>(symbols, 6).ToArray());
    }

    [Fact]
    public void IteratorsWalkAList()
    {
        // Nodes a, b, c of 16 bytes each: next at 0, previous at 8.
        long* nodes = stackalloc long[6];
        // Here a's next is b, b's next is c and c's previous is b. Two increments go from a to c,
        // and one decrement returns to b.
        nodes[0] = (long)(nodes + 2);
        nodes[2] = (long)(nodes + 4);
        nodes[5] = (long)(nodes + 2);
        long iterator = (long)nodes;
        Module1.IncrementIterator((std.kd*)&iterator);
        Module1.IncrementIterator((std.kd*)&iterator);
        Assert.Equal((long)(nodes + 4), iterator);
        Module1.DecrementIterator((std.kd*)&iterator);
        Assert.Equal((long)(nodes + 2), iterator);
    }

    [Fact]
    public void StringAssignments()
    {
        long* self = stackalloc long[2];
        fixed (char* hello = "hello")
        {
            long* right = stackalloc long[2] { (long)hello, 5 };
            Module1.AssignFullString((std.hy*)self, (std.hy*)right);
            Assert.Equal(("hello", 5L), (new string((char*)self[0]), self[1]));
            // Starting at offset 3 and taking at most 10 characters, "hello" gives "lo" of length
            // 2.
            Module1.dul((std.hy*)self, (std.hy*)right, 3, 10);
            Assert.Equal(("lo", 2L), (new string((char*)self[0]), self[1]));
        }
        // Taking one character at offset 1 from itself leaves "o".
        Module1.dul((std.hy*)self, (std.hy*)self, 1, 1);
        Assert.Equal(("o", 1L), (new string((char*)self[0]), self[1]));
    }
}
