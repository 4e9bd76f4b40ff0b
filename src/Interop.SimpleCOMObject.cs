/*
 * Managed bindings for a COM object with one method that takes a string and one event that carries
 * a string, with missing XML doc warnings turned off. Creating SimpleCOMObject yields a
 * SimpleCOMObjectClass, whose method calls go to the COM object. Adding a handler to Event01 goes
 * through the event provider named in ComEventInterfaceAttribute. On first use, the provider looks
 * up the object's connection point. It then registers one sink helper per handler and keeps the
 * returned cookie so that handler can later be unregistered.
 */
#pragma warning disable 1591

namespace Interop.SimpleCOMObject {
    /// <summary>
    /// With ClassInterfaceType.None, COM reaches the helper only through the event interface it
    /// implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ISimpleCOMObjectEvents_SinkHelper : _ISimpleCOMObjectEvents {
        
        /// <summary>
        /// Holds the cookie that Advise writes through its out parameter. Remove and Finalize pass
        /// it back to Unadvise. It stays zero until Advise runs.
        /// </summary>
        public int m_dwCookie;

        public _ISimpleCOMObjectEvents_Event01EventHandler m_Event01Delegate;

        internal _ISimpleCOMObjectEvents_SinkHelper() {
            this.m_dwCookie = 0;
        }

        /// <summary>
        /// The COM source calls this when it raises the event. The message is forwarded only once a
        /// delegate has been stored.
        /// </summary>
        public void Event01(string strMessage) {
            if ((this.m_Event01Delegate != null)) {
                this.m_Event01Delegate(strMessage);
            }
        }
    }
    
    internal sealed partial class _ISimpleCOMObjectEvents_EventProvider : _ISimpleCOMObjectEvents_Event, System.IDisposable {
        
        /// <summary>
        /// The constructor's cast fails with InvalidCastException if the object passed in has no
        /// connection point support.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per added handler, in the order they were added.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Stays null until Init runs, and add, remove and Finalize test it to tell whether Init
        /// has run.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Guid riid = new System.Guid(new byte[] {229,37,64,22,55,104,86,69,162,52,59,86,52,7,172,56});
            // Finds the connection point for the event interface id built above and creates the
            // empty helper list.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Only stores the container; no COM call happens until a handler is first added or
        /// removed.
        /// </summary>
        public _ISimpleCOMObjectEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink still in the list, then skips finalization.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    internal sealed partial class _ISimpleCOMObjectEvents_EventProvider {

        public event _ISimpleCOMObjectEvents_Event01EventHandler Event01 {
            add {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _ISimpleCOMObjectEvents_SinkHelper helper = new _ISimpleCOMObjectEvents_SinkHelper();
                // Advise runs before the delegate is set, so the helper already carries its cookie
                // when it is stored.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                helper.m_Event01Delegate = value;
                this.m_aEventSinkHelpers.Add(helper);
            }
            remove {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each call unregisters only the first helper whose delegate equals the handler.
                // For example, adding h twice creates two helpers with two cookies, and removing h
                // once leaves one still registered.
                foreach (_ISimpleCOMObjectEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                    if (helper.m_Event01Delegate.Equals(value)) {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        this.m_aEventSinkHelpers.Remove(helper);
                        // Returning right after Remove means the enumerator never advances over
                        // the changed list.
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing if no handler was ever added or removed; otherwise each stored cookie is
        /// unadvised.
        /// </summary>
        public void Finalize() {
            if ((this.m_ConnectionPoint == null)) {
                return;
            }
            foreach (_ISimpleCOMObjectEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
            }
        }
    }

    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("164025E5-6837-4556-A234-3B563407AC38")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface _ISimpleCOMObjectEvents {

        /// <summary>
        /// The source calls Event01 through IDispatch using dispatch id 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Event01([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMessage);
    }

    public delegate void _ISimpleCOMObjectEvents_Event01EventHandler(string strMessage);

    /// <summary>
    /// Tells the runtime which provider class handles Event01 add and remove on the COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_ISimpleCOMObjectEvents), typeof(_ISimpleCOMObjectEvents_EventProvider))]
    public interface _ISimpleCOMObjectEvents_Event {

        event _ISimpleCOMObjectEvents_Event01EventHandler Event01;
    }

    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("9EB07DC7-6807-4104-95FE-AD7672A87BD7")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface ISimpleCOMObject {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Method01([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMessage) ;
    }

    /// <summary>
    /// CoClassAttribute makes "new SimpleCOMObject()" create a SimpleCOMObjectClass.
    /// </summary>
    [System.Runtime.InteropServices.CoClassAttribute(typeof(SimpleCOMObjectClass))]
    [System.Runtime.InteropServices.GuidAttribute("9EB07DC7-6807-4104-95FE-AD7672A87BD7")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface SimpleCOMObject : ISimpleCOMObject, _ISimpleCOMObjectEvents_Event {
    }
    
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("25A6EEC9-6CA0-4B23-9251-7280A8781342")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Interop.SimpleCOMObject._ISimpleCOMObjectEvents\u0000\u0000")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class SimpleCOMObjectClass : ISimpleCOMObject, SimpleCOMObject, _ISimpleCOMObjectEvents_Event  {
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void Method01([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strMessage);

        public virtual extern event _ISimpleCOMObjectEvents_Event01EventHandler Event01;
    }
}
#pragma warning restore 1591
