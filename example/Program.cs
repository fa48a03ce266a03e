// Plays the module's caller: shades a colour, keeps a data loader in a slot, finds a file name.
using System;
using System.Runtime.InteropServices;

unsafe
{
    uint shaded = Module1.erp(0x0000FF, 50, 0);
    uint hls = Module1.erm(shaded);
    Console.WriteLine($"erp(red 0x0000FF, luminance +50%) = 0x{shaded:X6}; erm = 0x{hls:X6}; ero = 0x{Module1.ero(hls):X6}");

    long slot = (long)GCHandle.ToIntPtr(GCHandle.Alloc(null));
    var loader = new Loader();
    Module1.SetDataLoaderHandle((cg*)&slot, loader);
    Console.WriteLine($"GetDataLoader gives back the loader kept: {ReferenceEquals(Module1.GetDataLoader((cg*)&slot), loader)}");
    Module1.FreeDataLoaderHandle((cg*)&slot);

    fixed (char* path = @"C:\data\symbols.lst")
    {
        Console.WriteLine($@"GetFileNameOffset(C:\data\symbols.lst) = {Module1.GetFileNameOffset(path)}");
    }
}

class Loader : PowerLanguage.IDataLoader { }
