/*
 * Wraps a COM serial-port control so it can be used as a Windows Forms control. AxSPort derives
 * from AxHost and keeps the control's _DSPort interface in the ocx field once AttachInterfaces has
 * run. Each property and method in AxSPort forwards to that interface after checking that ocx is
 * not null, and throws InvalidActiveXStateException while it is. Events flow the other way:
 * CreateSink connects an AxSPortEventMulticaster, built around this instance, to the control's
 * _DSPortEvents connection point, and the internal RaiseOn... methods invoke the handlers added
 * through the public events. The small classes after AxSPort each carry the single argument of one
 * event, and each has a matching delegate type.
 */
namespace AxSPortLib {
    
    
    /// <summary>
    /// AxHost class for SPort Control
    /// </summary>
    [System.ComponentModel.DefaultEventAttribute("OnRxChar")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{efd75e17-6358-4e16-a127-b14c8abc1f56}")]
    public class AxSPort : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Interface pointer to the hosted control. It is assigned only in AttachInterfaces, so it
        /// stays null until the base class calls that method, or if the GetOcx call or the cast
        /// there throws. Each property and method below tests it before forwarding, and none of
        /// them reaches the control while it is null.
        /// </summary>
        private SPortLib._DSPort ocx;
        
        /// <summary>
        /// Sink object handed to the connection point in CreateSink. It is constructed with this
        /// wrapper as its argument, which gives it a way to reach the internal RaiseOn... methods
        /// at the bottom of the class.
        /// </summary>
        private AxSPortEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Connection created in CreateSink and disconnected in DetachSink. It stays null if
        /// CreateSink threw before the assignment completed, and DetachSink relies on its catch
        /// block for that case.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Backing delegate for OnCommError, null while no handler is attached. The ten backing
        /// fields from here down are written only by the synchronized add and remove accessors and
        /// read only by the matching RaiseOn... method.
        /// </summary>
        private _DSPortEvents_OnCommErrorEventHandler _DSPortEvents_OnCommErrorEvent_Event;
        
        private _DSPortEvents_OnCommEventEventHandler _DSPortEvents_OnCommEventEvent_Event;
        
        /// <summary>
        /// Events that carry no payload use plain System.EventHandler, so their handlers receive a
        /// System.EventArgs rather than one of the argument classes at the end of the namespace.
        /// </summary>
        private System.EventHandler _DSPortEvents_OnRxFlagEvent;
        
        private System.EventHandler _DSPortEvents_OnTxEmptyEvent;
        
        private _DSPortEvents_OnDCDEventHandler _DSPortEvents_OnDCDEvent_Event;
        
        private System.EventHandler _DSPortEvents_OnBreakEvent;
        
        private System.EventHandler _DSPortEvents_OnRingEvent;
        
        private _DSPortEvents_OnDSREventHandler _DSPortEvents_OnDSREvent_Event;
        
        private _DSPortEvents_OnCTSEventHandler _DSPortEvents_OnCTSEvent_Event;
        
        private _DSPortEvents_OnRxCharEventHandler _DSPortEvents_OnRxCharEvent_Event;
        
        /// <summary>
        /// Passes the CLSID as a string to the AxHost constructor, which uses it to choose the COM
        /// class to create. It is the same GUID as the ClsidAttribute on the class, so the two must
        /// be changed together.
        /// </summary>
        public AxSPort() : 
                base("efd75e17-6358-4e16-a127-b14c8abc1f56") {
            // Registers AboutBox as the method AxHost calls for its About verb. Because AboutBox
            // throws while ocx is null, showing the about box before the control is attached
            // raises InvalidActiveXStateException rather than doing nothing.
            this.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }
        
        /// <summary>
        /// Handle of the serial port
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual int CtlHandle {
            // The public name CtlHandle reads the control's Handle member. This avoids a clash
            // with the Handle property that AxHost inherits from Control, which is the window
            // handle. The DispId values on the properties run from 6 through 31 without gaps and
            // tie each member to its dispatch identifier on the control's interface.
            get {
                // The guard turns a missing control into InvalidActiveXStateException carrying the
                // property name and PropertyGet, instead of the NullReferenceException the next
                // line would otherwise throw.
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlHandle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Handle;
            }
            // The value is forwarded unchanged. The wrapper checks no range, so any validation or
            // error reporting is left to the control.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlHandle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Handle = value;
            }
        }
        
        /// <summary>
        /// True if serial port is opened, False otherwise.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsOpened {
            // Reads the open state from the control on each access. Nothing is cached in the
            // wrapper, so consecutive reads are separate calls into the control.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsOpened", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IsOpened;
            }
            // Assigning IsOpened is forwarded like any other property. The wrapper does not route
            // it through Open or Close, so what the assignment does is decided entirely by the
            // control.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsOpened", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IsOpened = value;
            }
        }
        
        /// <summary>
        /// DTR pin state for the serial port
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool DTR {
            // DesignerSerializationVisibility.Hidden on these properties keeps the Forms designer
            // from writing them into generated initialization code, so values such as DTR have to
            // be assigned in code at run time.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DTR", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DTR;
            }
            // Each setter has the same shape as its getter: a null check, then a single forwarded
            // assignment. A setter called before the control is attached therefore throws with
            // PropertySet as the invoke kind.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DTR", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DTR = value;
            }
        }
        
        /// <summary>
        /// RTS pin state for the serial port
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool RTS {
            // Another direct pass-through of a line state. Reading and writing go to the control
            // separately, so a write followed by a read returns whatever the control then reports.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RTS", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RTS;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RTS", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RTS = value;
            }
        }
        
        /// <summary>
        /// bytes in input queue for the serial port
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int InCount {
            // Returned as int directly from the control. With no caching in the wrapper, two reads
            // in a row are two calls and may return different numbers.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InCount;
            }
            // Forwarded as given. The wrapper attaches no meaning of its own to assigning this
            // count.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InCount = value;
            }
        }
        
        /// <summary>
        /// Data bits for the serial port
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual byte Databits {
            // The C# type byte limits the value to 0 through 255. For example, assigning 300 needs
            // an explicit cast, and (byte)300 in an unchecked context becomes 44 (300 minus 256)
            // before it ever reaches the control.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Databits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Databits;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Databits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Databits = value;
            }
        }
        
        /// <summary>
        /// Events to be monitored on OnCommEvent
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual int MonitorEvents {
            // An int bit pattern or code whose meaning is defined by the control. It is passed
            // through without masking or validation in either direction.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MonitorEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MonitorEvents;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MonitorEvents", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MonitorEvents = value;
            }
        }
        
        /// <summary>
        /// Parity for the serial port
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual byte Parity {
            // Held as a byte like the other small settings. The wrapper defines no mapping between
            // numbers and parity modes, so callers must use the values the control expects.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Parity", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Parity;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Parity", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Parity = value;
            }
        }
        
        /// <summary>
        /// CTS pin state for the serial port
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual bool CTS {
            // Reads a line state as a bool. The OnCTS event's argument class also carries a bool,
            // in its on field.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CTS", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CTS;
            }
            // Forwarded even though the value names an input line. The wrapper passes the
            // assignment to the control and leaves its effect to the control.
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CTS", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CTS = value;
            }
        }
        
        /// <summary>
        /// DSR Pin state for the serial port
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual bool DSR {
            // Same pattern as CTS. The OnDSR event's argument also exposes its state as a bool on
            // field.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DSR", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DSR;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DSR", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DSR = value;
            }
        }
        
        /// <summary>
        /// Stop bits for the serial port
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual byte StopBits {
            // A byte, so it follows the same 0 through 255 limit and cast behaviour described for
            // Databits.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopBits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StopBits;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StopBits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StopBits = value;
            }
        }
        
        /// <summary>
        /// HandShake for the serial port
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual int HandShake {
            // An int passed through unchanged. Any combination or encoding of handshake options is
            // interpreted only by the control.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HandShake", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HandShake;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HandShake", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HandShake = value;
            }
        }
        
        /// <summary>
        /// Enables/Disables Flow Replace
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual int FlowReplace {
            // An int flag forwarded as is. The wrapper does not restrict it to 0 and 1, despite
            // the enable/disable wording in the summary above.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FlowReplace", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FlowReplace;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FlowReplace", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FlowReplace = value;
            }
        }
        
        /// <summary>
        /// Xon Limit
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual int XOnLimit {
            // A flow-control threshold held as an int. It is forwarded without being compared
            // against the buffer sizes or against XOffLimit.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XOnLimit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XOnLimit;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XOnLimit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.XOnLimit = value;
            }
        }
        
        /// <summary>
        /// XOff Limit
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual int XOffLimit {
            // Forwarded independently of XOnLimit. Nothing here enforces any ordering between the
            // two limits when either one is set.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XOffLimit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XOffLimit;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("XOffLimit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.XOffLimit = value;
            }
        }
        
        /// <summary>
        /// Value for Eof character
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual byte CharEof {
            // The character settings from here to CharXOff are single bytes, so any value from 0
            // to 255 can be sent. Each is forwarded one by one, with no check that two of them
            // differ.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharEof", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharEof;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharEof", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharEof = value;
            }
        }
        
        /// <summary>
        /// Value for Error character
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual byte CharError {
            // Same byte pass-through as CharEof.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharError", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharError;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharError", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharError = value;
            }
        }
        
        /// <summary>
        /// Value for Break character
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual byte CharBreak {
            // Same byte pass-through as CharEof.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharBreak", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharBreak;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharBreak", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharBreak = value;
            }
        }
        
        /// <summary>
        /// Value for Event character
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual byte CharEvent {
            // A byte character setting. The OnRxFlag event summary refers to an event character,
            // but the wrapper itself does not link this property to that event.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharEvent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharEvent;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharEvent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharEvent = value;
            }
        }
        
        /// <summary>
        /// Value for XOn character
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual byte CharXOn {
            // A byte character setting, forwarded without comparison to CharXOff.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharXOn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharXOn;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharXOn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharXOn = value;
            }
        }
        
        /// <summary>
        /// Value for XOff character
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual byte CharXOff {
            // A byte character setting, forwarded without comparison to CharXOn.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharXOff", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharXOff;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CharXOff", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharXOff = value;
            }
        }
        
        /// <summary>
        /// Bytes in output queue for the serial port
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual int OutCount {
            // Read from the control on each access, like InCount. A snapshot taken here can be out
            // of date by the time the caller acts on it.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OutCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutCount;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OutCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OutCount = value;
            }
        }
        
        /// <summary>
        /// Baudrate for the serial port
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual int BaudRate {
            // Held as an int, so common rates such as 115200 fit directly. A byte-typed property
            // like Databits could not hold such values.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BaudRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BaudRate;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BaudRate", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BaudRate = value;
            }
        }
        
        /// <summary>
        /// Input buffer size for the serial port
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual int InBufferSize {
            // Forwarded as an int. The wrapper applies no minimum, maximum or rounding.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InBufferSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InBufferSize;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InBufferSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InBufferSize = value;
            }
        }
        
        /// <summary>
        /// Output buffer size for the serial port
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual int OutBufferSize {
            // Forwarded as an int. It is independent of InBufferSize in the wrapper.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OutBufferSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutBufferSize;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OutBufferSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OutBufferSize = value;
            }
        }
        
        /// <summary>
        /// Break pin state for the serial port
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool Break {
            // A bool line state, forwarded for both reading and writing with the same null guard
            // as the other properties.
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Break", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Break;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Break", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Break = value;
            }
        }
        
        /// <summary>
        /// Errors received from the serial port
        /// </summary>
        public event _DSPortEvents_OnCommErrorEventHandler OnCommError {
            // MethodImplOptions.Synchronized makes each accessor lock this instance while it runs.
            // Two threads subscribing at once therefore cannot both read the old delegate and
            // overwrite each other's combined result.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Delegate.Combine builds a new invocation list. Starting from null, adding h1
                // gives just h1; adding h2 then gives the list [h1, h2]; adding null leaves the
                // field unchanged.
                this._DSPortEvents_OnCommErrorEvent_Event = ((_DSPortEvents_OnCommErrorEventHandler)(System.Delegate.Combine(this._DSPortEvents_OnCommErrorEvent_Event, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops the last occurrence of the handler. If h1 was added twice
                // and removed once, one h1 remains and still runs once per event. Removing the
                // only remaining handler sets the field back to null, and the Raise method then
                // skips the call.
                this._DSPortEvents_OnCommErrorEvent_Event = ((_DSPortEvents_OnCommErrorEventHandler)(System.Delegate.Remove(this._DSPortEvents_OnCommErrorEvent_Event, value)));
            }
        }
        
        /// <summary>
        /// Events received from the serial port
        /// </summary>
        public event _DSPortEvents_OnCommEventEventHandler OnCommEvent {
            // Same locked read-combine-write pattern as OnCommError, on its own backing field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._DSPortEvents_OnCommEventEvent_Event = ((_DSPortEvents_OnCommEventEventHandler)(System.Delegate.Combine(this._DSPortEvents_OnCommEventEvent_Event, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._DSPortEvents_OnCommEventEvent_Event = ((_DSPortEvents_OnCommEventEventHandler)(System.Delegate.Remove(this._DSPortEvents_OnCommEventEvent_Event, value)));
            }
        }
        
        /// <summary>
        /// event character received in data or buffer full
        /// </summary>
        public event System.EventHandler OnRxFlag {
            // Uses System.EventHandler, so its Raise method receives and passes on a plain
            // EventArgs.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._DSPortEvents_OnRxFlagEvent = ((System.EventHandler)(System.Delegate.Combine(this._DSPortEvents_OnRxFlagEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._DSPortEvents_OnRxFlagEvent = ((System.EventHandler)(System.Delegate.Remove(this._DSPortEvents_OnRxFlagEvent, value)));
            }
        }
        
        /// <summary>
        /// transmission queue empty
        /// </summary>
        public event System.EventHandler OnTxEmpty {
            // Locked add and remove on the OnTxEmpty backing field. No argument object is
            // involved.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._DSPortEvents_OnTxEmptyEvent = ((System.EventHandler)(System.Delegate.Combine(this._DSPortEvents_OnTxEmptyEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._DSPortEvents_OnTxEmptyEvent = ((System.EventHandler)(System.Delegate.Remove(this._DSPortEvents_OnTxEmptyEvent, value)));
            }
        }
        
        /// <summary>
        /// Carrier Detect (DCD) change detected
        /// </summary>
        public event _DSPortEvents_OnDCDEventHandler OnDCD {
            // Its handlers receive a _DSPortEvents_OnDCDEvent, whose on field holds the reported
            // bool.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._DSPortEvents_OnDCDEvent_Event = ((_DSPortEvents_OnDCDEventHandler)(System.Delegate.Combine(this._DSPortEvents_OnDCDEvent_Event, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._DSPortEvents_OnDCDEvent_Event = ((_DSPortEvents_OnDCDEventHandler)(System.Delegate.Remove(this._DSPortEvents_OnDCDEvent_Event, value)));
            }
        }
        
        /// <summary>
        /// break detected on input
        /// </summary>
        public event System.EventHandler OnBreak {
            // Plain EventHandler event. Adding a handler has no effect on the control; it only
            // changes the delegate stored in the wrapper.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._DSPortEvents_OnBreakEvent = ((System.EventHandler)(System.Delegate.Combine(this._DSPortEvents_OnBreakEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._DSPortEvents_OnBreakEvent = ((System.EventHandler)(System.Delegate.Remove(this._DSPortEvents_OnBreakEvent, value)));
            }
        }
        
        /// <summary>
        /// Ring indicator (RI) detected
        /// </summary>
        public event System.EventHandler OnRing {
            // Plain EventHandler event, following the same synchronized pattern as the others.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._DSPortEvents_OnRingEvent = ((System.EventHandler)(System.Delegate.Combine(this._DSPortEvents_OnRingEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._DSPortEvents_OnRingEvent = ((System.EventHandler)(System.Delegate.Remove(this._DSPortEvents_OnRingEvent, value)));
            }
        }
        
        /// <summary>
        /// Data Set Ready (DSR) change detected
        /// </summary>
        public event _DSPortEvents_OnDSREventHandler OnDSR {
            // Its handlers receive a _DSPortEvents_OnDSREvent carrying a bool in its on field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._DSPortEvents_OnDSREvent_Event = ((_DSPortEvents_OnDSREventHandler)(System.Delegate.Combine(this._DSPortEvents_OnDSREvent_Event, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._DSPortEvents_OnDSREvent_Event = ((_DSPortEvents_OnDSREventHandler)(System.Delegate.Remove(this._DSPortEvents_OnDSREvent_Event, value)));
            }
        }
        
        /// <summary>
        /// Clear To Send (CTS) change event
        /// </summary>
        public event _DSPortEvents_OnCTSEventHandler OnCTS {
            // Its handlers receive a _DSPortEvents_OnCTSEvent carrying a bool in its on field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._DSPortEvents_OnCTSEvent_Event = ((_DSPortEvents_OnCTSEventHandler)(System.Delegate.Combine(this._DSPortEvents_OnCTSEvent_Event, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._DSPortEvents_OnCTSEvent_Event = ((_DSPortEvents_OnCTSEventHandler)(System.Delegate.Remove(this._DSPortEvents_OnCTSEvent_Event, value)));
            }
        }
        
        /// <summary>
        /// Char(s) received on serial port
        /// </summary>
        public event _DSPortEvents_OnRxCharEventHandler OnRxChar {
            // This is the class's DefaultEventAttribute target, so double-clicking the control in
            // the designer wires a handler to it. Its argument carries an int count.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this._DSPortEvents_OnRxCharEvent_Event = ((_DSPortEvents_OnRxCharEventHandler)(System.Delegate.Combine(this._DSPortEvents_OnRxCharEvent_Event, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this._DSPortEvents_OnRxCharEvent_Event = ((_DSPortEvents_OnRxCharEventHandler)(System.Delegate.Remove(this._DSPortEvents_OnRxCharEvent_Event, value)));
            }
        }
        
        /// <summary>
        /// purges the serial port output queue for pending write operations
        /// </summary>
        public virtual bool PurgeQueue() {
            // Returns the control's bool result unchanged. The wrapper neither inspects nor acts
            // on a false result.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PurgeQueue", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PurgeQueue();
        }
        
        /// <summary>
        /// write buffer data to serial port
        /// </summary>
        public virtual int Write(ref byte buf, int count) {
            // The ref byte parameter lets a caller pass one element of a byte array by reference,
            // for example ref buffer[0], together with a count. The int result is returned exactly
            // as the control produced it, and the wrapper compares count with nothing.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Write", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Write(ref buf, count);
        }
        
        /// <summary>
        /// read count number of bytes from serial port
        /// </summary>
        public virtual int Read(ref byte buf, int count) {
            // Takes the same parameter shape as Write. The caller supplies the destination by
            // reference and is responsible for making count fit the buffer it passes, since the
            // wrapper does not check it.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Read", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Read(ref buf, count);
        }
        
        /// <summary>
        /// Closes the serial port and clears all buffers. 
        /// </summary>
        public virtual bool Close() {
            // Returns the control's bool result. Nothing in the wrapper changes its own state on
            // close: the sink and the ocx reference stay in place.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Close();
        }
        
        /// <summary>
        /// Open the serial port with COM specified
        /// </summary>
        public virtual bool Open(string strPort) {
            // The port name string is passed through as given, with no trimming or format check,
            // and the bool result comes back unchanged.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.Open(strPort);
        }
        
        /// <summary>
        /// Show SPort control's about box, and version information
        /// </summary>
        public virtual void AboutBox() {
            // Also registered in the constructor as the About verb handler, so the designer path
            // reaches this same guard.
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }
        
        /// <summary>
        /// Create a connection point.
        /// </summary>
        protected override void CreateSink() {
            // The order matters here. The multicaster must exist first, because the
            // ConnectionPointCookie constructor immediately attaches it to the control's
            // connection point for the _DSPortEvents interface. If ocx is null or that connection
            // point cannot be found, the exception is caught and cookie stays null, so no control
            // events reach the public events.
            try {
                this.eventMulticaster = new AxSPortEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SPortLib._DSPortEvents));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Detach connection point.
        /// </summary>
        protected override void DetachSink() {
            // Disconnect detaches the sink from the control. If CreateSink failed, cookie is null
            // and the resulting exception is caught here as well, so no exception escapes
            // DetachSink.
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Called by the base class when the wrapper should retrieve
        /// aggregate interfaces exposed by the ActiveX control.
        /// </summary>
        protected override void AttachInterfaces() {
            // GetOcx returns the underlying COM object, and the cast asks it for the _DSPort
            // interface. If either step throws, the catch leaves ocx unchanged, which is null on
            // first attach, and every property and method then keeps throwing
            // InvalidActiveXStateException.
            try {
                this.ocx = ((SPortLib._DSPort)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// called by the multicaster to raise the OnCommError event
        /// </summary>
        internal void RaiseOnOnCommError(object sender, _DSPortEvents_OnCommErrorEvent e) {
            // Handlers run synchronously on the thread that calls this method, in the order they
            // were added. With no handler attached the field is null and the event is dropped
            // silently.
            if ((this._DSPortEvents_OnCommErrorEvent_Event != null)) {
                // sender is passed through from the caller rather than replaced by this wrapper,
                // so handlers see whatever object the multicaster supplies.
                this._DSPortEvents_OnCommErrorEvent_Event(sender, e);
            }
        }
        
        /// <summary>
        /// called by the multicaster to raise the OnCommEvent event
        /// </summary>
        internal void RaiseOnOnCommEvent(object sender, _DSPortEvents_OnCommEventEvent e) {
            // Same null check then invoke as RaiseOnOnCommError. All handlers share the one
            // argument object e.
            if ((this._DSPortEvents_OnCommEventEvent_Event != null)) {
                this._DSPortEvents_OnCommEventEvent_Event(sender, e);
            }
        }
        
        /// <summary>
        /// called by the multicaster to raise the OnRxFlag event
        /// </summary>
        internal void RaiseOnOnRxFlag(object sender, System.EventArgs e) {
            // Forwards a plain EventArgs to every OnRxFlag handler, if any are attached.
            if ((this._DSPortEvents_OnRxFlagEvent != null)) {
                this._DSPortEvents_OnRxFlagEvent(sender, e);
            }
        }
        
        /// <summary>
        /// called by the multicaster to raise the OnTxEmpty event
        /// </summary>
        internal void RaiseOnOnTxEmpty(object sender, System.EventArgs e) {
            // Forwards a plain EventArgs to every OnTxEmpty handler, if any are attached.
            if ((this._DSPortEvents_OnTxEmptyEvent != null)) {
                this._DSPortEvents_OnTxEmptyEvent(sender, e);
            }
        }
        
        /// <summary>
        /// called by the multicaster to raise the OnDCD event
        /// </summary>
        internal void RaiseOnOnDCD(object sender, _DSPortEvents_OnDCDEvent e) {
            // The same _DSPortEvents_OnDCDEvent instance goes to each handler in turn.
            if ((this._DSPortEvents_OnDCDEvent_Event != null)) {
                this._DSPortEvents_OnDCDEvent_Event(sender, e);
            }
        }
        
        /// <summary>
        /// called by the multicaster to raise the OnBreak event
        /// </summary>
        internal void RaiseOnOnBreak(object sender, System.EventArgs e) {
            // Forwards a plain EventArgs to every OnBreak handler, if any are attached.
            if ((this._DSPortEvents_OnBreakEvent != null)) {
                this._DSPortEvents_OnBreakEvent(sender, e);
            }
        }
        
        /// <summary>
        /// called by the multicaster to raise the OnRing event
        /// </summary>
        internal void RaiseOnOnRing(object sender, System.EventArgs e) {
            // Forwards a plain EventArgs to every OnRing handler, if any are attached.
            if ((this._DSPortEvents_OnRingEvent != null)) {
                this._DSPortEvents_OnRingEvent(sender, e);
            }
        }
        
        /// <summary>
        /// called by the multicaster to raise the OnDSR event
        /// </summary>
        internal void RaiseOnOnDSR(object sender, _DSPortEvents_OnDSREvent e) {
            // The same _DSPortEvents_OnDSREvent instance goes to each handler in turn.
            if ((this._DSPortEvents_OnDSREvent_Event != null)) {
                this._DSPortEvents_OnDSREvent_Event(sender, e);
            }
        }
        
        /// <summary>
        /// called by the multicaster to raise the OnCTS event
        /// </summary>
        internal void RaiseOnOnCTS(object sender, _DSPortEvents_OnCTSEvent e) {
            // The same _DSPortEvents_OnCTSEvent instance goes to each handler in turn.
            if ((this._DSPortEvents_OnCTSEvent_Event != null)) {
                this._DSPortEvents_OnCTSEvent_Event(sender, e);
            }
        }
        
        /// <summary>
        /// called by the multicaster to raise the OnRxChar event
        /// </summary>
        internal void RaiseOnOnRxChar(object sender, _DSPortEvents_OnRxCharEvent e) {
            // The same _DSPortEvents_OnRxCharEvent instance goes to each handler, so all of them
            // read one count value.
            if ((this._DSPortEvents_OnRxCharEvent_Event != null)) {
                this._DSPortEvents_OnRxCharEvent_Event(sender, e);
            }
        }
    }
    
    /// <summary>
    /// Delegate declaration for OnCommError event
    /// </summary>
    public delegate void _DSPortEvents_OnCommErrorEventHandler(object sender, _DSPortEvents_OnCommErrorEvent e);

    /// <summary>
    /// OnCommError event's data class.
    /// </summary>
    public class _DSPortEvents_OnCommErrorEvent {
        
        /// <summary>
        /// A public mutable field holding the error value as received, with no interpretation by
        /// the wrapper. Because all handlers share one instance, a handler that changes err alters
        /// what later handlers in the same invocation list read.
        /// </summary>
        public int err;
        
        /// <summary>
        /// Stores the value exactly as given, with no range check or mapping.
        /// </summary>
        public _DSPortEvents_OnCommErrorEvent(int err) {
            this.err = err;
        }
    }

    /// <summary>
    /// Delegate declaration for OnCommEvent event
    /// </summary>
    public delegate void _DSPortEvents_OnCommEventEventHandler(object sender, _DSPortEvents_OnCommEventEvent e);

    /// <summary>
    /// OnCommEvent event's data class.
    /// </summary>
    public class _DSPortEvents_OnCommEventEvent {
        
        /// <summary>
        /// The @ prefix lets the C# keyword event serve as the field name, so callers read it as
        /// e.@event.
        /// </summary>
        public int @event;
        
        /// <summary>
        /// Stores the event code as given. The verbatim identifier is needed for the parameter as
        /// well as the field.
        /// </summary>
        public _DSPortEvents_OnCommEventEvent(int @event) {
            this.@event = @event;
        }
    }

    /// <summary>
    /// Delegate declaration for OnDCD event
    /// </summary>
    public delegate void _DSPortEvents_OnDCDEventHandler(object sender, _DSPortEvents_OnDCDEvent e);

    /// <summary>
    /// OnDCD event's data class.
    /// </summary>
    public class _DSPortEvents_OnDCDEvent {
        
        /// <summary>
        /// The reported line state as a bool, set once by the constructor but writable by any
        /// handler.
        /// </summary>
        public bool on;
        
        public _DSPortEvents_OnDCDEvent(bool on) {
            this.on = on;
        }
    }

    /// <summary>
    /// Delegate declaration for OnDSR event
    /// </summary>
    public delegate void _DSPortEvents_OnDSREventHandler(object sender, _DSPortEvents_OnDSREvent e);

    /// <summary>
    /// OnDSR event's data class.
    /// </summary>
    public class _DSPortEvents_OnDSREvent {
        
        /// <summary>
        /// The reported line state as a bool, shared by every handler of one OnDSR call.
        /// </summary>
        public bool on;
        
        public _DSPortEvents_OnDSREvent(bool on) {
            this.on = on;
        }
    }

    /// <summary>
    /// Delegate declaration for OnCTS event
    /// </summary>
    public delegate void _DSPortEvents_OnCTSEventHandler(object sender, _DSPortEvents_OnCTSEvent e);

    /// <summary>
    /// OnCTS event's data class.
    /// </summary>
    public class _DSPortEvents_OnCTSEvent {
        
        /// <summary>
        /// The reported line state as a bool, shared by every handler of one OnCTS call.
        /// </summary>
        public bool on;
        
        public _DSPortEvents_OnCTSEvent(bool on) {
            this.on = on;
        }
    }

    /// <summary>
    /// Delegate declaration for OnRxChar event
    /// </summary>
    public delegate void _DSPortEvents_OnRxCharEventHandler(object sender, _DSPortEvents_OnRxCharEvent e);

    /// <summary>
    /// OnRxChar event's data class.
    /// </summary>
    public class _DSPortEvents_OnRxCharEvent {
        
        /// <summary>
        /// An int passed through unchanged from the event. The argument holds no data bytes, so a
        /// handler that needs the received data has to call Read on the wrapper.
        /// </summary>
        public int count;
        
        /// <summary>
        /// Stores the count as given. Zero or negative values are not filtered out here.
        /// </summary>
        public _DSPortEvents_OnRxCharEvent(int count) {
            this.count = count;
        }
    }
}
