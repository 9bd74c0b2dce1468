/*
 * Declares the program's shared contracts: enums and flag sets, event delegates, managed
 * interfaces for edit targets, data sources, value access and property mapping, and COM interop
 * interfaces that bind to native objects by GUID. None of it holds state or runs code;
 * implementers and callers supply the behaviour. Several enums feed the interop signatures
 * directly: ShareFlags in FileFindData, ProviderState in IShellFolder, and Permissions, Mode and
 * Layout.Kind in IShellItemHandle. Their numbers are therefore part of a binary contract. For each
 * COM interface, the order of declared methods fixes the vtable slot each call lands in, and
 * PreserveSig decides whether a failing HRESULT is returned or thrown.
 */
using System;

/// <summary>
/// Every member returns void, so results can only come back through the implementer's own state.
/// Match through Exclude share one (ca, string, string) shape, and the members from Join to Attach
/// take another IEditTarget so targets combine with each other. Open/Close, Push/Pop and
/// Commit/Rollback come in pairs, but the interface itself enforces no call order.
/// </summary>
public interface IEditTarget {
    void Open();
    void Close();
    /// <summary>
    /// Add has three overloads (item plus value, item alone, value alone), and the compiler picks
    /// among them by argument count and type.
    /// </summary>
    void Add(ca item, string value);
    void Add(ca item);
    void Add(string value);
    void Remove(string value);
    void Remove(ca item, string value);
    void Match(ca item, string first, string second);
    void Differ(ca item, string first, string second);
    void Below(ca item, string first, string second);
    void AtMost(ca item, string first, string second);
    void Above(ca item, string first, string second);
    void AtLeast(ca item, string first, string second);
    void Contain(ca item, string first, string second);
    void Exclude(ca item, string first, string second);
    void Push();
    void Pop();
    /// <summary>
    /// Range and Window share the (start, count) shape, so swapped arguments still compile:
    /// Range(10, 5) and Range(5, 10) differ only in argument order.
    /// </summary>
    void Range(int start, int count);
    void Clear();
    void Reset();
    void Take(int count);
    void Join(IEditTarget other);
    void Merge(IEditTarget other);
    void Append(IEditTarget other);
    void Prepend(IEditTarget other);
    void Nest(IEditTarget other);
    void Wrap(IEditTarget other);
    void Include(IEditTarget other);
    /// <summary>
    /// This second Join takes two targets, while the earlier Join takes one; a call with two
    /// arguments always binds here.
    /// </summary>
    void Join(IEditTarget first, IEditTarget second);
    void Attach(IEditTarget other);
    void Flush();
    void Mark(string value);
    void Note(string value);
    void Commit();
    void Rollback();
    void Window(int start, int count);
}

/// <summary>
/// Follows the usual (sender, args) event shape and is the delegate type of
/// IChangeNotifier.StatusChanged.
/// </summary>
public delegate void StatusChangedHandler(object sender, StatusChangedEventArgs e);

/// <summary>
/// IUnknown-based, so Bind occupies the first slot after QueryInterface, AddRef and Release.
/// ppOutProxy comes back as a raw pointer and is not wrapped in a managed object. Under COM rules a
/// returned interface pointer carries a reference that its receiver must release.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("bcc18b79-ba16-442f-80c4-8a59c30c463b")]
internal interface IItemBinder
{
    /// <summary>
    /// PreserveSig hands the raw HResult back instead of throwing, so every caller must check
    /// the returned value itself.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HResult Bind(
        [System.Runtime.InteropServices.In]
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        l0.xl source,
        [System.Runtime.InteropServices.In]
        gt.e tce,
        out nint ppOutProxy);
}

/// <summary>
/// OneWay is 0, so default(BindMode) is OneWay.
/// </summary>
public enum BindMode {
    OneWay,
    TwoWay,
}

/// <summary>
/// IUnknown-based and without PreserveSig, so a failing HRESULT from any member surfaces as an
/// exception. Slots follow declaration order from GetPath to SetPath. Inserting, removing or
/// reordering a member shifts every later slot and sends calls to the wrong native method.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("000214F9-0000-0000-C000-000000000046")]
internal interface ILinkTarget
{
    /// <summary>
    /// The caller creates the StringBuilder with capacity of at least cchMaxPath characters, for
    /// example new StringBuilder(260) with cchMaxPath 260. pfd passes through as a raw pointer and
    /// fFlags is forwarded unchanged.
    /// </summary>
    void GetPath(
        [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        System.Text.StringBuilder pszFile,
        int cchMaxPath,
        nint pfd,
        uint fFlags);

    /// <summary>
    /// The ID list travels as a raw nint both here and in SetIDList, so the marshaler neither
    /// copies nor frees the memory behind it.
    /// </summary>
    void GetIDList(
        out nint ppidl);

    void SetIDList(
        nint pidl);

    void GetDescription(
        [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        System.Text.StringBuilder pszName,
        int cchMaxName);

    /// <summary>
    /// LPWStr string inputs like this one are handed to native code as null-terminated UTF-16
    /// copies that last only for the call.
    /// </summary>
    void SetDescription(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string pszName);

    void GetWorkingDirectory(
        [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        System.Text.StringBuilder pszDir,
        int cchMaxPath);

    void SetWorkingDirectory(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string pszDir);

    void GetArguments(
        [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
        System.Text.StringBuilder pszArgs,
        int cchMaxPath);

    void SetArguments(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string pszArgs);

    /// <summary>
    /// The hotkey value is a 16-bit short in both GetHotkey and SetHotkey, so the two calls
    /// round-trip it unchanged.
    /// </summary>
    void GetHotkey(
        out short pwhotkey);

    void SetHotkey(
        short pwhotkey);

    void GetShowCmd(
        out uint pdwFlags);

    void SetShowCmd(
        uint dwFlags);

    /// <summary>
    /// Like the other getters this takes a caller-allocated StringBuilder; cch describes the space
    /// native code may fill.
    /// </summary>
    void GetIconLocation(
        [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] System.Text.StringBuilder pszFile,
        int cch,
        out int piIcon);

    void SetIconLocation(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string pszFile,
        int iIcon);

    void SetRelativePath(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string pszPathRel,
        uint dwReserved);

    void Resolve(
        nint pidl,
        uint dwFlags);

    void SetPath(
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]string pszPathRel);
}

/// <summary>
/// With [Flags], Read | Write gives 3 and prints as "Read, Write" even though no member is named 3.
/// </summary>
[System.Flags]
public enum AccessFlags {
    None = 0,
    Read = 1,
    Write = 2,
}

/// <summary>
/// No member is 0, so default(ProviderState) prints as "0". IShellFolder.SetState marshals these
/// values as a 4-byte integer, so 1 and 2 must match what native code expects.
/// </summary>
enum ProviderState {
    Ready = 1,
    Busy = 2,
}

public interface IDataSource {
    /// <summary>
    /// Each raise passes a whole sequence, so one handler call can carry several SongRanking items.
    /// </summary>
    event System.Action<System.Collections.Generic.IEnumerable<SongRanking>> ResultsAdded;

    /// <summary>
    /// The property has only a getter, which stops callers replacing the dictionary through this
    /// interface, but IDictionary still lets them add or remove entries.
    /// </summary>
    System.Collections.Generic.IDictionary<gp, ko> Options { get; }

    System.Collections.Generic.IEnumerable<SongRanking> Results { get; }

    void Start();

    string Name { get; }
}

/// <summary>
/// Numbering skips 6 and 8, so the values are not a dense range: (ErrorCode)6 yields an unnamed
/// value and Enum.IsDefined returns false for it.
/// </summary>
public enum ErrorCode {
    Success = 0,
    Failed = 1,
    Cancelled = 2,
    NotFound = 3,
    AccessDenied = 4,
    Timeout = 5,
    InvalidArgument = 7,
    InvalidFormat = 9,
    NotSupported = 10,
    OutOfMemory = 11,
    DiskFull = 12,
    NetworkError = 13,
    ConnectionLost = 14,
    ServerError = 15,
    Busy = 16,
    Aborted = 17,
    Corrupt = 18,
    AlreadyExists = 19,
    ReadOnly = 20,
    Locked = 21,
    Unavailable = 22,
}

/// <summary>
/// Numbers rise from Off 0 to Trace 6, so Warning 3 falls between Error 2 and Info 4 in any numeric
/// comparison.
/// </summary>
enum LogLevel {
    Off = 0,
    Fatal = 1,
    Error = 2,
    Warning = 3,
    Info = 4,
    Debug = 5,
    Trace = 6,
}

public enum SortOrder {
    None = 0,

    Ascending = 1,

    Descending = 2,

    Natural = 3,

    Random = 4,
}

/// <summary>
/// The values are powers of two and can be OR-ed, for example Bold | Underline = 5. Without
/// [Flags], though, ToString on 5 prints "5" rather than the names.
/// </summary>
public enum RenderFlags {
    None = 0,
    Bold = 1,
    Italic = 2,
    Underline = 4,
    Strikeout = 8,
}

/// <summary>
/// Five slots follow IUnknown in the order GetKind, GetParent, GetFolder, GetAttributes, GetPath,
/// and IFileStreamHandleEx repeats exactly this order.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("11E1FBF9-2D56-4A6B-8DB3-7CD193A471F2")]
internal interface IFileStreamHandle {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetKind(out jx pdwFlags);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetParent([System.Runtime.InteropServices.Out] ex pidlFolder);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetFolder([System.Runtime.InteropServices.Out] ex pidlFolder);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetAttributes([System.Runtime.InteropServices.Out] ex pdwAttribs);
    /// <summary>
    /// For an out string marshaled as LPWStr, the marshaler copies the native text into a managed
    /// string and frees the native buffer with CoTaskMemFree.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetPath([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppszFileSysPath);
}

/// <summary>
/// Both members lack PreserveSig, so failures arrive as exceptions and only the out parameters
/// carry results.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("F676C15D-596A-4ce2-8234-33996F445DB1")]
internal interface IPathResolver
{
    /// <summary>
    /// pbc is the standard IBindCtx from System.Runtime.InteropServices.ComTypes. dwMode and tce go
    /// in, while ppOutObject, hrThreadResult and pt come back.
    /// </summary>
    void BindToHandler(
        [System.Runtime.InteropServices.In] System.Runtime.InteropServices.ComTypes.IBindCtx pbc,
        [System.Runtime.InteropServices.In] uint dwMode,
        [System.Runtime.InteropServices.In] gt.c tce,
        out mo ppOutObject,
        out gt.a hrThreadResult,
        [System.Runtime.InteropServices.Out] gt.m pt);

    void BindHandlerAsync(
        [System.Runtime.InteropServices.In] gt.m pt,
        [System.Runtime.InteropServices.In] uint dwMode, 
        out mo ppOutObject,
        out gt.a hrThreadResult);
}

/// <summary>
/// File is 0, so an unset ItemKind reads as File.
/// </summary>
public enum ItemKind {
    File = 0,
    Folder = 1,
}

public enum ViewMode {
    List = 0, 
    Details = 1,
    Tiles = 2,
}

[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("00000100-0000-0000-C000-000000000046")]
internal interface IUnknownBridge {
    /// <summary>
    /// These four methods follow the COM enumerator pattern; each hands back the raw HResult
    /// rather than throwing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HResult Next(
        uint cFetch, 
        ref nint rgVar, 
        ref uint pcFetched); 

    /// <summary>
    /// Skip(n) moves the enumerator n elements forward without handing any back, and its raw
    /// HResult must be checked just as for Next.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HResult Skip(uint cFetch);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HResult Reset();

    /// <summary>
    /// Clone hands back a second enumerator through an out parameter, typed as this same bridge
    /// interface.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HResult Clone(out IUnknownBridge ppEnum);
}

/// <summary>
/// All = 3 = Recursive | Hidden, so options.HasFlag(ScanOptions.All) is true only when both bits
/// are set.
/// </summary>
[System.Flags]
public enum ScanOptions {
    None = 0,
    Recursive = 1,
    Hidden = 2,
    All = 3,
}

public enum Priority {
    Low = 0,
    Normal = 1,
    High = 2,
}

/// <summary>
/// Sequential layout keeps the fields in declaration order in native memory. CharSet.Auto chooses
/// the character width of Path, so the struct's native size depends on that choice.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
struct FileFindData {
    internal const int BufferSize = 6144;

    /// <summary>
    /// Flags and Kind are both marshaled as 4-byte unsigned integers regardless of their enum
    /// types' managed size.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
    internal ShareFlags Flags;

    internal uint Low;

    internal uint High;

    internal nint Handle;

    /// <summary>
    /// ByValTStr embeds a fixed 260-character buffer inside the struct. A longer string is
    /// truncated so that it fits together with its terminator.
    /// </summary>
    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=260)]
    internal string Path;

    [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
    internal j0 Kind;
}

/// <summary>
/// Takes nothing and returns nothing. DebuggerDisplay fixes the text the debugger shows for any
/// instance.
/// </summary>
[System.Diagnostics.DebuggerDisplay("<generated method>", Type="<generated method>")]
delegate void WorkerCallback ();

/// <summary>
/// Disconnected is 0 and therefore the default state of an unset field.
/// </summary>
public enum ConnectionState {
    Disconnected = 0,
    Connecting = 1,
    Connected = 2,
    Failed = 3,
}

/// <summary>
/// The values are powers of two without [Flags] and with no zero member, so Read | Write = 3 has no
/// name. FileFindData.Flags carries these values as a 4-byte unsigned integer.
/// </summary>
enum ShareFlags {
    Read = 1,
    Write = 2,
    Delete = 4,
    Exclusive = 8,
}

/// <summary>
/// Backed by ushort, so every member must stay below 65536. Caption | Sizable | Visible = 16384 +
/// 8192 + 2 = 24578, and bit 0x8000 is still unused.
/// </summary>
[System.Flags]
public enum WindowStyle : ushort {
    None = 0,
    Caption = 16384,
    Sizable = 8192,
    Dialog = 4096,
    Popup = 64,
    ToolWindow = 8,
    TopMost = 4,
    Visible = 2,
    Enabled = 1,
}

/// <summary>
/// COM interop does not pass base slots down to a derived interface, so the base's five members are
/// repeated with new in the base's order to occupy the first slots. GetName then lands in the sixth
/// slot.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("9B6E051C-5DDD-4321-9070-FE2ACB55E794")]
internal interface IFileStreamHandleEx : IFileStreamHandle {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetKind(out jx pdwFlags);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetParent([System.Runtime.InteropServices.Out] ex pidlFolder);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetFolder([System.Runtime.InteropServices.Out] ex pidlFolder);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetAttributes([System.Runtime.InteropServices.Out] ex pdwAttribs);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetPath([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppszFileSysPath);

    /// <summary>
    /// Like GetPath, the name comes back as a managed copy after the native string has been freed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppszName);
}

/// <summary>
/// Each overload takes its own slot, in the order GetValue, GetValue, SetValue, SetValue. Moving
/// one overload therefore redirects calls to a different native method.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("3017056d-9a91-4e90-937d-746c72abbf4f")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
internal interface IPropertyStore
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    HResult GetValue(
        ref PropertyKey pscid,
        out PropVariant pvData);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    HResult GetValue(
        ref PropertyKey pscid,
        [System.Runtime.InteropServices.Out] ex pv,
        out PropVariant pvarData);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    HResult SetValue(
        ref PropertyKey pscid,
        PropVariant pvarData);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    HResult SetValue(
        ref PropertyKey pscid,
        [System.Runtime.InteropServices.In] ex pv,
        PropVariant pvarData);
}

/// <summary>
/// Numbering starts at 1, so default(Alignment) is 0, which names no member.
/// </summary>
public enum Alignment {
    Left = 1,
    Center = 2,
    Right = 3,
}

public enum Direction {
    Up = 0,
    Down = 1,
    Left = 2,
    Right = 3,
}

/// <summary>
/// Extends the non-generic IList, so items go in and out as object. Owner exposes the object the
/// collection belongs to.
/// </summary>
internal interface IItemCollection : System.Collections.IList {

    object Owner { get; }
}

/// <summary>
/// Memory | Disk = 3, and Refresh combines with either bit, for example Memory | Refresh = 5.
/// [Serializable] lets the value travel inside serialized objects.
/// </summary>
[System.Serializable]
[System.Flags]
public enum CacheFlags {
    None = 0,
    Memory = 1,
    Disk = 2,
    Refresh = 4,
}

/// <summary>
/// All = 0xFF00 spans bits 8 to 15, and every named category lies inside it, so mask &amp; All
/// keeps them: Network | Timing = 0x2100 survives unchanged. All also sets 0x1000, 0x4000 and
/// 0x8000, which carry no name here.
/// </summary>
[System.Serializable]
[System.Flags]
enum TraceMask : int {
    None = 0,
    All = 0xFF00,
    Network = 0x100,
    Files = 0x200,
    Database = 0x400,
    Interface = 0x800,
    Timing = 0x2000,
}

/// <summary>
/// No values are written, so each member's value equals its number: Key0 is 0 and Key59 is 59.
/// </summary>
public enum KeyCode {
    Key0,
    Key1,
    Key2,
    Key3,
    Key4,
    Key5,
    Key6,
    Key7,
    Key8,
    Key9,
    Key10,
    Key11,
    Key12,
    Key13,
    Key14,
    Key15,
    Key16,
    Key17,
    Key18,
    Key19,
    Key20,
    Key21,
    Key22,
    Key23,
    Key24,
    Key25,
    Key26,
    Key27,
    Key28,
    Key29,
    Key30,
    Key31,
    Key32,
    Key33,
    Key34,
    Key35,
    Key36,
    Key37,
    Key38,
    Key39,
    Key40,
    Key41,
    Key42,
    Key43,
    Key44,
    Key45,
    Key46,
    Key47,
    Key48,
    Key49,
    Key50,
    Key51,
    Key52,
    Key53,
    Key54,
    Key55,
    Key56,
    Key57,
    Key58,
    Key59,
}

/// <summary>
/// Off is 0, so an unset Toggle reads as Off.
/// </summary>
public enum Toggle {
    Off = 0,
    On = 1,
}

/// <summary>
/// Unknown is 0, so an unset format reads as Unknown.
/// </summary>
enum ImageFormat {
    Unknown = 0,
    Bmp = 1,
    Jpeg = 2,
    Png = 3,
    Gif = 4,
    Tiff = 5,
    Icon = 6,
}

/// <summary>
/// The two GetItem overloads are separate consecutive slots. The first returns a typed
/// IFileStreamHandle for riid, and the second returns the same request as a raw pointer the caller
/// must wrap itself.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("A99400F4-3D84-4557-94BA-1242FB2CC9A6")]
internal interface IDeviceContext {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetCount(out uint pcItems);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetItem(
        [System.Runtime.InteropServices.In] uint iItem,
        [System.Runtime.InteropServices.In] ref System.Guid riid,
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out IFileStreamHandle ppsi);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetItem(
        [System.Runtime.InteropServices.In] uint iItem,
        [System.Runtime.InteropServices.In] ref System.Guid riid, 
        out nint ppv);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetIndex(
        [System.Runtime.InteropServices.In] ex psiItem, 
        out uint piOrder);
}

/// <summary>
/// The static class only hosts the nested Kind, which is referenced as Layout.Kind. Because
/// IShellItemHandle.GetLayout returns it from native code, its numbers must match the native
/// values.
/// </summary>
static class Layout {
    internal enum Kind {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 3,
        Right = 4,
        Fill = 5,
        Center = 6,
        TopLeft = 7,
        TopRight = 8,
        BottomLeft = 9,
        BottomRight = 10,
    }
}

/// <summary>
/// Mirrors IEditTarget, but each member returns a qn&lt;T0&gt; instead of void. It adds Refresh and
/// Complete and has no Rollback. The composition members still take the non-generic IEditTarget, so
/// both forms combine.
/// </summary>
public interface IEditTarget2<T0> {
    qn<T0> Add(ca item, string value);

    qn<T0> Add(ca item);

    qn<T0> Add(string value);

    qn<T0> Remove(string value);

    qn<T0> Remove(ca item, string value);

    qn<T0> Match(ca item, string first, string second);

    qn<T0> Differ(ca item, string first, string second);

    qn<T0> Below(ca item, string first, string second);

    qn<T0> AtMost(ca item, string first, string second);

    qn<T0> Above(ca item, string first, string second);

    qn<T0> AtLeast(ca item, string first, string second);

    qn<T0> Contain(ca item, string first, string second);

    qn<T0> Exclude(ca item, string first, string second);

    qn<T0> Open();

    qn<T0> Close();

    qn<T0> Range(int start, int count);

    qn<T0> Refresh();

    qn<T0> Push();

    qn<T0> Pop();

    qn<T0> Clear();

    qn<T0> Reset();

    qn<T0> Flush();

    qn<T0> Window(int start, int count);

    qn<T0> Take(int count);

    qn<T0> Join(IEditTarget other);

    qn<T0> Merge(IEditTarget other);

    qn<T0> Append(IEditTarget other);

    qn<T0> Prepend(IEditTarget other);

    qn<T0> Nest(IEditTarget other);

    qn<T0> Wrap(IEditTarget other);

    qn<T0> Include(IEditTarget other);

    qn<T0> Join(IEditTarget first, IEditTarget second);

    qn<T0> Attach(IEditTarget other);

    /// <summary>
    /// Complete exists only in this generic form, and IEditTarget has no matching member.
    /// </summary>
    qn<T0> Complete();

    qn<T0> Mark(string value);

    qn<T0> Note(string value);

    qn<T0> Commit();
}

/// <summary>
/// Implementers raise StatusChanged through the StatusChangedHandler delegate, so handlers receive
/// the sender and a StatusChangedEventArgs.
/// </summary>
public interface IChangeNotifier
{
    event StatusChangedHandler StatusChanged;
}

/// <summary>
/// The mix matters: GetResult, Open and Attach carry PreserveSig and return raw HResults the caller
/// must inspect, while SetTitle, SetState, Begin, Query, SetText and End throw on failure. Slots
/// follow declaration order.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("6332DEBF-87B5-4670-90C0-5E57B408A49E")]
internal interface IShellFolder
{
    void SetTitle([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwszValue);

    /// <summary>
    /// The out object is marshaled as an interface, so the runtime wraps the returned native
    /// pointer in a managed object for the riid requested.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HResult GetResult(
           out uint rid, 
           ref System.Guid interfaceId, 
           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
           out object propertyValue);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HResult Open(
           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)]
           string pwszValue,
           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
           oi pctx);

    /// <summary>
    /// ProviderState crosses as a 4-byte integer (I4), so Ready and Busy arrive as 1 and 2.
    /// </summary>
    void SetState([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)] ProviderState eResult);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    HResult Attach([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] oi pctx);

    void Begin();
    /// <summary>
    /// riid is passed by reference as the requested interface ID, and pp receives the wrapped
    /// object.
    /// </summary>
    void Query(
        ref System.Guid riid, 
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out object pp);

    void SetText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pwszValue);

    void End();
}

[System.Flags]
public enum Permissions {
    None = 0,
    Read = 1,
    Write = 2,
    Execute = 4,
    Delete = 8,
    Create = 0x10,
    List = 0x20,
    Rename = 0x40,
    Copy = 0x80,
    Move = 0x100,
    Share = 0x200,
    /// <summary>
    /// 0x80000000 exceeds int.MaxValue, so unchecked is needed. The stored value is int.MinValue,
    /// which is negative: any set that includes Inherited compares below zero.
    /// </summary>
    Inherited = unchecked((int)0x80000000),
    /// <summary>
    /// All = 0x800003FF covers Read through Share (0x3FF) plus Inherited; a new permission bit must
    /// also be added into All.
    /// </summary>
    All = unchecked((int)0x800003FF),
}

/// <summary>
/// GetValue and SetValue address a member of target by name. Format turns a value into a string in
/// the context of target, and AreEqual compares two values. All four work on object, so callers
/// cast the results.
/// </summary>
public interface IValueAccessor {
    object GetValue(object target, string name);

    string Format(object target, object value);

    bool AreEqual(object first, object second);

    void SetValue(object target, string name, object value);
}

/// <summary>
/// LowMask 0xF and HighMask 0xF000 split out groups. For 0x2003, value &amp; LowMask = 3
/// (HiddenReadOnly) and value &amp; HighMask = 0x2000 (NotIndexed). Virtual, NoScrub and
/// RecallOnOpen lie above 0xFFFF, outside both masks. Offline is declared late but sits numerically
/// inside HighMask.
/// </summary>
[System.Flags]
public enum FileAttributes {
    None = 0,
    ReadOnly = 1, 
    Hidden = 2, 
    HiddenReadOnly = 3,
    LowMask = 0xF,
    Directory = 0x10,
    Archive = 0x20,
    Device = 0x40,
    Normal = 0x80,
    Temporary = 0x100,
    Sparse = 0x200,
    ReparsePoint = 0x400,
    Compressed = 0x800,
    Virtual = 0x10000,
    NoScrub = 0x20000, 
    RecallOnOpen = 0x40000,
    Offline = 0x1000,
    NotIndexed = 0x2000,
    Encrypted = 0x4000,
    HighMask = 0xF000,
}

/// <summary>
/// Same shape as Func&lt;T&gt;, but a distinct delegate type, so one cannot be assigned to the
/// other without wrapping.
/// </summary>
delegate T ResultFactory<T> ();

/// <summary>
/// Extends IDisposable, so every implementer provides Dispose alongside Start and Stop.
/// ErrorOccurred reports failures as ExceptionEventArgs.
/// </summary>
public interface IEventSource : System.IDisposable {
    void Start();

    void Stop();

    event System.EventHandler<ExceptionEventArgs> ErrorOccurred;
}

/// <summary>
/// None 0 through Critical 4 rise in step, so a numeric comparison such as s &gt;= Severity.High
/// selects High and Critical.
/// </summary>
public enum Severity {
    None = 0,
    Low = 1,
    Medium = 2,
    High = 3,
    Critical = 4,
}

/// <summary>
/// Local is 0, so an unset Scope reads as Local.
/// </summary>
public enum Scope {
    Local = 0,
    User = 1,
    Machine = 2,
}

/// <summary>
/// The inherited members are repeated with new so they fill the leading slots in this order.
/// GetRelativePath is declared last and so takes the slot after all of them. Reordering any line
/// shifts the slots.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.Guid("57D2EDED-5062-400E-B107-5DAE79FE57A6")]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
internal interface IShellItemHandle : p4 {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetKey(out PropertyKey pkey);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppszName);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetVarType(out System.Runtime.InteropServices.VarEnum pvt);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetDisplayName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppsz);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetDescription([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppsz);
    /// <summary>
    /// The wanted bits go in as mask and the granted bits come back in result, both as Permissions.
    /// Passing All includes the sign bit Inherited.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetPermissions([System.Runtime.InteropServices.In] Permissions mask, out Permissions result);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetId(out od ppidl);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetCount(out uint pai);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetMode(out Mode sfgaoIn);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetIndex(out uint pai);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetStore(out bd ppv);
    /// <summary>
    /// The native side fills pat with a raw integer, which becomes a Layout.Kind such as Fill = 5
    /// only if both sides number it alike.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetLayout(out Layout.Kind pat);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetSaveNames([System.Runtime.InteropServices.In] ex pidlFolder, [System.Runtime.InteropServices.In] ex pidlSaveFile, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppszParentDisplayName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppszSaveAsName);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetItems(out io ppei);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetMessage([System.Runtime.InteropServices.In] int emsgi, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppsz);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetClassId(out System.Guid clsid);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetStorage(out ns pprsstg, out bm pgrfMode);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetObject([System.Runtime.InteropServices.In] ref System.Guid riid, out nint ppv);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void Update([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.Out] ex pidl);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new void GetRelativeName([System.Runtime.InteropServices.In] ex pidlOther, [System.Runtime.InteropServices.In] ref m4 key, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppszName);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    new HResult Compare([System.Runtime.InteropServices.In] ex pidlOther);
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void GetRelativePath([System.Runtime.InteropServices.In] ex pidlOther, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] out string ppsz);
}

/// <summary>
/// Describe is overloaded on Type versus PropertyInfo. CreateConverter and CreateGetter return
/// Func&lt;object, object&gt; delegates the caller can hold and invoke once per object.
/// </summary>
public interface IPropertyMapper
{
    TypeDescription Describe(System.Type type);

    PropertyDescription Describe(System.Reflection.PropertyInfo property);

    System.Func<object, object> CreateConverter(System.Reflection.PropertyInfo property, System.Type type);

    System.Func<object, object> CreateGetter(System.Reflection.PropertyInfo property);
}

/// <summary>
/// Backed by ushort, so values must lie within 0 to 65535, and max = 65535 is ushort.MaxValue.
/// Values are neither contiguous nor in declaration order: min_18 = 26447 appears after max.
/// </summary>
public enum MessageId : ushort {
    Void = 0,
    SByte = 1,
    Byte = 2,
    Char = 3,
    Bool = 4,
    Short = 5,
    UShort = 6,
    Int = 7,
    UInt = 8,
    Long = 9,
    ULong = 16,
    nint = 17,
    unativeint = 17,
    Float = 18,
    Double = 19,
    Decimal = 20,
    obj = 21,
    bgtyp = 22,
    queryanytype = 23,
    String = 24,
    unit = 25,
    namedArg = 32,
    optionalArg = 33,
    variantArg = 34,
    objArg = 35,
    paramArray = 36,
    byrefArg = 37,
    approxArg = 38,
    voidArg = 39, 
    inArg = 40,
    outArg = 48,
    tmp = 49,
    group = 50,
    member = 51,
    prop = 52,
    evt = 53,
    field = 54,
    methInfo = 55,
    propInfo = 56,
    unionCase = 57,
    exnCase = 58,
    recdInfo = 59,
    recdField = 60,
    anonRecdField = 61,
    clo = 64,
    staticProperty = 65,
    instanceProperty = 66,
    currentStack = 80,
    arrayType = 82,
    s64 = 83,
    u64 = 85,
    accessibility = 89,
    choice = 96,
    active = 97,
    partial = 98,
    active0 = 99,
    p_nil = 100,
    p_cons = 101,
    callSiteRef = 103,
    funAbstraction = 105,
    matchValue = 112,
    matchLabel = 113,
    nullnessProof = 114,
    fixStack = 115,
    exprValue = 116,
    rangesymb = 117,
    typedExprNode = 118,
    ctorArgPatternTest = 119,
    typedMultiDimArrayLookup = 120,
    methodCall = 121,
    absdata = 128,
    dllimport = 129,
    modul_typ = 130,
    checkFields = 131,
    callSite = 132,
    itypmemb = 133,
    alreadyBoundName = 134,
    interfaceImplementation = 136,
    require = 137,
    topInfo = 145,
    attrib = 146,
    unknown = 147,
    user = 148,
    entryPointInfo = 151,
    trigraph = 152,
    unresolvedReferenceNode = 153,
    expr_prim_linear = 160,
    expr_prim_named = 161,
    expr_intrinsic_as_value = 162,
    expr_prim_bind_ty_args = 163,
    expr_prim_phys_equality = 164,
    PostInferenceExprLinear = 256,
    PostTypeCheckExprLinear = 257,
    TopLevelScope = 273,
    ProceduralCheck = 274,
    expr_prim_static_call = 291,
    expr_prim_binding_instance = 293,
    ty_fun = 304,
    ty_forall = 305,
    ty_measure = 306,
    ty_nativeptr = 307,
    ty_array = 308,
    ty_anon = 309,
    ty_app = 320,
    syn_pat_tuple = 336,
    syn_pat_cons = 337,
    syn_pat_isinst = 341,
    pat_exnconst = 352,
    pat_tuple = 353,
    pat_unioncase = 354,
    pat_as = 368,
    pat_constant = 369,
    pat_paren = 370,
    pat_anon = 371,
    val = 512,
    val_public = 514,
    val_private = 515,
    val_decl_public = 528,
    constraint_var_linear = 544,
    constraint_var_const = 560,
    constraint_var_infer = 576,
    constraint_var_invariant = 577,
    constraint_calc_inf_public = 592,
    constraint_calc_inf_private = 593, 
    constraint_var_coeff = 608,
    constraint_var_coeff_inf = 624,
    valCnt = 768,
    accessor_rec_public = 1024,
    ucase_tag = 1104,
    writer_trans1 = 1664,
    writer_trans2 = 1665,
    app_expr = 4096,
    app_let = 4097,
    app_assert = 4098,
    app_lambda = 4099,
    app_underapplied_quote_to_linq = 4100,
    app_killedidx = 4352,
    op_PLUSPLUS = 5120,
    op_NOTNULLQMARK = 5376,
    typar = 8192,
    min = 65534,
    max = 65535,
    min_18 = 26447,
    max_18 = 26448,
    min_20 = 26449,
    max_20 = 26479,
    min_21 = 26480,
    max_21 = 26481,
}

/// <summary>
/// Idle 0 through Failed 7 are numbered in declaration order, with Finished 6 just before Failed.
/// </summary>
public enum Stage {
    Idle = 0,
    Queued = 1,
    Searching = 2,
    Connecting = 3,
    Downloading = 4,
    Converting = 5,
    Finished = 6,
    Failed = 7,
}

/// <summary>
/// Handlers receive only the mt sender and no event-args object.
/// </summary>
public delegate void MessageHandler (mt sender);

/// <summary>
/// protected internal makes obj reachable from any code in this assembly and from derived classes
/// in any assembly.
/// </summary>
internal class ContextHolder
{
    protected internal object obj;
}
/// <summary>
/// GetCount and GetAt carry PreserveSig with a void return, so no HRESULT from them is turned into
/// an exception. AddObject, AddFromArray, RemoveObjectAt and Clear throw on failure.
/// </summary>
[System.Runtime.InteropServices.ComImport]
[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.Guid("5632B1A4-E38A-400A-928A-D4CD63230295")]
internal interface IClipboardHandle
{
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void GetCount(out uint pulAttr);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    void GetAt(
       uint ulFlags,
        ref System.Guid riid,
       [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        out object pp);

    void AddObject(
       [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        object pp);

    void AddFromArray(
       [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        oi pUnkOuter);

    void RemoveObjectAt(uint ulFlags);

    void Clear();
}

/// <summary>
/// ReadWrite = 3 equals Read | Write even without [Flags], and Create is 4.
/// IShellItemHandle.GetMode fills this type from native code.
/// </summary>
public enum Mode
{
    None = 0,
    Read = 1,
    Write = 2,
    ReadWrite = 3,
    Create = 4,
}

/// <summary>
/// The bits sit in the upper half of the int, so NoWindow | Detached = 0x30000. No zero member
/// exists, so default(ProcessFlags) has no name.
/// </summary>
[System.Flags]
enum ProcessFlags : int {
    NoWindow = 0x00010000,
    Detached = 0x00020000,
    HighPriority = 0x00100000,
}
