/*
 * Drives Event01 through the runtime event provider over the stub server. It checks that handlers
 * get each Method01 message in the order they were added, and that removing a handler that was
 * never added changes nothing. It also checks that removal and Dispose stop delivery.
 */
namespace Interop.SimpleCOMObject.Tests {
    public class EventProviderTests {

        [Xunit.Fact]
        public void HandlersGetEachMessageUntilRemovedOrDisposed() {
            SimpleCOMObjectServer component = new SimpleCOMObjectServer();
            System.Type provider = ((System.Runtime.InteropServices.ComEventInterfaceAttribute)(typeof(_ISimpleCOMObjectEvents_Event).GetCustomAttributes(false)[0])).EventProvider;
            _ISimpleCOMObjectEvents_Event events = ((_ISimpleCOMObjectEvents_Event)(System.Activator.CreateInstance(provider, component)));
            System.Collections.Generic.List<string> got = new System.Collections.Generic.List<string>();
            _ISimpleCOMObjectEvents_Event01EventHandler first = m => got.Add("1 " + m);
            events.Event01 += first;
            events.Event01 += m => got.Add("2 " + m);
            // got.Add was never added as a handler, so both handlers remain and "a" arrives twice.
            events.Event01 -= got.Add;
            component.Method01("a");
            events.Event01 -= first;
            component.Method01("b");
            ((System.IDisposable)(events)).Dispose();
            // Delivery has stopped after Dispose, so "c" is absent from the expected list.
            component.Method01("c");
            Xunit.Assert.Equal(new string[] { "1 a", "2 a", "2 b" }, got);
        }
    }
}
