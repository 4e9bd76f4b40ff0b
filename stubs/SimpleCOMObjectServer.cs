// Stand-in for the COM component, which can't be had here: a plain managed class with its one
// connection point.
namespace Interop.SimpleCOMObject {
    public class SimpleCOMObjectServer : ISimpleCOMObject, System.Runtime.InteropServices.UCOMIConnectionPointContainer, System.Runtime.InteropServices.UCOMIConnectionPoint {

        private System.Collections.Generic.Dictionary<int, _ISimpleCOMObjectEvents> m_Sinks = new System.Collections.Generic.Dictionary<int, _ISimpleCOMObjectEvents>();

        private int m_dwLastCookie;

        public void Method01(string strMessage) {
            foreach (_ISimpleCOMObjectEvents sink in this.m_Sinks.Values) {
                sink.Event01(strMessage);
            }
        }

        public void FindConnectionPoint(ref System.Guid riid, out System.Runtime.InteropServices.UCOMIConnectionPoint ppCP) {
            if ((riid != typeof(_ISimpleCOMObjectEvents).GUID)) {
                throw new System.Runtime.InteropServices.COMException();
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie) {
            pdwCookie = ++this.m_dwLastCookie;
            this.m_Sinks.Add(pdwCookie, ((_ISimpleCOMObjectEvents)(pUnkSink)));
        }

        /// <summary>
        /// An unknown cookie is silently ignored here, whereas a COM connection point answers it
        /// with CONNECT_E_NOCONNECTION.
        /// </summary>
        public void Unadvise(int dwCookie) {
            this.m_Sinks.Remove(dwCookie);
        }

        public void EnumConnectionPoints(out System.Runtime.InteropServices.UCOMIEnumConnectionPoints ppEnum) { throw new System.NotImplementedException(); }

        public void GetConnectionInterface(out System.Guid pIID) { throw new System.NotImplementedException(); }

        public void GetConnectionPointContainer(out System.Runtime.InteropServices.UCOMIConnectionPointContainer ppCPC) { throw new System.NotImplementedException(); }

        public void EnumConnections(out System.Runtime.InteropServices.UCOMIEnumConnections ppEnum) { throw new System.NotImplementedException(); }
    }
}
