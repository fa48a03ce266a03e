using System.Runtime.InteropServices;

public unsafe class ShadingAndSlotTests
{
    [Fact]
    public void ShadingMovesLuminanceAndKeepsHue()
    {
        // Red packs hue 360 degrees as byte 255, luminance 255/510 as 127, saturation 1 as 255.
        Assert.Equal(0xFF7FFFu, Module1.erm(0x0000FF));
        // Luminance 127 + (255 - 127) * 50 / 100 = 191: m2 = 1, m1 = 2 * 191 / 255 - 1.
        Assert.Equal(0x7F7FFFu, Module1.erp(0x0000FF, 50, 0));
        // White at -50%: luminance 255 * 50 / 100 = 127, and a grey stays grey.
        Assert.Equal(0x7F7F7Fu, Module1.erp(0xFFFFFF, -50, 0));
    }

    [Fact]
    public void SlotKeepsTheObjectUntilFreed()
    {
        long slot = (long)GCHandle.ToIntPtr(GCHandle.Alloc(null));
        var listener = new ForexBoard.CFXTSymbol.CManagedListener();
        Module1.SetListenerHandle((cj*)&slot, listener);
        Assert.Same(listener, Module1.GetListener((cj*)&slot));
        Module1.FreeFirstManagedHandle((nu*)&slot);
        Assert.Equal(0, slot);
    }
}
