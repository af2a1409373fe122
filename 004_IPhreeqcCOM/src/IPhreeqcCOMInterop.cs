/*
 * Declares the early-bound managed view of a COM component: the dispatch interface IPhreeqcCOM,
 * the coclass interface Object with its creatable ObjectClass, and the types behind its Callback
 * event. Every call on ObjectClass is carried out by the runtime's COM interop, which forwards it
 * to the component by the DispId each member carries. Strings cross as BSTRs and object results as
 * VARIANTs. _IPhreeqcEvents_EventProvider implements adding and removing Callback handlers over a
 * connection point container passed to its constructor. It advises one _IPhreeqcEvents_SinkHelper
 * per handler and keeps the sinks in a list that add, remove and cleanup share. When the component
 * raises Callback, the sink forwards the two doubles, the string and the by-reference value to its
 * stored delegate.
 */
namespace IPhreeqcCOM
{
    //
    // This file contains the CoClass definitions that are required for
    // Early binding, and the IPhreeqcEvents Interface implementation
    //
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Threading;
    using Microsoft.Win32;

    /// <summary>
    /// The GUID is shared with Object below, so both name the same COM interface. Each DispId is
    /// the dispatch number callers bind to, and ObjectClass repeats the same numbers, so a change
    /// here must be mirrored there.
    /// </summary>
    [ComImport, Guid("38C710BB-E052-4A85-BABE-F22F8FD48ADB"), TypeLibType((short) 0x10c0)]
    public interface IPhreeqcCOM
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        int LoadDatabase([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        int RunFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        int RunAccumulated();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        int RunString([In, MarshalAs(UnmanagedType.BStr)] string input);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        void AccumulateLine([In, MarshalAs(UnmanagedType.BStr)] string line);
        /// <summary>
        /// MarshalAs Struct on an object return means the component hands back a VARIANT, which
        /// interop converts to a managed object; the caller must cast it to whatever type the
        /// VARIANT holds.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSelectedOutputArray();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetErrorString();
        /// <summary>
        /// row and col are passed through unchecked; any bounds rule belongs to the component, and
        /// RowCount is the matching count exposed here.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetSelectedOutputValue([In] int row, [In] int col);
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        int LoadDatabaseString([In, MarshalAs(UnmanagedType.BStr)] string input);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetComponentList();
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetWarningString();
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetDumpString();
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        void ClearAccumulatedLines();
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetOutputString();
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetLogString();
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetSelectedOutputString();
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetNthSelectedOutputUserNumberList();
        /// <summary>
        /// Only a getter is declared, so this binding offers no way to set the row count.
        /// </summary>
        [DispId(2)]
        int RowCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Both accessors marshal as BSTR, the getter on its return and the setter on its value
        /// parameter.
        /// </summary>
        [DispId(3)]
        string ErrorFileName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)]
        bool ErrorFileOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)]
        bool SelectedOutputFileOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(10)]
        bool OutputFileOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(11)]
        string OutputFileName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(12)]
        bool OutputStringOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// The coclass interface: `new Object()` creates an ObjectClass.
    /// </summary>
    [ComImport, Guid("38C710BB-E052-4A85-BABE-F22F8FD48ADB"), CoClass(typeof(ObjectClass))]
    public interface Object : IPhreeqcCOM, _IPhreeqcEvents_Event
    {
    }

    /// <summary>
    /// This is the class identifier, distinct from the interface GUID. ComSourceInterfaces names
    /// _IPhreeqcEvents as the outgoing event interface, which is why the class also implements
    /// _IPhreeqcEvents_Event. ClassInterfaceType.None exposes only the listed interfaces, with no
    /// generated class interface.
    /// </summary>
    [ComImport, TypeLibType(2), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces(typeof(_IPhreeqcEvents)), Guid("C74CB930-C939-42B7-A88D-9594041A0CAF")]
    public class ObjectClass : IPhreeqcCOM, Object, _IPhreeqcEvents_Event
    {
        /// <summary>
        /// Each member here is extern with InternalCall, so the runtime supplies the body and
        /// forwards the call to the COM object. Signatures and DispIds must match IPhreeqcCOM
        /// exactly.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int LoadDatabase([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int RunFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int RunAccumulated();
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int RunString([In, MarshalAs(UnmanagedType.BStr)] string input);
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void AccumulateLine([In, MarshalAs(UnmanagedType.BStr)] string line);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object GetSelectedOutputArray();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetErrorString();
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object GetSelectedOutputValue([In] int row, [In] int col);
        /// <summary>
        /// The In and MarshalAs attributes are listed in a different order than on the interface,
        /// which has no effect on marshaling.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual int LoadDatabaseString([MarshalAs(UnmanagedType.BStr), In] string input);
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object GetComponentList();
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetWarningString();
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetDumpString();
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void ClearAccumulatedLines();
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetOutputString();
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetLogString();
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public extern virtual string GetSelectedOutputString();
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object GetNthSelectedOutputUserNumberList();
        [DispId(2)]
        public extern virtual int RowCount { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [DispId(3)]
        public extern virtual string ErrorFileName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(4)]
        public extern virtual bool ErrorFileOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)]
        public extern virtual bool SelectedOutputFileOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(10)]
        public extern virtual bool OutputFileOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(11)]
        public extern virtual string OutputFileName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(12)]
        public extern virtual bool OutputStringOn { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// add_Callback and remove_Callback are the event accessors for Callback. Both carry DispId
        /// 1, the same number as Callback on _IPhreeqcEvents.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void add_Callback(_IPhreeqcEvents_CallbackEventHandler handler);
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public extern virtual void remove_Callback(_IPhreeqcEvents_CallbackEventHandler handler);
    }
    /// <summary>
    /// _IPhreeqcEvents Interface
    /// </summary>
    [ComImport, TypeLibType((short) 0x1000), InterfaceType((short) 2), Guid("B500E95B-7CD7-4FD3-B966-5B56A309842E")]
    public interface _IPhreeqcEvents
    {
        /// <summary>
        /// PreserveSig keeps the signature exactly as declared. value is In/Out by reference, so a
        /// handler may replace it, and the new VARIANT returns to the component.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Callback([In] double x1, [In] double x2, [In, MarshalAs(UnmanagedType.BStr)] string str, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object value);
    }

    /// <summary>
    /// This is a managed-only counterpart (ComVisible false) of the event interface with the same
    /// GUID. It gives managed code explicit add and remove methods for Callback.
    /// </summary>
    [TypeLibType((short) 0x1000), InterfaceType((short) 2), ComVisible(false), Guid("B500E95B-7CD7-4FD3-B966-5B56A309842E")]
    public interface _IPhreeqcEvents_Event
    {
        [DispId(1)]
        void add_Callback(_IPhreeqcEvents_CallbackEventHandler handler);
        [DispId(1)]
        void remove_Callback(_IPhreeqcEvents_CallbackEventHandler handler);
    }

    /// <summary>
    /// Mirrors _IPhreeqcEvents.Callback parameter for parameter, including the ref value, so a sink
    /// can forward its arguments unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPhreeqcEvents_CallbackEventHandler([In] double x1, [In] double x2, [In, MarshalAs(UnmanagedType.BStr)] string str, [In, MarshalAs(UnmanagedType.Struct), Out] ref object value);

    /// <summary>
    /// This is the sink object handed to the connection point, one instance per subscribed handler.
    /// FHidden keeps it out of type-library browsing.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _IPhreeqcEvents_SinkHelper : _IPhreeqcEvents
    {
        // Methods
        internal _IPhreeqcEvents_SinkHelper()
        {
            // The cookie stays 0 until add_Callback stores the real one returned by Advise.
            this.m_dwCookie = 0;
            this.m_CallbackDelegate = null;
        }

        public void Callback(double a, double b, string c, ref object d)
        {
            // With no delegate stored, the event is ignored. This happens if the component fires
            // between Advise and the delegate assignment in add_Callback.
            if (this.m_CallbackDelegate != null)
            {
                // d goes by reference, so whatever the handler assigns is what the component sees
                // after the call.
                this.m_CallbackDelegate(a, b, c, ref d);
            }
        }

        // Fields
        public _IPhreeqcEvents_CallbackEventHandler m_CallbackDelegate;
        /// <summary>
        /// The cookie returned by IConnectionPoint.Advise; Unadvise needs it to detach exactly this
        /// sink.
        /// </summary>
        public int m_dwCookie;
    }

    internal sealed partial class _IPhreeqcEvents_EventProvider : _IPhreeqcEvents_Event, IDisposable
    {
        // Fields
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add_Callback, and null again after the last handler is removed or
        /// Cleanup runs. add_Callback uses the null as its signal to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Set once by the constructor and kept, so Init can look up the connection point again
        /// after it has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        // Methods
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            // Identifier passed to FindConnectionPoint; it must name an outgoing interface the
            // container exposes. A failed lookup throws from FindConnectionPoint before
            // m_ConnectionPoint is assigned, so the next add_Callback tries Init again.
            Guid id = new Guid(new byte[] {
            0x5b, 0xe9, 0, 0xb5, 0xd7, 0x7c, 0xd3, 0x4f, 0xb9, 0x66, 0x5b, 0x56, 0xa3, 9, 0x84,
            0x2e});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref id, out ppCP);
            this.m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)ppCP;
            // Init runs only while m_ConnectionPoint is null, and every path that nulls it also
            // nulls this list, so no advised sinks are dropped by the new list.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_Callback(_IPhreeqcEvents_CallbackEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                // Passing lockTaken lets finally call Exit only if the lock was acquired. Locking
                // on this serialises add and remove over the shared list and connection point.
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    // Runs on the first subscription, and on the first subscription after the last
                    // handler was removed.
                    this.Init();
                }
                // The class _IPhreeqcEvents_SinkHelper receives events from the COM world.
                // The EventProvider delegates to a provided delegate member of _IPhreeqcEvents_SinkHelpers

                // 1. We create a sink            
                _IPhreeqcEvents_SinkHelper helper = new _IPhreeqcEvents_SinkHelper();
                // If Advise throws, the helper is never added to the list, and finally still
                // releases the lock.
                int pdwCookie = 0;
                // 3. Advise the connection point container of our sink
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                // Adding the same handler twice advises two separate sinks, so it runs twice per
                // event until it has been removed twice.
                helper.m_dwCookie = pdwCookie;
                // 4. Save Event Handler for call back
                helper.m_CallbackDelegate = handler;
                // 5. Add our helper to the list...
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes only the first sink whose delegate equals handler, where delegate equality means
        /// the same target and method. An unmatched handler, or a call before any add, does
        /// nothing.
        /// </summary>
        public void remove_Callback(_IPhreeqcEvents_CallbackEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // Find the sink associated with the callback...
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read before RemoveAt, so count <= 1 below means the list has just
                    // become empty. With one handler, count is 1 and the connection point is
                    // released; with two, count is 2 and nothing is released.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // The list holds only sinks created in add_Callback, so this cast cannot
                        // fail.
                        _IPhreeqcEvents_SinkHelper helper = (_IPhreeqcEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if ((helper.m_CallbackDelegate != null) && helper.m_CallbackDelegate.Equals(handler))
                        {
                            // 1. Remove sink from local list...
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // 2. Unadvise connection point container
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // When we remove the last IPhreeqcEvents Callback, release our
                            // reference to the ConnectionPoint.
                            if (count <= 1)
                            {
                                // Release RCW
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // The connection point and the list are cleared together, so the
                                // next add_Callback runs Init and starts a fresh list.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // break follows RemoveAt, so the loop never reads the indices that
                            // shifted down after the removal.
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
        }

        // Constructors
        public _IPhreeqcEvents_EventProvider(object objConnPointContainer)
        {
            // Casting a COM object to IConnectionPointContainer queries for that interface and
            // throws InvalidCastException if it is absent, so construction fails rather than the
            // first add.
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objConnPointContainer;
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Cleanup();
            // Stops the finalizer from calling Cleanup a second time. Cleanup is already a no-op
            // once m_ConnectionPoint is null.
            System.GC.SuppressFinalize(this);
        }

        #endregion

        ~_IPhreeqcEvents_EventProvider()
        {
            // Covers providers that were never disposed, so their sinks are still unadvised and
            // the connection point released.
            this.Cleanup();
        }

        // The finalizer body: detaches every sink and releases the connection point.
        private void Cleanup()
        {
            // Dispose calls this too. Cleanup takes no lock, unlike add and remove. The list is
            // non-null whenever m_ConnectionPoint is, because Init sets both and the other paths
            // clear both together.
            if (this.m_ConnectionPoint != null)
            {
                foreach (_IPhreeqcEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                {
                    // Each sink is detached by its own cookie before the connection point's
                    // runtime callable wrapper is released below.
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                // Releases the wrapper reference on the connection point; nulling the field
                // afterwards makes a repeated Cleanup do nothing.
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
            }
        }
    }
}
