// STAND-IN: the serial-port ActiveX control (the COM server behind CLSID
// efd75e17-6358-4e16-a127-b14c8abc1f56) cannot be had on these machines, and neither can serial
// hardware. This class stands in for the control, written from its callers (AxSPort and the event
// provider), with a loopback plug as its device: what the port writes it receives itself, RTS
// drives CTS, and DTR drives DSR, DCD and RI. It is also the control's one connection point.
#pragma warning disable 618 // the UCOMI interfaces are obsolete, but they are what the event provider uses

namespace SPortStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using SPortLib;

    public class LoopbackPort : _DSPort, UCOMIConnectionPointContainer, UCOMIConnectionPoint
    {
        // The Win32 EV_ codes that MonitorEvents selects, and the CE_ codes of OnCommError.
        const int EV_RXCHAR = 0x1, EV_RXFLAG = 0x2, EV_TXEMPTY = 0x4, EV_CTS = 0x8, EV_DSR = 0x10;
        const int EV_RLSD = 0x20, EV_BREAK = 0x40, EV_ERR = 0x80, EV_RING = 0x100;
        const int CE_RXOVER = 0x0001, CE_BREAK = 0x0010;
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        // The port names held open by any stand-in, and the last handle given out.
        static readonly HashSet<string> held = new HashSet<string>();
        static int lastHandle;

        readonly List<byte> input = new List<byte>();
        readonly List<byte> output = new List<byte>();
        readonly SortedDictionary<int, _DSPortEvents> sinks = new SortedDictionary<int, _DSPortEvents>();
        int lastCookie;
        string name;
        bool dtr, rts, brk;

        public LoopbackPort()
        {
            BaudRate = 9600;
            Databits = 8;
            InBufferSize = 4096;
            OutBufferSize = 4096;
        }

        public int Handle { get; set; }
        public bool IsOpened { get; set; }
        public byte Databits { get; set; }
        public int MonitorEvents { get; set; }
        public byte Parity { get; set; }
        public byte StopBits { get; set; }
        public int HandShake { get; set; }
        public int FlowReplace { get; set; }
        public int XOnLimit { get; set; }
        public int XOffLimit { get; set; }
        public byte CharEof { get; set; }
        public byte CharError { get; set; }
        public byte CharBreak { get; set; }
        public byte CharEvent { get; set; }
        public byte CharXOn { get; set; }
        public byte CharXOff { get; set; }
        public int BaudRate { get; set; }
        public int InBufferSize { get; set; }
        public int OutBufferSize { get; set; }

        // Read from the queues and the plug; what is set is ignored.
        public int InCount { get { return input.Count; } set { } }
        public int OutCount { get { return output.Count; } set { } }
        public bool CTS { get { return rts; } set { } }
        public bool DSR { get { return dtr; } set { } }

        public bool RTS
        {
            get { return rts; }
            set
            {
                bool changed = rts != value;
                rts = value;
                if (changed)
                {
                    Fire(EV_CTS, s => s.OnCTS(value));
                    if (value && output.Count > 0)
                    {
                        Transmit();
                    }
                }
            }
        }

        public bool DTR
        {
            get { return dtr; }
            set
            {
                bool changed = dtr != value;
                dtr = value;
                if (changed)
                {
                    Fire(EV_DSR, s => s.OnDSR(value));
                    Fire(EV_RLSD, s => s.OnDCD(value));
                    if (value)
                    {
                        Fire(EV_RING, s => s.OnRing());
                    }
                }
            }
        }

        public bool Break
        {
            get { return brk; }
            set
            {
                bool comesOn = value && !brk;
                brk = value;
                if (comesOn)
                {
                    Fire(EV_BREAK, s => s.OnBreak());
                    Fire(EV_ERR, s => s.OnCommError(CE_BREAK));
                }
            }
        }

        public void AboutBox()
        {
            Console.WriteLine("Loopback serial-port stand-in " + typeof(LoopbackPort).Assembly.GetName().Version);
        }

        public bool Open(string strPort)
        {
            lock (held)
            {
                if (string.IsNullOrEmpty(strPort) || held.Contains(strPort))
                {
                    return false;
                }
                if (name != null)
                {
                    held.Remove(name);
                }
                held.Add(strPort);
            }
            name = strPort;
            input.Clear();
            output.Clear();
            IsOpened = true;
            Handle = System.Threading.Interlocked.Increment(ref lastHandle);
            return true;
        }

        public bool Close()
        {
            if (!IsOpened)
            {
                return false;
            }
            lock (held)
            {
                held.Remove(name);
            }
            name = null;
            input.Clear();
            output.Clear();
            IsOpened = false;
            Handle = 0;
            return true;
        }

        /// <summary>
        /// Takes Count bytes from Buf onward. Under RTS/CTS handshake (2 or 3) with CTS off they wait
        /// in the output queue, as many as it has room for; otherwise they go through the plug.
        /// </summary>
        public unsafe int Write(ref byte Buf, int Count)
        {
            if (!IsOpened)
            {
                return 0;
            }
            bool waits = (HandShake == 2 || HandShake == 3) && !CTS;
            int taken = waits ? Math.Max(0, Math.Min(Count, OutBufferSize - output.Count)) : Count;
            byte[] bytes = new byte[taken];
            fixed (byte* from = &Buf)
            {
                Marshal.Copy((IntPtr)from, bytes, 0, taken);
            }
            output.AddRange(bytes);
            if (!waits)
            {
                Transmit();
            }
            return taken;
        }

        public unsafe int Read(ref byte Buf, int Count)
        {
            if (!IsOpened)
            {
                return 0;
            }
            int moved = Math.Min(Count, input.Count);
            fixed (byte* to = &Buf)
            {
                Marshal.Copy(input.ToArray(), 0, (IntPtr)to, moved);
            }
            input.RemoveRange(0, moved);
            return moved;
        }

        public bool PurgeQueue()
        {
            if (!IsOpened)
            {
                return false;
            }
            output.Clear();
            return true;
        }

        /// <summary>
        /// Sends the output queue through the plug into the input queue; what does not fit is lost.
        /// </summary>
        void Transmit()
        {
            int arrived = Math.Max(0, Math.Min(output.Count, InBufferSize - input.Count));
            List<byte> received = output.GetRange(0, arrived);
            bool lost = arrived < output.Count;
            output.Clear();
            input.AddRange(received);
            if (lost)
            {
                Fire(EV_ERR, s => s.OnCommError(CE_RXOVER));
            }
            if (arrived > 0)
            {
                Fire(EV_RXCHAR, s => s.OnRxChar(input.Count));
            }
            if (received.Contains(CharEvent))
            {
                Fire(EV_RXFLAG, s => s.OnRxFlag());
            }
            Fire(EV_TXEMPTY, s => s.OnTxEmpty());
        }

        /// <summary>
        /// While the port is open, raises an event on every advised sink in the order they were
        /// advised, then OnCommEvent(code) where MonitorEvents holds the code.
        /// </summary>
        void Fire(int code, Action<_DSPortEvents> raise)
        {
            if (!IsOpened)
            {
                return;
            }
            List<_DSPortEvents> advised = new List<_DSPortEvents>(sinks.Values);
            advised.ForEach(raise);
            if ((MonitorEvents & code) != 0)
            {
                advised.ForEach(s => s.OnCommEvent(code));
            }
        }

        public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
        {
            if (riid != typeof(_DSPortEvents).GUID)
            {
                throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            _DSPortEvents sink = (_DSPortEvents)pUnkSink;
            pdwCookie = ++lastCookie;
            sinks.Add(pdwCookie, sink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!sinks.Remove(dwCookie))
            {
                throw new COMException("No sink advised under cookie " + dwCookie, CONNECT_E_NOCONNECTION);
            }
        }

        public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void EnumConnections(out UCOMIEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }
}
