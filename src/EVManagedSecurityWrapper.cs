/// <summary>
/// Declares native types to managed code as opaque value types. None has a field, and each
/// StructLayout Size fixes how many bytes the type takes, so code can hold and pass typed pointers
/// to native objects without touching their members. CryptoKey holds a CCryptoKey* and
/// HashAlgorithm a CHashAlgorithm*, and both obtain and release those objects through EVManagedAPI
/// calls. Because no members are declared, the sizes are the only link to the native side, and a
/// size that differs from the native definition misplaces anything laid out inside or after it.
/// Nested types declare names only and add no bytes to the types that enclose them.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=47)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeL {
}

/// <summary>
/// Forty bytes with sequential layout and no fields. Unlike NativeRecordTypeL and the other
/// NativeRecordType structs, it lacks UnsafeValueType, so the runtime does not treat it as a fixed
/// array that might overflow.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=40)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeG {
}
/// <summary>
/// 64 bytes, the size of the DOS header at the start of a Windows PE image. UnsafeValueType marks
/// it as holding a fixed-size array that might overflow, which the runtime guards against overruns.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=64)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct _IMAGE_DOS_HEADER {
}

/// <summary>
/// Explicit layout allows fields at shared offsets, as the Win32 union of a 64-bit QuadPart with a
/// LowPart/HighPart pair needs. On a little-endian target the value 0x100000002 reads as LowPart 2
/// and HighPart 1.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(66)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size=8)]
internal struct _LARGE_INTEGER {
    /// <summary>
    /// Sequential and 8 bytes, the same size as the enclosing union, so the two-part view covers
    /// all of it. As a nested type it adds nothing to the 8 bytes of _LARGE_INTEGER.
    /// </summary>
    [System.Runtime.CompilerServices.NativeCppClass()]
    [Microsoft.VisualC.DebugInfoInPDB()]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
    internal struct LargeIntegerParts {
    }
}
/// <summary>
/// 32 bytes, the Win32 OVERLAPPED size on a 64-bit target: two pointer-sized status fields, the
/// 8-byte union below and an event handle.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=32)]
internal struct _OVERLAPPED {
    /// <summary>
    /// Explicit and 8 bytes: the union in which a 32-bit Offset/OffsetHigh pair overlaps a single
    /// pointer.
    /// </summary>
    [System.Runtime.CompilerServices.NativeCppClass()]
    [Microsoft.VisualC.DebugInfoInPDB()]
    [Microsoft.VisualC.MiscellaneousBits(66)]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size=8)]
    internal struct OverlappedUnion {
        /// <summary>
        /// The Offset/OffsetHigh pair, 4 + 4 bytes. A 64-bit file position of 0x100000010 splits
        /// into Offset 0x10 and OffsetHigh 1.
        /// </summary>
        [System.Runtime.CompilerServices.NativeCppClass()]
        [Microsoft.VisualC.DebugInfoInPDB()]
        [Microsoft.VisualC.MiscellaneousBits(65)]
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
        internal struct OverlappedUnionParts {
        }
    }
}

/// <summary>
/// Twenty bytes, sequential, with no UnsafeValueType. NativeIntRecordC has the same size, but the
/// two are distinct types, so in C# a pointer to one converts to the other only with an explicit
/// cast.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=20)]
internal struct NativeIntRecordA {
}

/// <summary>
/// 36 bytes, the same size as NativeRecordTypeC. Nothing marks this one as an array, while
/// NativeRecordTypeC carries UnsafeValueType.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=36)]
internal struct NativeIntRecordE {
}
/// <summary>
/// Public, unlike most types here, because CryptoKey.GetEVCryptoKeyObj returns CCryptoKey* from a
/// public method. C# rejects a public member whose signature uses a less accessible type.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
public struct CCryptoKey {
}
/// <summary>
/// Exactly 28 bytes. With no fields there is nothing to align, so Size is not rounded up to a
/// multiple of 8.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=28)]
internal struct NativeIntRecordD {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=20)]
internal struct NativeIntRecordC {
}
/// <summary>
/// 12 bytes, the same as NativeIntRecordB below. They are separate types, so pointers to them are
/// not interchangeable without a cast.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=12)]
internal struct NativeIntRecordF {
}
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=12)]
internal struct NativeIntRecordB {
}
/// <summary>
/// 16 bytes, two 64-bit pointers, which matches the Win32 pair of exception-record and context
/// pointers.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
internal struct _EXCEPTION_POINTERS {
}
/// <summary>
/// 16 bytes: a 32-bit length padded to 8 bytes, then a data pointer. This is the Win32 layout of
/// the blob that carries data into and out of CryptoAPI calls on a 64-bit target.
/// </summary>
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
internal struct _CRYPTOAPI_BLOB {
}
/// <summary>
/// 20 bytes, five 32-bit fields. The first holds the structure's own size, which a caller sets to
/// 20 before asking a DLL for its version.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=20)]
internal struct _DLLVERSIONINFO {
}
/// <summary>
/// 8 bytes, held as two 32-bit halves of a count of 100-nanosecond intervals. Halves of low 10 and
/// high 0 mean one microsecond.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct _FILETIME {
}
/// <summary>
/// 24 bytes: a 32-bit size and 32-bit flags, then a window handle and a prompt-string pointer.
/// DPAPI passes a zero pointer where such a structure could go and forbids UI, so nothing there
/// fills this layout.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=24)]
internal struct _CRYPTPROTECT_PROMPTSTRUCT {
}
/// <summary>
/// Public for the same reason as CCryptoKey: HashAlgorithm.HashAlgorithmObj is a public property of
/// type CHashAlgorithm*. The nested ALGORITHM_VERSION is 56 bytes yet the outer type is 32, because
/// nesting a type declares a name, not a field.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(64)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=32)]
public struct CHashAlgorithm {
    [Microsoft.VisualC.DebugInfoInPDB()]
    [System.Runtime.CompilerServices.NativeCppClass()]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=56)]
    internal struct ALGORITHM_VERSION {
    }
}
/// <summary>
/// 16 bytes, the 128-bit GUID made of a 32-bit part, two 16-bit parts and eight 8-bit parts (4 + 2
/// + 2 + 8). It is marked UnsafeValueType as holding a fixed array.
/// </summary>
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=16)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct _GUID {
}
/// <summary>
/// 32 bytes. It shares MiscellaneousBits(64) with the two public types CCryptoKey and
/// CHashAlgorithm, yet it is internal, so no public member may expose a CCSPContext*.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=32)]
internal struct CCSPContext {
}
/// <summary>
/// 64 bytes sequential. The nested 32-byte EHParameters is not counted in that size.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=64)]
internal struct EHExceptionRecord {
    /// <summary>
    /// Public inside an internal type, so it is still reachable only within this assembly.
    /// CLSCompliant(false) exempts it from CLS checks, which matters only where the assembly
    /// declares compliance.
    /// </summary>
    [System.Runtime.CompilerServices.NativeCppClass()]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [Microsoft.VisualC.DebugInfoInPDB()]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=32)]
    [System.CLSCompliant(false)]
    public struct EHParameters {
    }
}
/// <summary>
/// 31 bytes, an odd size that sequential layout keeps exactly because there are no fields to align.
/// UnsafeValueType marks this and the other NativeRecordType structs, apart from NativeRecordTypeG,
/// as fixed arrays that might overflow.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=31)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeA {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=34)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeB {
}
/// <summary>
/// 118 bytes, the largest size declared among these types, and also marked as a fixed array.
/// </summary>
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=118)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeLargeRecord {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=41)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeH {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=36)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeC {
}
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=37)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeD {
}
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=38)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeE {
}
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=39)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeF {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=42)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeI {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=43)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeJ {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=46)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeK {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=48)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeM {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=58)]
[System.Runtime.CompilerServices.UnsafeValueType()]
internal struct NativeRecordTypeN {
}
/// <summary>
/// One 4-byte int, as in the Win32 strict handle declarations. HDC__, HINSTANCE__, HKEY__, HRSRC__
/// and HWND__ are distinct 4-byte structs, so an HKEY__* cannot be passed where an HWND__* is
/// expected without a cast.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct HDC__ {
}
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct HINSTANCE__ {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct HKEY__ {
}
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct HRSRC__ {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
internal struct HWND__ {
}
/// <summary>
/// 8 bytes, one 64-bit pointer. All the interface types from ICatRegister to IUnknown share this
/// size, which is the size of a C++ object whose only member is its vtable pointer, as with a COM
/// interface.
/// </summary>
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct ICatRegister {
}
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct IConnectionPoint {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct IConnectionPointContainer {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct IDispatch {
}
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct IGlobalInterfaceTable {
}
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct IMalloc {
}
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct IObjectWithSite {
}
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct IPersistStream {
}
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct IRegistrar {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct IRegistrarBase {
}
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct ISequentialStream {
}
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct IStream {
}
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct ITypeLib {
}
/// <summary>
/// Like the other interface types, 8 bytes. The size says nothing about the methods, which are not
/// declared on the managed side.
/// </summary>
[System.Runtime.CompilerServices.NativeCppClass()]
[Microsoft.VisualC.DebugInfoInPDB()]
[Microsoft.VisualC.MiscellaneousBits(65)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=8)]
internal struct IUnknown {
}
