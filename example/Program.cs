// Example: one pass through the jobs of AxSPort, on the loopback stand-in control of stubs/.
// Usage: SPortExample.exe [port name, default COM1] [text to send, default hello]
namespace SPortExample
{
    using System;
    using System.Text;
    using AxSPortLib;
    using SPortStandIn;

    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            string name = args.Length > 0 ? args[0] : "COM1";
            string text = args.Length > 1 ? args[1] : "hello";

            // As a form's code creates the control; HostSteps.Attach stands in for AxHost creating the ActiveX control.
            AxSPort port = new AxSPort();
            LoopbackPort control = new LoopbackPort();
            HostSteps.Attach(port, control);

            port.OnRxChar += (sender, e) =>
            {
                byte[] buffer = new byte[e.count];
                string read = Encoding.ASCII.GetString(buffer, 0, port.Read(ref buffer[0], e.count));
                Console.WriteLine("OnRxChar count={0}: read back \"{1}\", equal to the text written: {2}", e.count, read, read == text);
            };
            port.OnCTS += (sender, e) => Console.WriteLine("OnCTS on={0}", e.on);
            port.OnDSR += (sender, e) => Console.WriteLine("OnDSR on={0}", e.on);
            port.OnDCD += (sender, e) => Console.WriteLine("OnDCD on={0}", e.on);
            port.OnRing += (sender, e) => Console.WriteLine("OnRing");
            port.OnBreak += (sender, e) => Console.WriteLine("OnBreak");
            port.OnTxEmpty += (sender, e) => Console.WriteLine("OnTxEmpty");
            port.OnRxFlag += (sender, e) => Console.WriteLine("OnRxFlag");
            port.OnCommEvent += (sender, e) => Console.WriteLine("OnCommEvent event=0x{0:X}", e.@event);
            port.OnCommError += (sender, e) => Console.WriteLine("OnCommError err=0x{0:X}", e.err);

            // A caller of Interop.SPortLib alone subscribes through _DSPortEvents_Event.
            SPortLib._DSPortEvents_Event events = HostSteps.EventsOf(control);
            events.OnCTS += on => Console.WriteLine("_DSPortEvents_Event.OnCTS on={0}", on);

            port.BaudRate = 19200;
            port.Databits = 8;
            port.Parity = 0;
            port.StopBits = 0;
            port.CharEvent = (byte)'o'; // OnRxFlag when an 'o' arrives
            port.MonitorEvents = 0x2 | 0x40; // OnCommEvent for EV_RXFLAG and EV_BREAK
            Console.WriteLine("Settings: {0} baud, {1} data bits, parity {2}, stop bits {3}", port.BaudRate, port.Databits, port.Parity, port.StopBits);

            bool opened = port.Open(name);
            Console.WriteLine("Open(\"{0}\") = {1}", name, opened);
            if (!opened)
            {
                Console.WriteLine("Open failed: port \"{0}\" cannot be opened", name);
                return 1;
            }

            byte[] data = Encoding.ASCII.GetBytes(text);
            Console.WriteLine("Write(\"{0}\") = {1}", text, port.Write(ref data[0], data.Length));

            port.RTS = true;
            port.DTR = true;
            port.Break = true;
            Console.WriteLine("CTS={0} DSR={1}", port.CTS, port.DSR);
            port.Break = false;

            port.HandShake = 2; // RTS/CTS
            port.RTS = false;
            Console.WriteLine("Write with RTS/CTS handshake and RTS off = {0}, OutCount = {1}", port.Write(ref data[0], data.Length), port.OutCount);
            Console.WriteLine("PurgeQueue() = {0}, OutCount = {1}", port.PurgeQueue(), port.OutCount);

            port.AboutBox();
            GC.KeepAlive(events); // a provider that is collected unadvises its handlers
            Console.WriteLine("Close() = {0}", port.Close());
            return 0;
        }
    }
}
