internal unsafe partial class Module1
{
    /// <summary>
    /// Reinterprets the load archive as the `serialization.cv` layout and hands it to `due`, which
    /// does all of the teardown.
    /// </summary>
    internal static void DestroyLoadArchive(mcstg_helpers.CMCStgLoadArhive* self)
    {
        due((mcstg_helpers.serialization.cv*)self);
    }

    /// <summary>
    /// Counterpart of `DestroyLoadArchive` for the save archive: casts to the `serialization.cw`
    /// layout and delegates to `dtz`.
    /// </summary>
    internal static void DestroySaveArchive(mcstg_helpers.CMCStgSaveArhive* self)
    {
        dtz((mcstg_helpers.serialization.cw*)self);
    }

    internal static char* GetNullName()
    {
        return null;
    }

    /// <summary>
    /// The first 8 bytes of the `cg` block hold the IntPtr of a GCHandle allocated elsewhere.
    /// Setting `Target` reuses that handle instead of allocating a new one, so the handle must
    /// still be allocated. `FreeDataLoaderHandle` must not have run yet. Returns `self` so calls
    /// can be chained.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static cg* SetDataLoaderHandle(cg* self, PowerLanguage.IDataLoader t)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Reads the same handle slot that `SetDataLoaderHandle` writes and casts the target. A target
    /// that is not an `IDataLoader` throws `InvalidCastException`. A null target yields null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static PowerLanguage.IDataLoader GetDataLoader(cg* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        return (PowerLanguage.IDataLoader)handle.Target;
    }

    /// <summary>
    /// Same handle-slot scheme as `SetDataLoaderHandle`, applied to the `ci` block that carries the
    /// data loader result.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static ci* SetDataLoaderResultHandle(ci* self, PowerLanguage.IDataLoaderResult t)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Reads the handle written by `SetDataLoaderResultHandle` and casts its target to
    /// `IDataLoaderResult`.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static PowerLanguage.IDataLoaderResult GetDataLoaderResult(ci* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        return (PowerLanguage.IDataLoaderResult)handle.Target;
    }

    /// <summary>
    /// Same handle-slot scheme, applied to the `cj` block that carries the managed listener.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static cj* SetListenerHandle(cj* self, ForexBoard.CFXTSymbol.CManagedListener t)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Recovers the listener stored by `SetListenerHandle` from the handle held in the first 8
    /// bytes of `self`.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static ForexBoard.CFXTSymbol.CManagedListener GetListener(cj* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        return (ForexBoard.CFXTSymbol.CManagedListener)handle.Target;
    }

    /// <summary>
    /// Routes on `pv`: a null `pv` goes to `dot` with an explicit null, and any other goes to
    /// `dou`. The HRESULT from either is returned unchanged.
    /// </summary>
    internal static int SymbolCreatorQueryInterface(void* pv, _GUID* riid, void** ppv)
    {
        int result;
        if (pv == null)
        {
            result = dot(null, riid, ppv);
        }
        else
        {
            result = dou(pv, riid, ppv);
        }
        return result;
    }

    internal static void DestroyComObject(ATL.cr* self)
    {
        dqc((ATL.cn*)self);
    }

    internal static void DestroyEventsImpl(ForexBoard.CFXTSymbol.CEventsImpl* self)
    {
        dpa((connection_point_helper.cl*)self);
    }

    internal static void DestroySymbolObject(ATL.cu* self)
    {
        dpr((ForexBoard.CFXTSymbol*)self);
    }

    /// <summary>
    /// Frees the GCHandle whose IntPtr sits in the first 8 bytes, then zeroes that slot so the
    /// freed handle value does not stay stored in the block.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreeDataLoaderHandle(cg* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Free();
        *(long*)self = 0L;
    }

    /// <summary>
    /// Same free-then-zero sequence as `FreeDataLoaderHandle`, applied to the `ci` result block.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void FreeDataLoaderResultHandle(ci* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Free();
        *(long*)self = 0L;
    }

    internal static void DestroyModuleObject(ATL.dd* self)
    {
        dra((ATL.de*)self);
    }

    internal static void DestroyContainer(std.df* self)
    {
        drq(self);
    }

    /// <summary>
    /// The first field of the lock object points to a structure whose critical section starts 40
    /// bytes in. Leaving it therefore releases a lock owned by that structure, not one embedded in
    /// `self`.
    /// </summary>
    internal static void LeaveAutoLock(CritSecHelper.di* self)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(long*)self + 40L));
    }

    /// <summary>
    /// Frees through `delete` and ignores `count`, so the element count has no effect on the
    /// release.
    /// </summary>
    internal static void Deallocate(std.dl* self, dh* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// A null `pSrc` means convert in place. The conversion is skipped only when converting in
    /// place and the VARIANT's type tag (its first 16-bit field) already equals `vartype`. Any
    /// negative HRESULT from `VariantChangeType` goes to `_com_issue_error`.
    /// </summary>
    internal static void ChangeVariantType(_variant_t* self, ushort vartype, _variant_t* pSrc)
    {
        if (pSrc == null)
        {
            pSrc = self;
        }
        if (self != pSrc || vartype != *(ushort*)self)
        {
            int hr = VariantChangeType((tagVARIANT*)self, (tagVARIANT*)pSrc, 0, vartype);
            if (hr < 0)
            {
                _com_issue_error(hr);
            }
        }
    }

    /// <summary>
    /// The test is written as a subtraction so that it cannot itself wrap. For `tLeft` =
    /// `ulong.MaxValue` - 1 and `tRight` = 2, the difference is 1, which is less than 2. The error
    /// code is returned and `*ptResult` is left untouched. On success the sum is written and 0
    /// returned.
    /// </summary>
    internal static int AddWithOverflowCheck(ulong* ptResult, ulong tLeft, ulong tRight)
    {
        if (ulong.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    internal static void FreeDispIdName(ATL.CComTypeInfoHolder.stringdispid* self)
    {
        // The first field is the BSTR pointer and is passed to `SysFreeString` as is. The slot is
        // not cleared, so it must not be freed twice.
        SysFreeString((char*)(*(long*)self));
    }

    internal static void FreeComBstr(ATL.CComBSTR* self)
    {
        SysFreeString((char*)(*(long*)self));
    }

    /// <summary>
    /// Builds the `serialization.cw` part in place via `dty` using the given storage and context,
    /// then returns `self` like a constructor.
    /// </summary>
    internal static mcstg_helpers.CMCStgSaveArhive* ConstructSaveArchive(mcstg_helpers.CMCStgSaveArhive* self, cb* _storage, ca* _context)
    {
        dty((mcstg_helpers.serialization.cw*)self, _storage, _context);
        return self;
    }

    internal static mcstg_helpers.CMCStgLoadArhive* ConstructLoadArchive(mcstg_helpers.CMCStgLoadArhive* self, cb* _storage, ca* _context)
    {
        dub((mcstg_helpers.serialization.cv*)self, _storage, _context);
        return self;
    }

    /// <summary>
    /// `_Count` is in UTF-16 characters, so the byte length is doubled: 5 characters move 10 bytes.
    /// `memmove` keeps overlapping source and destination correct.
    /// </summary>
    internal static char* MoveChars(char* _First1, char* _First2, ulong _Count)
    {
        return (char*)memmove(_First1, _First2, _Count * 2);
    }

    /// <summary>
    /// Zeroes the single pointer field so that `ReleaseFormatter` sees an empty formatter and does
    /// nothing.
    /// </summary>
    internal static BugSlayerUtil.Formatter* InitFormatter(BugSlayerUtil.Formatter* self)
    {
        *(long*)self = 0L;
        return self;
    }

    /// <summary>
    /// Calls `dzl` only for a nonzero field and then zeroes it. A second call, or a call on a
    /// freshly initialised formatter, is therefore harmless.
    /// </summary>
    internal static void ReleaseFormatter(BugSlayerUtil.Formatter* self)
    {
        ulong data = (ulong)(*(long*)self);
        if (data != 0)
        {
            dzl(data);
            *(long*)self = 0L;
        }
    }

    /// <summary>
    /// A null value returns 13 without touching the registry. The byte count includes the
    /// terminating NUL and is in bytes: "abc" gives (3 + 1) * 2 = 8. The key handle is read from
    /// the first field of `self`.
    /// </summary>
    internal static int SetStringValue(ATL.CRegKey* self, char* pszValueName, char* pszValue, uint dwType)
    {
        if (pszValue == null)
        {
            return 13;
        }
        return RegSetValueExW(*(long*)self, pszValueName, 0u, dwType, (byte*)pszValue, (uint)((lstrlenW(pszValue) + 1) * 2L));
    }

    internal static ATL.ie* InitCharBuffer(ATL.ie* self)
    {
        *(long*)self = 0L;
        return self;
    }

    internal static void FreeCharBuffer(ATL.ie* self)
    {
        free((void*)(*(long*)self));
    }

    /// <summary>
    /// On a failed `malloc` the out-of-memory HRESULT goes to `dxj`. If that returns, the null
    /// buffer is still stored. The previous contents of the slot are overwritten without being
    /// freed.
    /// </summary>
    internal static void AllocateCharBuffer(ATL.ie* self, ulong nBytes)
    {
        char* buffer = (char*)malloc(nBytes);
        if (buffer == null)
        {
            dxj(-2147024882);
        }
        *(long*)self = (long)buffer;
    }

    internal static char* GetCharBuffer(ATL.ie* self)
    {
        return (char*)(*(long*)self);
    }

    /// <summary>
    /// Codes 0 and 80 return at once. Every other code reaches the final `dxj` call at the end.
    /// Code 12 goes there directly, 22 and 34 pass through one earlier `dxj` call first, and any
    /// other code passes through two.
    /// </summary>
    internal static void CopyCharsChecked(char* _S1, ulong _N1, char* _S2, ulong _N)
    {
        int result = wmemcpy_s(_S1, _N1, _S2, _N);
        switch (result)
        {
            case 0:
            case 80:
                return;
            case 12:
                break;
            case 22:
            case 34:
                dxj(-2147024809);
                break;
            default:
                dxj(-2147467259);
                dxj(-2147024809);
                break;
        }
        dxj(-2147024882);
    }

    internal static void ThrowOutOfMemory()
    {
        dxj(-2147024882);
    }

    internal static char* GetStringBuffer(ATL.ig* self)
    {
        return (char*)(*(long*)self);
    }

    internal static void FreeByteBuffer(ATL.ij* self)
    {
        free((void*)(*(long*)self));
    }

    /// <summary>
    /// Byte-buffer twin of `AllocateCharBuffer`, with the same null handling and the same overwrite
    /// of the stored pointer.
    /// </summary>
    internal static void AllocateByteBuffer(ATL.ij* self, ulong nBytes)
    {
        byte* buffer = (byte*)malloc(nBytes);
        if (buffer == null)
        {
            dxj(-2147024882);
        }
        *(long*)self = (long)buffer;
    }

    internal static byte* GetByteBuffer(ATL.ij* self)
    {
        return (byte*)(*(long*)self);
    }

    /// <summary>
    /// Works on `ch` - 48. Offsets 0–9 are '0'–'9' and give 0–9. Offsets 17–22 are 'A'–'F' and `ch`
    /// - 55 gives 10–15: 'C' (67) has offset 19 and returns 12. Offsets 49–54 are 'a'–'f' and `ch`
    /// - 87 gives 10–15. Any other character returns 0, which cannot be told apart from '0'.
    /// </summary>
    internal static byte HexDigitValue(ATL.CRegistryVirtualMachine* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char ch)
    {
        int offset = ch - 48;
        if (offset >= 0 && offset <= 9)
        {
            return (byte)offset;
        }
        if (offset >= 17 && offset <= 22)
        {
            return (byte)(ch - 55);
        }
        if (offset >= 49 && offset <= 54)
        {
            return (byte)(ch - 87);
        }
        return 0;
    }

    /// <summary>
    /// Same result dispatch as `CopyCharsChecked`, except the `wcsncpy_s` code is returned. That
    /// can only happen on the 0/80 path or after the `dxj` calls return.
    /// </summary>
    internal static int CopyStringNChecked(char* _Dest, ulong _SizeInChars, char* _Source, ulong _Count)
    {
        int result = wcsncpy_s(_Dest, _SizeInChars, _Source, _Count);
        switch (result)
        {
            case 0:
            case 80:
                return result;
            case 12:
                break;
            case 22:
            case 34:
                dxj(-2147024809);
                break;
            default:
                dxj(-2147467259);
                dxj(-2147024809);
                break;
        }
        dxj(-2147024882);
        return result;
    }

    internal static void PlacementDeleteChar(void* memory, char* place)
    {
    }

    /// <summary>
    /// The element address is the buffer pointer in the first field plus `nIndex` * 2 bytes. Index
    /// 3 on a buffer at 0x1000 writes at 0x1006. The `constructed` flag is still false only if the
    /// copy throws. In that case the `finally` calls `PlacementDeleteChar`, whose body is empty.
    /// </summary>
    internal static void SetCharElement(ATL.ii* self, int nIndex, char* t)
    {
        ATL.ii.Wrapper* element = (ATL.ii.Wrapper*)(nIndex * 2L + *(long*)self);
        bool constructed = false;
        try
        {
            if (element != null)
            {
                *(ushort*)element = *(ushort*)t;
                constructed = true;
            }
            else
            {
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                PlacementDeleteChar((void*)element, (char*)(*(long*)self + nIndex * 2L));
            }
        }
    }

    /// <summary>
    /// Writes `nBytes` from `pValue` as a binary registry value. Unlike `SetStringValue`, there is
    /// no null check here.
    /// </summary>
    internal static int SetBinaryValue(ATL.CRegKey* self, char* pszValueName, void* pValue, uint nBytes)
    {
        return RegSetValueExW(*(long*)self, pszValueName, 0u, (uint)Microsoft.Win32.RegistryValueKind.Binary, (byte*)pValue, nBytes);
    }

    /// <summary>
    /// A value that is zero or negative when read as `int` is returned unchanged. Otherwise the low
    /// 16 bits are combined with 0x80070000: 5 becomes 0x80070005, or -2147024891, and 0x12345
    /// becomes 0x80072345.
    /// </summary>
    internal static int HResultFromWin32(uint nError)
    {
        uint result = ((int)nError <= 0) ? nError : ((nError & 0xFFFF) | 0x80070000u);
        return (int)result;
    }

    /// <summary>
    /// Same mapping as `HResultFromWin32`, applied to `GetLastError()`. If the last error is 0, the
    /// result is 0.
    /// </summary>
    internal static int HResultFromLastError()
    {
        uint lastError = GetLastError();
        uint result = ((int)lastError <= 0) ? lastError : ((lastError & 0xFFFF) | 0x80070000u);
        return (int)result;
    }

    /// <summary>
    /// Returns a constant 1 with no counting. Release is the same, so the registry object's
    /// lifetime is not governed by these calls.
    /// </summary>
    internal static uint RegistryAddRef(ATL.CRegistryVirtualMachine* self)
    {
        return 1u;
    }

    internal static uint RegistryRelease(ATL.CRegistryVirtualMachine* self)
    {
        return 1u;
    }

    /// <summary>
    /// Passes the stored value to `gtf` and then zeroes the field, so the holder no longer refers
    /// to it.
    /// </summary>
    internal static void ReleaseHandleHolder(ATL.ir* self)
    {
        gtf(*(long*)self);
        *(long*)self = 0L;
    }

    /// <summary>
    /// Same result dispatch as `CopyCharsChecked`, applied to `wcscpy_s`, with nothing returned.
    /// </summary>
    internal static void CopyStringChecked(char* _Dst, ulong _SizeInChars, char* _Src)
    {
        int result = wcscpy_s(_Dst, _SizeInChars, _Src);
        switch (result)
        {
            case 0:
            case 80:
                return;
            case 12:
                break;
            case 22:
            case 34:
                dxj(-2147024809);
                break;
            default:
                dxj(-2147467259);
                dxj(-2147024809);
                break;
        }
        dxj(-2147024882);
    }

    internal static void PlacementDeleteCharPointer(void* memory, char** place)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool PassBool([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool x)
    {
        return x;
    }

    /// <summary>
    /// Allocates 24 bytes and builds the new data from `self` and `s` via `dys` before the old data
    /// is released, because `dys` still receives `self`. If `new` returns null, `data` is null and
    /// `_com_issue_error` is called. The old data is passed to `dzl`, and then the field takes the
    /// new pointer.
    /// </summary>
    internal static _bstr_t* AppendBstr(_bstr_t* self, _bstr_t* s)
    {
        _bstr_t.Data_t* data;
        _bstr_t.Data_t* memory = (_bstr_t.Data_t*)@new(24uL);
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                data = dys(memory, self, s);
                constructed = true;
            }
            else
            {
                data = null;
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(memory);
            }
        }
        if (data == null)
        {
            _com_issue_error(-2147024882);
        }
        ulong oldData = (ulong)(*(long*)self);
        if (oldData != 0)
        {
            dzl(oldData);
            *(long*)self = 0L;
        }
        *(long*)self = (long)data;
        return self;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool LessUInt(std.ay* self, uint* _Left, uint* _Right)
    {
        return *_Left < *_Right;
    }

    /// <summary>
    /// The attribute lets the bare catch see the native exception `InitializeCriticalSection` may
    /// raise. A return of 0 means success. The exception code -1073741801 selects the out-of-memory
    /// HRESULT, and any other code selects the generic failure value.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    internal static int InitCriticalSection(BugSlayerUtil.CComCriticalSection* self)
    {
        int result = 0;
        try
        {
            InitializeCriticalSection((_RTL_CRITICAL_SECTION*)self);
        }
        catch
        {
            result = (System.Runtime.InteropServices.Marshal.GetExceptionCode() != -1073741801) ? (-2147467259) : (-2147024882);
        }
        return result;
    }

    internal static void delete(void* memory, void* place)
    {
    }

    internal static void DestroyCriticalSection(jc* self)
    {
        DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
    }

    /// <summary>
    /// The static flag keeps its value only when the guard's first byte is nonzero. Otherwise the
    /// flag is forced to false, so the result equals `atv` &amp;&amp; byte != 0.
    /// </summary>
    internal static void ReleaseFirstFlagGuard(BugSlayerUtil.jd* self)
    {
        bool value;
        if (*(byte*)self != 0)
        {
            value = atv;
        }
        else
        {
            value = false;
        }
        atv = value;
    }

    /// <summary>
    /// Same rule as `ReleaseFirstFlagGuard`, applied to `atw` and the `jh` guard.
    /// </summary>
    internal static void ReleaseSecondFlagGuard(BugSlayerUtil.jh* self)
    {
        bool value;
        if (*(byte*)self != 0)
        {
            value = atw;
        }
        else
        {
            value = false;
        }
        atw = value;
    }

    /// <summary>
    /// Same rule again, applied to `atx` and the `jj` guard.
    /// </summary>
    internal static void ReleaseThirdFlagGuard(BugSlayerUtil.jj* self)
    {
        bool value;
        if (*(byte*)self != 0)
        {
            value = atx;
        }
        else
        {
            value = false;
        }
        atx = value;
    }

    /// <summary>
    /// Unlike `LeaveAutoLock`, the first field here points directly at the critical section, with
    /// no offset.
    /// </summary>
    internal static void LeaveGuard(jc.Guard* self)
    {
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)(*(long*)self));
    }

    /// <summary>
    /// Same release-if-nonzero-then-zero pattern as `ReleaseFormatter`, applied to a `_bstr_t`'s
    /// data pointer.
    /// </summary>
    internal static void ReleaseBstr(_bstr_t* self)
    {
        ulong data = (ulong)(*(long*)self);
        if (data != 0)
        {
            dzl(data);
            *(long*)self = 0L;
        }
    }

    internal static void ClearVariant(_variant_t* self)
    {
        VariantClear((tagVARIANT*)self);
    }

    /// <summary>
    /// Captures `GetLastError()` into the first int of `self`. Paired with `RestoreLastError`, this
    /// keeps the thread's last-error value intact across calls made in between.
    /// </summary>
    internal static BugSlayerUtil.SaveLastError* SaveLastError(BugSlayerUtil.SaveLastError* self)
    {
        *(int*)self = (int)GetLastError();
        return self;
    }

    internal static void RestoreLastError(BugSlayerUtil.SaveLastError* self)
    {
        SetLastError((uint)(*(int*)self));
    }

    internal static ATL._ATL_CATMAP_ENTRY* GetCategoryMap()
    {
        return null;
    }

    internal static void ReleaseSymbolFinderByName(ForexBoard.CFXTSymbolList.SymbolFinderByName* self)
    {
        ulong data = (ulong)(*(long*)self);
        if (data != 0)
        {
            dzl(data);
            *(long*)self = 0L;
        }
    }

    internal static char* GetNullDescription()
    {
        return null;
    }

    /// <summary>
    /// A null symbol pointer goes to `_com_issue_error`. The pointer is returned only if that call
    /// returns.
    /// </summary>
    internal static ForexBoard.IFXTSymbol* GetSymbolOrIssueError(kp* self)
    {
        ulong symbol = (ulong)(*(long*)self);
        if (symbol == 0)
        {
            _com_issue_error(-2147467261);
        }
        return (ForexBoard.IFXTSymbol*)symbol;
    }

    internal static void DestroyStdObject(std.ky* self)
    {
        edi(self);
    }

    internal static int ListCreatorQueryInterface(void* pv, _GUID* riid, void** ppv)
    {
        int result;
        if (pv == null)
        {
            result = edz(null, riid, ppv);
        }
        else
        {
            result = eea(pv, riid, ppv);
        }
        return result;
    }

    internal static char* GetStringPointer(std.lc* self)
    {
        return (char*)(*(long*)self);
    }

    /// <summary>
    /// Same null check as `GetSymbolOrIssueError`, but a null pointer is routed to `dxj` with a
    /// different code.
    /// </summary>
    internal static ForexBoard.IFXTSymbol* GetSymbolOrThrow(ATL.le* self)
    {
        ulong symbol = (ulong)(*(long*)self);
        if (symbol == 0)
        {
            dxj(-2147467259);
        }
        return (ForexBoard.IFXTSymbol*)symbol;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool LessBstr(std.ki* self, _bstr_t* _Left, _bstr_t* _Right)
    {
        // Ordering comes from the sign of `emg`. Only a negative result counts as less, so equal
        // strings are not less than each other.
        return emg(_Left, _Right) < 0;
    }

    internal static void DeleteListHead(std.lv* self)
    {
        delete((void*)(*(long*)self));
    }

    /// <summary>
    /// Two iterators are equal exactly when their first 8 bytes, the node pointer, match.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IteratorEquals(std.kd* self, std.kd* _Right)
    {
        return *(long*)self == *(long*)_Right;
    }

    internal static std.lu._Node* GetNode(std.ll* self)
    {
        return (std.lu._Node*)(*(long*)self);
    }

    internal static void Deallocate(std.ln* self, ForexBoard.CFXTSymbolList.TSymbolInfo* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static void Deallocate(std.lo* self, ForexBoard.CFXTSymbolList.StoredData* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static void Deallocate(std.lq* self, int* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static void Deallocate(std.mc* self, std.lw._Node* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static void Deallocate(std.mf* self, std.mg._Node* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static void Deallocate(std.mh* self, std.mi._Node* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static void DestroySymbolListObject(ATL.ml* self)
    {
        eal((ForexBoard.CFXTSymbolList*)self);
    }

    /// <summary>
    /// Reinterprets the node as a pointer to its first field, which is treated as a link to another
    /// node.
    /// </summary>
    internal static std.lu._Node** NodeLink(std.lu._Node* _Pnode)
    {
        return (std.lu._Node**)_Pnode;
    }

    internal static std.mg._Node** NodeLink(std.mg._Node* _Pnode)
    {
        return (std.mg._Node**)_Pnode;
    }

    internal static std.mi._Node** NodeLink(std.mi._Node* _Pnode)
    {
        return (std.mi._Node**)_Pnode;
    }

    internal static boost.foreach_detail_.ms* ConstructAutoAny(boost.foreach_detail_.ms* self, std.ld* t, boost.mpl.mo* tag)
    {
        *(long*)self = (long)t;
        return self;
    }

    internal static _bstr_t* GetBstrValue(std.lm* _Val)
    {
        return (_bstr_t*)_Val;
    }

    internal static void DestroyBstrElement(std.lz* _Alval, _bstr_t* _Pdest)
    {
        ulong data = (ulong)(*(long*)_Pdest);
        if (data != 0)
        {
            dzl(data);
            *(long*)_Pdest = 0L;
        }
    }

    internal static std.kd* IncrementIterator(std.kd* self)
    {
        ehz((std.ll*)self);
        return self;
    }

    internal static std.kd* DecrementIterator(std.kd* self)
    {
        eia((std.ll*)self);
        return self;
    }

    internal static void Deallocate(std.mz* self, std.lu._Node* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static void ReleaseSymbolFinder(ForexBoard.SymbolFinder* self)
    {
        ulong data = (ulong)(*(long*)self);
        if (data != 0)
        {
            dzl(data);
            *(long*)self = 0L;
        }
    }

    internal static void DeleteMapHead(std.mx* self)
    {
        delete((void*)(*(long*)self));
    }

    internal static void Deallocate(std.ne* self, std.my._Node* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// With a null destination the copy is skipped, but `constructed` is still set. The `finally`
    /// branch only runs if reading `*_Src` throws, and the two-argument `delete` it calls has an
    /// empty body.
    /// </summary>
    internal static void ConstructInt(std.lq* _Alval, int* _Pdest, int* _Src)
    {
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *_Pdest = *_Src;
                constructed = true;
            }
            else
            {
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Pdest, _Pdest);
            }
        }
    }

    internal static void SwapSymbolInfo(ForexBoard.CFXTSymbolList.TSymbolInfo* _Left, ForexBoard.CFXTSymbolList.TSymbolInfo* _Right)
    {
        ekf(_Left, _Right);
    }

    /// <summary>
    /// Orders the three records by their leading int rather than by `_Pred`. Values 3, 1, 2 become
    /// 1, 3, 2 after the first swap, then 1, 2, 3. The third test then finds nothing to swap,
    /// leaving the minimum at `_First`, the median at `_Mid` and the maximum at `_Last`.
    /// </summary>
    internal static void MedianOfThree(ForexBoard.CFXTSymbolList.TSymbolInfo* _First, ForexBoard.CFXTSymbolList.TSymbolInfo* _Mid, ForexBoard.CFXTSymbolList.TSymbolInfo* _Last, ForexBoard.CFXTSymbolList.lessPosition _Pred)
    {
        if (*(int*)_Mid < *(int*)_First)
        {
            ekf(_Mid, _First);
        }
        if (*(int*)_Last < *(int*)_Mid)
        {
            ekf(_Last, _Mid);
        }
        if (*(int*)_Mid < *(int*)_First)
        {
            ekf(_Mid, _First);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool AutoAnyToBool(boost.foreach_detail_.auto_any_base* self)
    {
        return false;
    }

    /// <summary>
    /// Passes start 0 and count `ulong.MaxValue` to `dul`, so the whole of `_Right` is requested.
    /// `AssignString` uses the two-argument overload.
    /// </summary>
    internal static std.hy* AssignFullString(std.hy* self, std.hy* _Right)
    {
        return dul(self, _Right, 0uL, ulong.MaxValue);
    }

    internal static std.hy* AssignString(std.hy* self, std.hy* _Right)
    {
        return dul(self, _Right);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool BstrEquals(_bstr_t* self, _bstr_t* str)
    {
        return emg(self, str) == 0;
    }

    /// <summary>
    /// Calls `emi` with 0 before reading the first field. The returned value is that field
    /// reinterpreted as `char**`.
    /// </summary>
    internal static char** GetBstrAddress(_bstr_t* self)
    {
        emi(self, 0L);
        return (char**)(*(long*)self);
    }

    /// <summary>
    /// Free-then-zero handle release, as in `FreeDataLoaderHandle`, for the `nu` block.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void FreeFirstManagedHandle(nu* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Free();
        *(long*)self = 0L;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void FreeSecondManagedHandle(nv* self)
    {
        System.IntPtr handlePointer = new System.IntPtr(*(long*)self);
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)handlePointer;
        handle.Free();
        *(long*)self = 0L;
    }

    internal static void DestroyCallbackList(std.nt* self)
    {
        enf(self);
    }

    internal static void DeleteCallbackListHead(std.nz* self)
    {
        delete((void*)(*(long*)self));
    }

    internal static void Deallocate(std.oa* self, std.ob._Node* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    internal static void Deallocate(std.lz* self, _bstr_t* _Ptr, ulong count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// Copies the 8-byte interface pointer only, without any reference counting. Null handling
    /// matches `ConstructInt`.
    /// </summary>
    internal static void ConstructCallbackPointer(std.nx* _Alval, ForexBoard.IDatabaseCallback** _Pdest, ForexBoard.IDatabaseCallback** _Src)
    {
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                *(long*)_Pdest = *(long*)_Src;
                constructed = true;
            }
            else
            {
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Pdest, _Pdest);
            }
        }
    }

    /// <summary>
    /// Copies through `ekj` when the destination is non-null, using the same `constructed` and
    /// `finally` scheme as `ConstructInt`.
    /// </summary>
    internal static void ConstructSymbolInfo(std.lp* _Alval, ForexBoard.SymbolInfo* _Pdest, ForexBoard.SymbolInfo* _Src)
    {
        bool constructed = false;
        try
        {
            if (_Pdest != null)
            {
                ekj(_Pdest, _Src);
                constructed = true;
            }
            else
            {
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                delete(_Pdest, _Pdest);
            }
        }
    }

    internal static void DestroyAtlModuleObject(ATL.og* self)
    {
        eor((ATL.CAtlModule*)self);
    }

    /// <summary>
    /// Identical dispatch to `CopyStringNChecked`. `wcsncpy_s` codes 0 and 80 return, and all
    /// others end at the final `dxj`.
    /// </summary>
    internal static int CopyPathNChecked(char* _Dest, ulong _SizeInChars, char* _Source, ulong _Count)
    {
        int result = wcsncpy_s(_Dest, _SizeInChars, _Source, _Count);
        switch (result)
        {
            case 0:
            case 80:
                return result;
            case 12:
                break;
            case 22:
            case 34:
                dxj(-2147024809);
                break;
            default:
                dxj(-2147467259);
                dxj(-2147024809);
                break;
        }
        dxj(-2147024882);
        return result;
    }

    internal static uint GetFileNameOffset(char* lpszPathName)
    {
        // A null path returns 0, the same offset as a path without separators.
        if (lpszPathName == null)
        {
            return 0u;
        }
        char* fileName = lpszPathName;
        char* current = lpszPathName;
        if (*(ushort*)lpszPathName != 0)
        {
            char* next;
            do
            {
                next = CharNextW(current);
                ushort character = *(ushort*)current;
                // The characters 92, 47 and 58 are '\\', '/' and ':'. Each one moves `fileName` to
                // the character after it, so "D:file" yields offset 2.
                if (character == 92 || character == 47 || character == 58)
                {
                    fileName = next;
                }
                current = next;
            }
            while (*(ushort*)next != 0);
        }
        // The distance is counted in characters. For "C:\a\b.txt" the last separator sits at
        // index 4, so the result is 5. A null or empty path gives 0.
        return (uint)(fileName - lpszPathName);
    }

    internal static void DestroyAtlModule(ATL.CAtlModule* self)
    {
        eor(self);
    }

    /// <summary>
    /// Returns null for every requested type.
    /// </summary>
    internal static void* GetDeleter(boost.detail.op* self, type_info* type)
    {
        return null;
    }

    /// <summary>
    /// Registers `epr` with `_atexit_m`. The second registration below does the same for `eqa`.
    /// </summary>
    internal static void RegisterFirstExitHandler()
    {
        _atexit_m(&epr);
    }

    internal static void RegisterSecondExitHandler()
    {
        _atexit_m(&eqa);
    }

    internal static tagRECT* RectToTagRect(WTL.CRect* self)
    {
        return (tagRECT*)self;
    }

    /// <summary>
    /// `VariantInit` runs first because `VariantCopy` clears the destination before copying.
    /// Clearing uninitialised memory could free garbage. A failed copy is raised through
    /// `_com_issue_error`.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static _variant_t* CopyVariant(_variant_t* self, _variant_t* varSrc)
    {
        tagVARIANT* target = (tagVARIANT*)self;
        VariantInit(target);
        tagVARIANT* source = (tagVARIANT*)varSrc;
        int hr = VariantCopy(target, source);
        if (hr < 0)
        {
            _com_issue_error(hr);
        }
        return self;
    }

    internal static void DestroyRuntimeError(std.runtime_error* self)
    {
        gtc((std.exception*)self);
    }

    /// <summary>
    /// The stored bitmap is cleared only when `DeleteObject` reports success. On failure the handle
    /// stays in the holder.
    /// </summary>
    internal static void DeleteBitmap(WTL.pj* self)
    {
        ulong bitmap = (ulong)(*(long*)self);
        if (bitmap != 0 && DeleteObject(bitmap) != 0)
        {
            *(long*)self = 0L;
        }
    }

    internal static HBITMAP__* GetBitmap(WTL.pj* self)
    {
        return (HBITMAP__*)(*(long*)self);
    }

    internal static WTL.aj* AttachDc(WTL.aj* self, HDC__* hDC)
    {
        *(long*)self = (long)hDC;
        return self;
    }

    internal static void DestroyDc(WTL.aj* self)
    {
    }

    internal static WTL.qg* AttachPen(WTL.qg* self, HPEN__* hPen)
    {
        *(long*)self = (long)hPen;
        return self;
    }

    /// <summary>
    /// Same success-only clearing as `DeleteBitmap`, applied to the pen handle.
    /// </summary>
    internal static void DeletePen(WTL.qg* self)
    {
        ulong pen = (ulong)(*(long*)self);
        if (pen != 0 && DeleteObject(pen) != 0)
        {
            *(long*)self = 0L;
        }
    }

    internal static HPEN__* GetPen(WTL.qg* self)
    {
        return (HPEN__*)(*(long*)self);
    }

    /// <summary>
    /// Stores the new handle, which is null if `CreatePen` fails, and returns the same value to the
    /// caller.
    /// </summary>
    internal static HPEN__* CreatePenObject(WTL.qg* self, int nPenStyle, int nWidth, uint crColor)
    {
        HPEN__* pen = CreatePen(nPenStyle, nWidth, crColor);
        *(long*)self = (long)pen;
        return pen;
    }

    internal static WTL.qh* AttachBrush(WTL.qh* self, HBRUSH__* hBrush)
    {
        *(long*)self = (long)hBrush;
        return self;
    }

    /// <summary>
    /// Brush version of the success-only deletion used for bitmaps and pens.
    /// </summary>
    internal static void DeleteBrush(WTL.qh* self)
    {
        ulong brush = (ulong)(*(long*)self);
        if (brush != 0 && DeleteObject(brush) != 0)
        {
            *(long*)self = 0L;
        }
    }

    internal static HBRUSH__* GetBrush(WTL.qh* self)
    {
        return (HBRUSH__*)(*(long*)self);
    }

    /// <summary>
    /// Stores and returns the result of `CreateSolidBrush`. A failed creation leaves null in the
    /// holder.
    /// </summary>
    internal static HBRUSH__* CreateSolidBrushObject(WTL.qh* self, uint crColor)
    {
        HBRUSH__* brush = CreateSolidBrush(crColor);
        *(long*)self = (long)brush;
        return brush;
    }

    /// <summary>
    /// 16-bit twin of `SetCharElement`. The address is the base plus `nIndex` * 2, and
    /// `PlacementDeleteWord` (empty) runs only if the copy throws.
    /// </summary>
    internal static void SetWordElement(ATL.pb* self, int nIndex, ushort* t)
    {
        ATL.pb.Wrapper* element = (ATL.pb.Wrapper*)(nIndex * 2L + *(long*)self);
        bool constructed = false;
        try
        {
            if (element != null)
            {
                *(ushort*)element = *t;
                constructed = true;
            }
            else
            {
                constructed = true;
            }
        }
        finally
        {
            if (!constructed)
            {
                PlacementDeleteWord((void*)element, (ushort*)(*(long*)self + nIndex * 2L));
            }
        }
    }

    internal static void DestroyGdiHolder(WTL.qk* self)
    {
    }

    /// <summary>
    /// Generic GDI variant. The stored handle is zeroed only after `DeleteObject` returns nonzero.
    /// </summary>
    internal static void DeleteGdiObject(WTL.ql* self)
    {
        ulong gdiObject = (ulong)(*(long*)self);
        if (gdiObject != 0 && DeleteObject(gdiObject) != 0)
        {
            *(long*)self = 0L;
        }
    }

    internal static void PlacementDeleteWord(void* memory, ushort* place)
    {
    }
}
