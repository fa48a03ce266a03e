/*
 * Checks that the symbol creator makes an object only when there is no outer object, and that both
 * symbol getters raise COM errors with different codes on a zero pointer but return a set one.
 */
using System.Runtime.InteropServices;

public unsafe class LifetimeTests
{
    [Fact]
    public void SymbolCreatorRefusesAggregation()
    {
        void* made;
        Assert.Equal(0, Module1.SymbolCreatorQueryInterface(null, null, &made));
        Assert.True(made != null);
        long outer = 1;
        // A non-null outer object is refused and the out pointer is set to null.
        Assert.Equal(-2147221232, Module1.SymbolCreatorQueryInterface(&outer, null, &made));
        Assert.True(made == null);
    }

    [Fact]
    public void EmptySymbolPointersRaise()
    {
        long* symbol = stackalloc long[1];
        Assert.Equal(-2147467261, Assert.Throws<COMException>(() => Module1.GetSymbolOrIssueError((kp*)symbol)).HResult);
        Assert.Equal(-2147467259, Assert.Throws<COMException>(() => Module1.GetSymbolOrThrow((ATL.le*)symbol)).HResult);
        *symbol = 8;
        Assert.Equal(8, (long)Module1.GetSymbolOrIssueError((kp*)symbol));
        Assert.Equal(8, (long)Module1.GetSymbolOrThrow((ATL.le*)symbol));
    }
}
