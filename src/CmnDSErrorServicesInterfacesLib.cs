/*
 * Declares the .NET interop layer for a COM error and message service: enums for error codes,
 * error kinds, button sets and dialog results, plus COM interfaces for error info, error
 * collections, message info and message output. The interfaces carry no logic; their member order,
 * DispIds and marshaling attributes define how calls reach the COM objects. Events flow through
 * three types. Subscribing to `OnMessage` or `OnSetErrorInfo` through
 * `_IDsUserErrorMessageEvents_Event` reaches the event provider, which finds the source's
 * connection point and advises one sink helper per handler. COM then calls the sink, which
 * forwards to the stored delegate. Removing the last handler unadvises and releases the connection
 * point.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace torneTec.CmnDSErrorServicesInterfacesLib
{
    /// <summary>
    /// Error codes of the service, as consecutive negative values rising by one from
    /// `DSESEC_E_UNKOWN`. The values are fixed explicitly, so reordering members does not change
    /// them. A new code must be given its own value.
    /// </summary>
    [Guid("71DE3D93-DECD-4A12-BC2B-76C2A6F63F69")]
    public enum DSErrorServicesErrorConstants
    {
        DSESEC_E_UNKOWN = -2147220992,
        DSESEC_E_OBJECTNOTFOUND = -2147220991,
        DSESEC_E_STRINGNOTFOUND = -2147220990,
        DSESEC_E_NOMESSAGETOSHOW = -2147220989,
        DSESEC_E_INVALIDPARAMETERS = -2147220988,
        DSESEC_E_NOREGISTRYINFORMATION = -2147220987,
        DSESEC_E_NOMESSAGEHANDLERAVAILABLE = -2147220986,
        DSESEC_E_WRONGMESSAGEPARAMETERTYPE = -2147220985,
        DSESEC_E_NOCULTUREINFOMAPPING = -2147220984,
        DSESEC_E_NOMSGRESFILE = -2147220983
    }

    /// <summary>
    /// Error kinds. Values are implicit, from `dsuetcNone` = 0 to `dsuetcQuestion` = 8, so
    /// inserting a member shifts every later value and breaks agreement with the COM side and with
    /// `tagDsUserErrorTypeConstant`.
    /// </summary>
    [Guid("A50EB824-871A-4C0E-80D7-6651F8E0CFA2")]
    public enum DsUserErrorTypeConstant
    {
        dsuetcNone,
        dsuetcUserError,
        dsuetcDeveloperError,
        dsuetcSevereError,
        dsuetcSystemError,
        dsuetcWarning,
        dsuetcInfo,
        dsuetcLog,
        dsuetcQuestion
    }

    /// <summary>
    /// Dialog results, implicitly 0 (`dsuircNone`) to 8 (`dsuircClose`); member order fixes the
    /// numbers exchanged with COM.
    /// </summary>
    [Guid("11752EBF-379B-4A91-9F57-49E66A6E4F42")]
    public enum DsUserInterfaceResultConstant
    {
        dsuircNone,
        dsuircOK,
        dsuircCancel,
        dsuircYes,
        dsuircNo,
        dsuircRetry,
        dsuircAbort,
        dsuircIgnore,
        dsuircClose
    }

    /// <summary>
    /// Button sets a message can request, implicitly 0 (`dsuitcNone`) to 8 (`dsuitcLogView`); order
    /// must not change.
    /// </summary>
    [Guid("7A54E9FC-69BC-4067-86AC-06E4F08731F7")]
    public enum DsUserInterfaceTypeConstant
    {
        dsuitcNone,
        dsuitcOK,
        dsuitcOKCancel,
        dsuitcYesNo,
        dsuitcYesNoCancel,
        dsuitcRetryIgnoreAbort,
        dsuitcClose,
        dsuitcRetryCancel,
        dsuitcLogView
    }
    /// <summary>
    /// Configuration interface called through its vtable (IUnknown-based). The declaration order of
    /// property getters and setters fixes the slot of each accessor, so members must not be
    /// reordered.
    /// </summary>
    [ComImport, Guid("F179DED4-C210-4EBE-9162-56626B7FD1BF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDsErrorServicesConfig
    {
        /// <summary>
        /// Marshaled as a raw IUnknown, so any COM object can be passed in and callers must cast
        /// the result to the interface they need.
        /// </summary>
        [DispId(1610678272)]
        object Frame { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.IUnknown)] set; }
        /// <summary>
        /// Passed as a BSTR in both directions.
        /// </summary>
        [DispId(1610678274)]
        string Language { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// `CreateObject` receives the type GUID by reference, so COM gets a pointer to it, and returns
    /// the new object as a bare IUnknown.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("47AC3D5E-A9EE-46C4-9C09-25AA718D87A4")]
    public interface IDsUserErrorMessageFactory
    {
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IUnknown)]
        object CreateObject([In]ref Guid Type);
    }
    /// <summary>
    /// Extended error info. For IUnknown-based `ComImport` interfaces, inherited members are not
    /// laid out in the derived vtable, so the five `IErrorInfo` methods are repeated here first, in
    /// the same order, before the added members.
    /// </summary>
    [ComImport, Guid("6BB6925D-C97C-4B8B-A9C4-40CD497D71A6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDsUserErrorInfo : IErrorInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGUID(out Guid pGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSource([MarshalAs(UnmanagedType.BStr)] out string pBstrSource);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDescription([MarshalAs(UnmanagedType.BStr)] out string pBstrDescription);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetHelpFile([MarshalAs(UnmanagedType.BStr)] out string pBstrHelpFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetHelpContext(out uint pdwHelpContext);
        /// <summary>
        /// From here the members follow the inherited slots; each property takes a getter slot then
        /// a setter slot, in declaration order.
        /// </summary>
        [DispId(1610743808)]
        string ModuleName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1610743810)]
        uint MessageID { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
        [DispId(1610743812), ComAliasName("torneTec.CmnDSErrorServicesInterfacesLib.DsUserErrorTypeConstant")]
        DsUserErrorTypeConstant ErrorType { [MethodImpl(MethodImplOptions.InternalCall)][return: ComAliasName("torneTec.CmnDSErrorServicesInterfacesLib.DsUserErrorTypeConstant")]get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: ComAliasName("torneTec.CmnDSErrorServicesInterfacesLib.DsUserErrorTypeConstant")] set; }
        /// <summary>
        /// Marshaled as a VARIANT (`UnmanagedType.Struct`), so any value COM can put in a VARIANT
        /// may come back, and the caller must inspect its runtime type.
        /// </summary>
        [DispId(1610743814)]
        object Parameters { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Struct)]get; [MethodImpl(MethodImplOptions.InternalCall)][param: In][param: MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// Read-only: sub-errors are added through the returned collection's `Add`, not by
        /// replacing the collection.
        /// </summary>
        [DispId(1610743816)]
        IDsUserErrorInfos SubErrors { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)]get; }
        /// <summary>
        /// `GetErrorString` uses no language argument; `GetErrorStringEx` takes the language as a
        /// BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorString();
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorStringEx([In][MarshalAs(UnmanagedType.BStr)] string Language);
    }
    /// <summary>
    /// Dual interface, so both vtable and IDispatch calls can reach it; the DispIds below are those
    /// used for late-bound calls.
    /// </summary>
    [ComImport, Guid("098305D0-ED0B-466B-8C30-FF898309DEC9"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDsUserErrorInfos : IEnumerable
    {
        [DispId(1610743808)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)] get; }
        /// <summary>
        /// DispId -4 is the standard COM enumerator ID. The custom marshaler wraps the returned COM
        /// enumerator as a .NET `IEnumerator`, which lets `foreach` run over the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// The index arrives as a VARIANT, so the parameter is typed `object`; which index kinds
        /// are accepted is decided on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)][return: MarshalAs(UnmanagedType.Interface)]
        IDsUserErrorInfo Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] IDsUserErrorInfo UserErrorInfo);
    }
    /// <summary>
    /// Dual interface describing one message handed to event handlers. Only `UIType` and `Result`
    /// have setters; the remaining properties are read-only.
    /// </summary>
    [Guid("C8750AC1-C14D-4116-AB54-74F471F6C941"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), ComImport]
    public interface IDsUserMessageInfo
    {
        /// <summary>
        /// Getter and setter share DispId 1610743808, as late-bound property get and put use one
        /// DispId with different invoke flags.
        /// </summary>
        [DispId(1610743808), ComAliasName("torneTec.CmnDSErrorServicesInterfacesLib.DsUserInterfaceTypeConstant")]
        DsUserInterfaceTypeConstant UIType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)][return: ComAliasName("torneTec.CmnDSErrorServicesInterfacesLib.DsUserInterfaceTypeConstant")]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743808)][param: In][param: ComAliasName("torneTec.CmnDSErrorServicesInterfacesLib.DsUserInterfaceTypeConstant")] set; }
        [DispId(1610743810), ComAliasName("torneTec.CmnDSErrorServicesInterfacesLib.DsUserInterfaceResultConstant")]
        DsUserInterfaceResultConstant Result { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)][return: ComAliasName("torneTec.CmnDSErrorServicesInterfacesLib.DsUserInterfaceResultConstant")]get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)][param: In][param: ComAliasName("torneTec.CmnDSErrorServicesInterfacesLib.DsUserInterfaceResultConstant")] set; }
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string GetMessageString();
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)]
        string GetMessageStringEx([In][MarshalAs(UnmanagedType.BStr)] string Language);
        /// <summary>
        /// Read-only here, unlike the settable `ModuleName` on `IDsUserErrorInfo`.
        /// </summary>
        [DispId(1610743814)]
        string ModuleName { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)][return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1610743815)]
        uint MessageID { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)] get; }
        [DispId(1610743816), ComAliasName("torneTec.CmnDSErrorServicesInterfacesLib.DsUserErrorTypeConstant")]
        DsUserErrorTypeConstant ErrorType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743816)][return: ComAliasName("torneTec.CmnDSErrorServicesInterfacesLib.DsUserErrorTypeConstant")]get; }
        [DispId(1610743817)]
        object Parameters { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743817)][return: MarshalAs(UnmanagedType.Struct)]get; }
        [DispId(1610743818)]
        IDsUserErrorInfos SubErrors { [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743818)][return: MarshalAs(UnmanagedType.Interface)]get; }
    }
    /// <summary>
    /// Vtable interface for showing or logging a message. Each action has a plain form and an `Ex`
    /// form that takes a language string.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("27B7E1A1-C8D4-49A7-B7A2-71EEF6B8697F")]
    public interface IDsUserMessageOutput
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowMessage();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowMessageEx([In][MarshalAs(UnmanagedType.BStr)] string Language);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LogMessage();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LogMessageEx([In][MarshalAs(UnmanagedType.BStr)] string Language);
    }
    /// <summary>
    /// Mirrors the COM `IErrorInfo` layout; the five methods must keep this order because they map
    /// to vtable slots.
    /// </summary>
    [ComImport, Guid("1CF2B120-547D-101B-8E65-08002B2BD119"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IErrorInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetGUID(out Guid pGUID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetSource([MarshalAs(UnmanagedType.BStr)] out string pBstrSource);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetDescription([MarshalAs(UnmanagedType.BStr)] out string pBstrDescription);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetHelpFile([MarshalAs(UnmanagedType.BStr)] out string pBstrHelpFile);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetHelpContext(out uint pdwHelpContext);
    }
    /// <summary>
    /// Same names and values as `DSErrorServicesErrorConstants`, without a GUID. A value cast
    /// between the two enums keeps its meaning only while both lists stay identical.
    /// </summary>
    public enum tagDSErrorServicesErrorConstants
    {
        DSESEC_E_UNKOWN = -2147220992,
        DSESEC_E_OBJECTNOTFOUND = -2147220991,
        DSESEC_E_STRINGNOTFOUND = -2147220990,
        DSESEC_E_NOMESSAGETOSHOW = -2147220989,
        DSESEC_E_INVALIDPARAMETERS = -2147220988,
        DSESEC_E_NOREGISTRYINFORMATION = -2147220987,
        DSESEC_E_NOMESSAGEHANDLERAVAILABLE = -2147220986,
        DSESEC_E_WRONGMESSAGEPARAMETERTYPE = -2147220985,
        DSESEC_E_NOCULTUREINFOMAPPING = -2147220984,
        DSESEC_E_NOMSGRESFILE = -2147220983
    }
    /// <summary>
    /// Mirrors `DsUserErrorTypeConstant` member for member (0 to 8); both must change together.
    /// </summary>
    public enum tagDsUserErrorTypeConstant
    {
        dsuetcNone,
        dsuetcUserError,
        dsuetcDeveloperError,
        dsuetcSevereError,
        dsuetcSystemError,
        dsuetcWarning,
        dsuetcInfo,
        dsuetcLog,
        dsuetcQuestion
    }
    /// <summary>
    /// Mirrors `DsUserInterfaceResultConstant` member for member (0 to 8).
    /// </summary>
    public enum tagDsUserInterfaceResultConstant
    {
        dsuircNone,
        dsuircOK,
        dsuircCancel,
        dsuircYes,
        dsuircNo,
        dsuircRetry,
        dsuircAbort,
        dsuircIgnore,
        dsuircClose
    }
    /// <summary>
    /// Mirrors `DsUserInterfaceTypeConstant` member for member (0 to 8).
    /// </summary>
    public enum tagDsUserInterfaceTypeConstant
    {
        dsuitcNone,
        dsuitcOK,
        dsuitcOKCancel,
        dsuitcYesNo,
        dsuitcYesNoCancel,
        dsuitcRetryIgnoreAbort,
        dsuitcClose,
        dsuitcRetryCancel,
        dsuitcLogView
    }
    /// <summary>
    /// Outgoing event interface, called through IDispatch. The source invokes DispId 1 for
    /// `OnMessage` and DispId 2 for `OnSetErrorInfo`, so these DispIds must match the source's
    /// definition.
    /// </summary>
    [ComImport, Guid("426030B6-88BB-48DF-9576-B73EE590B543"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _IDsUserErrorMessageEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(1)]
        void OnMessage([In][MarshalAs(UnmanagedType.Interface)] IDsUserMessageInfo UserMessageInfo);
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig), DispId(2)]
        void OnSetErrorInfo([In][MarshalAs(UnmanagedType.Interface)] IDsUserMessageInfo UserMessageInfo);
    }
    /// <summary>
    /// Handler types for the two events, hidden from COM because only .NET subscribers use them.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IDsUserErrorMessageEvents_OnMessageEventHandler([In][MarshalAs(UnmanagedType.Interface)] IDsUserMessageInfo UserMessageInfo);
    [ComVisible(false)]
    public delegate void _IDsUserErrorMessageEvents_OnSetErrorInfoEventHandler([In][MarshalAs(UnmanagedType.Interface)] IDsUserMessageInfo UserMessageInfo);
    /// <summary>
    /// `ComEventInterface` makes the runtime route event subscriptions on this interface to
    /// `_IDsUserErrorMessageEvents_EventProvider`, which is built with the COM source object.
    /// </summary>
    [ComEventInterface(typeof(_IDsUserErrorMessageEvents), typeof(_IDsUserErrorMessageEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IDsUserErrorMessageEvents_Event
    {
        event _IDsUserErrorMessageEvents_OnMessageEventHandler OnMessage;
        event _IDsUserErrorMessageEvents_OnSetErrorInfoEventHandler OnSetErrorInfo;
    }
    /// <summary>
    /// Sink object registered with the connection point. COM calls its methods and it forwards to
    /// whichever delegate the provider assigned. `ClassInterface.None` exposes only the event
    /// interface to COM.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IDsUserErrorMessageEvents_SinkHelper : _IDsUserErrorMessageEvents
    {
        /// <summary>
        /// Each helper is created for one handler, so only one of these two delegates is set on a
        /// given helper.
        /// </summary>
        public _IDsUserErrorMessageEvents_OnMessageEventHandler m_OnMessageDelegate;
        public _IDsUserErrorMessageEvents_OnSetErrorInfoEventHandler m_OnSetErrorInfoDelegate;
        /// <summary>
        /// Cookie returned by `Advise`; `Unadvise` needs it to cancel this helper's registration.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The null check also covers an event that arrives after `Advise` but before the provider
        /// stores the delegate.
        /// </summary>
        public void OnMessage(IDsUserMessageInfo UserMessageInfo)
        {
            if (m_OnMessageDelegate != null)
            {
                m_OnMessageDelegate(UserMessageInfo);
            }
        }
        public void OnSetErrorInfo(IDsUserMessageInfo UserMessageInfo)
        {
            if (m_OnSetErrorInfoDelegate != null)
            {
                m_OnSetErrorInfoDelegate(UserMessageInfo);
            }
        }
        /// <summary>
        /// Internal, so only the event provider creates helpers.
        /// </summary>
        internal _IDsUserErrorMessageEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnMessageDelegate = null;
            this.m_OnSetErrorInfoDelegate = null;
        }
    }
    internal sealed partial class _IDsUserErrorMessageEvents_EventProvider : _IDsUserErrorMessageEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak, so the provider does not keep the COM event source alive; `false` gives a short
        /// weak reference.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscribed handler. It is null until the first add and again
        /// after the last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no subscription is active; the next add calls `Init` to look it up again.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// The event source must still be reachable here, since `Target` is cast and used directly.
        /// The connection point is looked up by the event interface's GUID.
        /// </summary>
        private void Init()
        {
            Guid guid = typeof(_IDsUserErrorMessageEvents).GUID;
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call advises a new helper, so adding the same handler twice creates two
        /// registrations and the handler runs twice per event.
        /// </summary>
        public void add_OnMessage(_IDsUserErrorMessageEvents_OnMessageEventHandler Handler)
        {
            // Locks on the provider so adds and removes for both events share one connection point
            // and list without interleaving.
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IDsUserErrorMessageEvents_SinkHelper helper = new _IDsUserErrorMessageEvents_SinkHelper();
                // `Advise` runs before the delegate is stored; the helper's null check makes an
                // early event a no-op.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnMessageDelegate = Handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes only the first helper whose `OnMessage` delegate equals `Handler`, so a handler
        /// added twice needs two removes. An unknown handler leaves everything unchanged.
        /// </summary>
        public void remove_OnMessage(_IDsUserErrorMessageEvents_OnMessageEventHandler Handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // `count` is read before any removal. It stays valid because the loop breaks
                    // right after removing.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IDsUserErrorMessageEvents_SinkHelper helper = (_IDsUserErrorMessageEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnMessageDelegate != null) && helper.m_OnMessageDelegate.Equals(Handler))
                            {
                                // The helper leaves the list first, then its cookie is unadvised.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // `count` is the size before removal, so 1 means the list is now
                                // empty. With two handlers, the first remove keeps the connection
                                // point and the second releases it. Helpers for both events share
                                // this list, so release waits until neither event has a handler.
                                if (count <= 1)
                                {
                                    // Releases the runtime's reference to the connection point and
                                    // nulls the list, so a later add calls `Init` again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
        }

        /// <summary>
        /// Same as `add_OnMessage`, but stores the handler in the helper's `OnSetErrorInfo` slot.
        /// </summary>
        public void add_OnSetErrorInfo(_IDsUserErrorMessageEvents_OnSetErrorInfoEventHandler Handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IDsUserErrorMessageEvents_SinkHelper helper = new _IDsUserErrorMessageEvents_SinkHelper();
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_OnSetErrorInfoDelegate = Handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Same matching and release rules as `remove_OnMessage`, comparing the helper's
        /// `OnSetErrorInfo` delegate instead.
        /// </summary>
        public void remove_OnSetErrorInfo(_IDsUserErrorMessageEvents_OnSetErrorInfoEventHandler Handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IDsUserErrorMessageEvents_SinkHelper helper = (_IDsUserErrorMessageEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnSetErrorInfoDelegate != null) && helper.m_OnSetErrorInfoDelegate.Equals(Handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws `InvalidCastException` if the source does not implement
        /// `IConnectionPointContainer`. No connection point is fetched until the first handler is
        /// added.
        /// </summary>
        public _IDsUserErrorMessageEvents_EventProvider(object EventSource)
        {
            this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)EventSource, false);
        }

        /// <summary>
        /// Calls `Finalize` directly, then `GC.SuppressFinalize` stops the runtime from calling the
        /// finalizer again for this object.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
