// Replacement of user32's CharNextW: steps one character, a surrogate pair as one.
internal unsafe partial class Module1
{
    internal static char* CharNextW(char* lpsz)
    {
        if (*lpsz == '\0')
        {
            return lpsz;
        }
        return char.IsSurrogatePair(lpsz[0], lpsz[1]) ? lpsz + 2 : lpsz + 1;
    }
}
