// Replacement of gdi32: pens and brushes are handles in a table of live objects, with no drawing.
internal struct HPEN__ { }
internal struct HBRUSH__ { }
internal struct HBITMAP__ { }
internal struct HDC__ { }
internal struct tagRECT { }

internal unsafe partial class Module1
{
    private static readonly System.Collections.Generic.HashSet<ulong> gdiObjects = new();
    private static ulong lastGdiObject;

    private static ulong NewGdiObject()
    {
        lock (gdiObjects)
        {
            gdiObjects.Add(++lastGdiObject);
            return lastGdiObject;
        }
    }

    internal static HPEN__* CreatePen(int iStyle, int cWidth, uint color)
    {
        // Style, width and colour are ignored here; the handle is only a counter from one up.
        return (HPEN__*)NewGdiObject();
    }

    internal static HBRUSH__* CreateSolidBrush(uint color)
    {
        return (HBRUSH__*)NewGdiObject();
    }

    internal static int DeleteObject(ulong ho)
    {
        lock (gdiObjects)
        {
            return gdiObjects.Remove(ho) ? 1 : 0;
        }
    }
}
