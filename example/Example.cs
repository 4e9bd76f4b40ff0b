/*
 * Wraps the server in the event provider that the runtime makes for the event interface, then
 * hooks Console.WriteLine to Event01. It calls Method01 once per command-line argument, so each
 * argument is written out through the event. Disposing the provider then ends the subscription.
 */
namespace Interop.SimpleCOMObject.Example {
    public static class Program {

        public static void Main(string[] args) {
            SimpleCOMObjectServer component = new SimpleCOMObjectServer();
            // The .NET runtime's part: it creates the provider that the event interface names.
            System.Type provider = ((System.Runtime.InteropServices.ComEventInterfaceAttribute)(typeof(_ISimpleCOMObjectEvents_Event).GetCustomAttributes(false)[0])).EventProvider;
            // The provider is built with the component as its constructor argument and reaches the
            // component's connection point through it.
            _ISimpleCOMObjectEvents_Event events = ((_ISimpleCOMObjectEvents_Event)(System.Activator.CreateInstance(provider, component)));
            events.Event01 += System.Console.WriteLine;
            foreach (string arg in args) {
                component.Method01(arg);
            }
            ((System.IDisposable)(events)).Dispose();
        }
    }
}
