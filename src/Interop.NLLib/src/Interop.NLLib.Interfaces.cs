/*
 * Declares the managed view of a COM component: a dual interface that reads and writes named
 * values, runs macros and transactions, manages form, field and override data, and sends keys. It
 * also declares a dispatch-only event interface the component raises, one parameterless delegate
 * per event, and the creatable class that binds them. Calls on the class pass through the
 * runtime's COM interop layer to the native object, with strings marshaled as BSTRs. Events come
 * back through the source interface named on the class. The closing enum holds bit values for
 * hiding parts of the component's display.
 */
namespace NLLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no InterfaceType attribute this imported interface defaults to dual, so callers can
    /// bind through the vtable in declaration order as well as by DispId. Reordering, inserting or
    /// removing members shifts the slots, and calls would then land on the wrong native method.
    /// </summary>
    [ComImport, Guid("90432218-1ADA-4DFD-9E0E-AFF78FA9B390"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDrabevik
    {
        [DispId(4)]
        int GetVersion();
        /// <summary>
        /// Both strings cross as BSTRs; [In] means the argument is only passed in and nothing is
        /// copied back into the managed string.
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetValue([In, MarshalAs(UnmanagedType.BStr)] string strItem);
        [DispId(6)]
        void SetValue([In, MarshalAs(UnmanagedType.BStr)] string strItem, [In, MarshalAs(UnmanagedType.BStr)] string strValue);
        [DispId(7)]
        void RunMacro([In, MarshalAs(UnmanagedType.BStr)] string strMacro);
        [DispId(28), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        bool IsDeveloperApi();
        [DispId(29), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFormName();
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(30)]
        void SetFormName([In, MarshalAs(UnmanagedType.BStr)] string pstrName);
        /// <summary>
        /// 0x1f is 31, so the ids from 28 through 0x24 (36) run in one unbroken sequence whether
        /// written in decimal or hex.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x1f)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFieldName([In] int Row, [In] int Column);
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x20)]
        void SetFieldName([In] int Row, [In] int Column, [In, MarshalAs(UnmanagedType.BStr)] string pstrName);
        [DispId(0x21), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        int GetOverrideCount();
        [DispId(0x22), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOverrideDescription();
        [DispId(0x23), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void ReloadOverride();
        [DispId(0x24), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        void SaveOverride([In, MarshalAs(UnmanagedType.BStr)] string pstrDesc);
        [DispId(0x26), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        Array PlayTransaction([In, MarshalAs(UnmanagedType.BStr)] string pstrTrans, [In, MarshalAs(UnmanagedType.BStr)] string pstrInputs);
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x27)]
        void SendKeys([In, MarshalAs(UnmanagedType.BStr)] string pstrKeys, [In] bool vbool);
    }

    /// <summary>
    /// This interface is IDispatch-only, so the component raises these events by DispId rather than
    /// by vtable slot. The DispIds, not the declaration order, must match what the component fires;
    /// for example, Received is 20 and Sent is 0x13 (19).
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("50239B95-4F0E-4625-B926-BF3C377B10D5"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDrabevikEvents
    {
        [DispId(14)]
        void ConnectStateChanged();
        [DispId(15)]
        void TitleChanged();
        [DispId(0x10)]
        void ViewChanged();
        [DispId(0x11)]
        void StatusChanged();
        [DispId(0x12)]
        void FunctionKeyChanged();
        [DispId(40)]
        void ControlChanged();
        [DispId(0x2a)]
        void OnClick();
        [DispId(0x13)]
        void Sent();
        [DispId(20)]
        void Received();
        [DispId(0x15)]
        void Refreshed();
        [DispId(0x16)]
        void Opened();
        [DispId(0x17)]
        void Closed();
    }

    /// <summary>
    /// Each delegate takes no arguments, matching the parameterless event it stands for;
    /// ComVisible(false) keeps these managed handler types out of anything exported to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDrabevikEvents_ClosedEventHandler();

    [ComVisible(false)]
    public delegate void IDrabevikEvents_ConnectStateChangedEventHandler();

    [ComVisible(false)]
    public delegate void IDrabevikEvents_ControlChangedEventHandler();

    [ComVisible(false)]
    public delegate void IDrabevikEvents_FunctionKeyChangedEventHandler();

    [ComVisible(false)]
    public delegate void IDrabevikEvents_OnClickEventHandler();

    [ComVisible(false)]
    public delegate void IDrabevikEvents_OpenedEventHandler();

    [ComVisible(false)]
    public delegate void IDrabevikEvents_ReceivedEventHandler();

    [ComVisible(false)]
    public delegate void IDrabevikEvents_RefreshedEventHandler();

    [ComVisible(false)]
    public delegate void IDrabevikEvents_SentEventHandler();

    [ComVisible(false)]
    public delegate void IDrabevikEvents_StatusChangedEventHandler();

    [ComVisible(false)]
    public delegate void IDrabevikEvents_TitleChangedEventHandler();

    [ComVisible(false)]
    public delegate void IDrabevikEvents_ViewChangedEventHandler();

    /// <summary>
    /// The ComSourceInterfaces string lists source interfaces by full name, ended by a double null,
    /// so IDrabevikEvents is the single outgoing interface here. ClassInterfaceType.None generates
    /// no class interface, so COM clients reach the object only through the implemented interfaces.
    /// </summary>
    [ComImport, Guid("CFFE5E18-79B9-431C-8CE2-AE55A16E7C09"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("NLLib.IDrabevikEvents\0\0")]
    public class DrabevikClass : IDrabevik, Drabevik, IDrabevikEvents_Event
    {
        /// <summary>
        /// An extern with InternalCall has no managed body; the runtime forwards each call to the
        /// COM object behind this instance, so every declaration must keep the signature and DispId
        /// it has in IDrabevik.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int GetVersion();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetValue([In, MarshalAs(UnmanagedType.BStr)] string strItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void SetValue([In, MarshalAs(UnmanagedType.BStr)] string strItem, [In, MarshalAs(UnmanagedType.BStr)] string strValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void RunMacro([In, MarshalAs(UnmanagedType.BStr)] string strMacro);

        /// <summary>
        /// 0x1c and 0x1d are 28 and 29, the same ids IDrabevik gives IsDeveloperApi and GetFormName
        /// in decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1c), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern bool IsDeveloperApi();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1d), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFormName();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(30)]
        public virtual extern void SetFormName([In, MarshalAs(UnmanagedType.BStr)] string pstrName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1f), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetFieldName([In] int Row, [In] int Column);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x20), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void SetFieldName([In] int Row, [In] int Column, [In, MarshalAs(UnmanagedType.BStr)] string pstrName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x21), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern int GetOverrideCount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x22), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetOverrideDescription();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0x23)]
        public virtual extern void ReloadOverride();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x24), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void SaveOverride([In, MarshalAs(UnmanagedType.BStr)] string pstrDesc);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x26), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern Array PlayTransaction([In, MarshalAs(UnmanagedType.BStr)] string pstrTrans, [In, MarshalAs(UnmanagedType.BStr)] string pstrInputs);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x27), TypeLibFunc(TypeLibFuncFlags.FNonBrowsable)]
        public virtual extern void SendKeys([In, MarshalAs(UnmanagedType.BStr)] string pstrKeys, [In] bool vbool);
    }

    /// <summary>
    /// Each value is a single bit, so members can be ORed together; for example, hideTitle |
    /// hideStatus gives 0x41 (65). There is no Flags attribute, so ToString on a combination prints
    /// the number.
    /// </summary>
    public enum __MIDL___MIDL_itf_Nlocx_0000_0001_0001
    {
        hideTitle = 1,
        /// <summary>
        /// Takes 2 implicitly, one more than hideTitle, which keeps the run of single bits
        /// unbroken.
        /// </summary>
        hideMenu,
        hideTool = 4,
        hideAni = 8,
        hideMacro = 0x10,
        hideFunctionKeys = 0x20,
        hideStatus = 0x40,
        /// <summary>
        /// The FullScreen members repeat title, menu, function keys and status as separate bits
        /// from 0x80 to 0x400, so windowed and full-screen hiding can be set independently within
        /// one value.
        /// </summary>
        hideTitleFullScreen = 0x80,
        hideMenuFullScreen = 0x100,
        hideFunctionKeysFullScreen = 0x200,
        hideStatusFullScreen = 0x400
    }
}
