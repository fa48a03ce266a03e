// Replacement of advapi32's RegSetValueExW: an in-memory registry of the values written.
internal unsafe partial class Module1
{
    internal static readonly System.Collections.Concurrent.ConcurrentDictionary<(long, string), (uint, byte[])> registry = new();

    internal static int RegSetValueExW(long hKey, char* lpValueName, uint Reserved, uint dwType, byte* lpData, uint cbData)
    {
        if (hKey == 0)
        {
            return 6;
        }
        registry[(hKey, new string(lpValueName))] = (dwType, new System.ReadOnlySpan<byte>(lpData, (int)cbData).ToArray());
        return 0;
    }
}
