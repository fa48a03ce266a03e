/*
 * Runs the module's error-code, checked-copy, allocation, registry, path, pen and critical-section
 * helpers against the in-process stubs, checking return codes and the state they leave.
 */
using System.Runtime.InteropServices;

public unsafe class SystemTests
{
    [Fact]
    public void ErrorCodes()
    {
        ulong target = 7;
        // ulong.MaxValue - 5 + 6 wraps, so the sum is refused and the target keeps 7; then 1 + 2
        // stores 3.
        Assert.Equal(-2147024362, Module1.AddWithOverflowCheck(&target, ulong.MaxValue - 5, 6));
        Assert.Equal(7ul, target);
        Assert.Equal(0, Module1.AddWithOverflowCheck(&target, 1, 2));
        Assert.Equal(3ul, target);

        Module1.SetLastError(5);
        int saved;
        // Restoring puts back error 5 after it was cleared, and 5 maps to 0x80070005 in the Win32
        // facility.
        Module1.SaveLastError((BugSlayerUtil.SaveLastError*)&saved);
        Module1.SetLastError(0);
        Module1.RestoreLastError((BugSlayerUtil.SaveLastError*)&saved);
        Assert.Equal(unchecked((int)0x80070005), Module1.HResultFromLastError());
    }

    [Fact]
    public void CheckedCopies()
    {
        char* dest = stackalloc char[4];
        fixed (char* text = "abcdef")
        {
            char* source = text;
            // Six characters do not fit in four, so the checked copy raises instead of returning.
            var raised = Assert.Throws<COMException>(() => Module1.CopyCharsChecked(dest, 4, source, 6));
            Assert.Equal(-2147024809, raised.HResult);
            // With count ulong.MaxValue the copy is cut to three characters plus the terminator,
            // and 80 is returned without raising.
            Assert.Equal(80, Module1.CopyStringNChecked(dest, 4, source, ulong.MaxValue));
            Assert.Equal("abc", new string(dest));
        }
        fixed (char* source = "xyz")
        {
            Module1.CopyStringChecked(dest, 4, source);
            Assert.Equal("xyz", new string(dest));
        }
    }

    [Fact]
    public void BufferThatCannotBeHadRaisesOutOfMemory()
    {
        long* buffer = stackalloc long[1];
        var raised = Assert.Throws<COMException>(() => Module1.AllocateCharBuffer((ATL.ie*)buffer, ulong.MaxValue));
        Assert.Equal(-2147024882, raised.HResult);
    }

    [Fact]
    public void RegistryValues()
    {
        long key = 41;
        fixed (char* name = "Name", value = "abc")
        {
            // "abc" goes in with its terminator: 4 characters of 2 bytes each, so 8 bytes.
            Assert.Equal(0, Module1.SetStringValue((ATL.CRegKey*)&key, name, value, 1));
            Assert.Equal(8, Module1.registry[(41, "Name")].Item2.Length);
            Assert.Equal(13, Module1.SetStringValue((ATL.CRegKey*)&key, name, null, 1));
        }
        // Hex digits of either case map to 0 through 15; 'g' is not a hex digit and gives 0.
        Assert.Equal(new byte[] { 7, 12, 15, 0 }, new[] { '7', 'C', 'f', 'g' }.Select(c => Module1.HexDigitValue(null, c)));
    }

    [Fact]
    public void FileNameOffset()
    {
        fixed (char* path = @"C:\a\b.txt")
        {
            // The result is the index after the last backslash: 'b' in C:\a\b.txt sits at 5.
            Assert.Equal(5u, Module1.GetFileNameOffset(path));
        }
        Assert.Equal(0u, Module1.GetFileNameOffset(null));
    }

    [Fact]
    public void DeletePenClearsTheSlotOnlyWhenTheDeleteSucceeds()
    {
        long pen;
        HPEN__* created = Module1.CreatePenObject((WTL.qg*)&pen, 0, 1, 0);
        // The first delete succeeds and zeroes the slot; the handle then attached is no longer in
        // the stub's table, so its delete fails and the slot keeps it.
        Module1.DeletePen((WTL.qg*)&pen);
        Assert.Equal(0, pen);
        Module1.AttachPen((WTL.qg*)&pen, created);
        Module1.DeletePen((WTL.qg*)&pen);
        Assert.Equal((long)created, pen);
    }

    [Fact]
    public void LeaveGuardReleasesTheSection()
    {
        long section;
        Assert.Equal(0, Module1.InitCriticalSection((BugSlayerUtil.CComCriticalSection*)&section));
        object monitor = GCHandle.FromIntPtr((nint)section).Target;
        Monitor.Enter(monitor);
        long guard = (long)&section;
        // The guard holds the section's address, and leaving through it exits the monitor entered
        // above.
        Module1.LeaveGuard((jc.Guard*)&guard);
        Assert.False(Monitor.IsEntered(monitor));
        Module1.DestroyCriticalSection((jc*)&section);
    }
}
