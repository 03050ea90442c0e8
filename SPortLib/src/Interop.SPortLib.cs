#pragma warning disable 1591

namespace SPortLib
{
    /// <summary>
    /// One sink is created and advised for each added handler, so the component calls every advised
    /// sink for every event. Each sink holds at most one non-null delegate, and the null checks
    /// drop the events that sink was not created for.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    internal sealed class _DSPortEvents_SinkHelper : SPortLib._DSPortEvents
    {
        /// <summary>
        /// Holds the Advise cookie, which is 0 until the sink has been advised.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The ten delegate fields are public because the provider writes one of them in an add
        /// method and reads it back in the matching remove method to find the sink that belongs to
        /// a handler.
        /// </summary>
        public SPortLib._DSPortEvents_OnCommErrorEventHandler m_OnCommErrorDelegate;
        public SPortLib._DSPortEvents_OnCommEventEventHandler m_OnCommEventDelegate;
        public SPortLib._DSPortEvents_OnRxFlagEventHandler m_OnRxFlagDelegate;
        public SPortLib._DSPortEvents_OnTxEmptyEventHandler m_OnTxEmptyDelegate;
        public SPortLib._DSPortEvents_OnDCDEventHandler m_OnDCDDelegate;
        public SPortLib._DSPortEvents_OnBreakEventHandler m_OnBreakDelegate;
        public SPortLib._DSPortEvents_OnRingEventHandler m_OnRingDelegate;
        public SPortLib._DSPortEvents_OnDSREventHandler m_OnDSRDelegate;
        public SPortLib._DSPortEvents_OnCTSEventHandler m_OnCTSDelegate;
        public SPortLib._DSPortEvents_OnRxCharEventHandler m_OnRxCharDelegate;

        /// <summary>
        /// The component reaches this method through the _DSPortEvents dispatch interface with
        /// DispId 10. Suppose three sinks are advised: one from add_OnCommError and two from
        /// add_OnRxChar. All three receive this call, and only the first invokes a delegate.
        /// </summary>
        public void OnCommError(int err)
        {
            // The handler runs on the thread that delivers the component's call, and nothing here
            // catches an exception it throws.
            if (m_OnCommErrorDelegate != null) m_OnCommErrorDelegate(err);
        }

        /// <summary>
        /// Event goes to the handler unchanged. Its values come from the component, and nothing in
        /// this class checks them.
        /// </summary>
        public void OnCommEvent(int Event)
        {
            if (m_OnCommEventDelegate != null) m_OnCommEventDelegate(Event);
        }

        /// <summary>
        /// No data travels with this event. A sink created by add_OnRxFlag calls its delegate, and
        /// every other sink returns at once.
        /// </summary>
        public void OnRxFlag()
        {
            if (m_OnRxFlagDelegate != null) m_OnRxFlagDelegate();
        }

        /// <summary>
        /// DispId 7 in _DSPortEvents routes here. Like OnRxFlag, this event carries no arguments,
        /// so the delegate takes none.
        /// </summary>
        public void OnTxEmpty()
        {
            if (m_OnTxEmptyDelegate != null) m_OnTxEmptyDelegate();
        }

        /// <summary>
        /// On is handed over exactly as the component reports it. OnDSR and OnCTS below pass their
        /// bool the same way, each into its own field.
        /// </summary>
        public void OnDCD(bool On)
        {
            if (m_OnDCDDelegate != null) m_OnDCDDelegate(On);
        }

        /// <summary>
        /// Only a sink from add_OnBreak has this field set. Every other advised sink drops the
        /// call.
        /// </summary>
        public void OnBreak()
        {
            if (m_OnBreakDelegate != null) m_OnBreakDelegate();
        }

        /// <summary>
        /// Same filtering as OnBreak: the delegate runs only in a sink created by add_OnRing.
        /// </summary>
        public void OnRing()
        {
            if (m_OnRingDelegate != null) m_OnRingDelegate();
        }

        public void OnDSR(bool On)
        {
            if (m_OnDSRDelegate != null) m_OnDSRDelegate(On);
        }

        public void OnCTS(bool On)
        {
            if (m_OnCTSDelegate != null) m_OnCTSDelegate(On);
        }

        /// <summary>
        /// Count is forwarded unchecked, so a zero or negative value from the component reaches the
        /// handler as it is.
        /// </summary>
        public void OnRxChar(int Count)
        {
            if (m_OnRxCharDelegate != null) m_OnRxCharDelegate(Count);
        }

        /// <summary>
        /// Every delegate starts null and the cookie starts at 0. The add method then sets exactly
        /// one delegate and stores the cookie from Advise.
        /// </summary>
        internal _DSPortEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnCommErrorDelegate = null;
            m_OnCommEventDelegate = null;
            m_OnRxFlagDelegate = null;
            m_OnTxEmptyDelegate = null;
            m_OnDCDDelegate = null;
            m_OnBreakDelegate = null;
            m_OnRingDelegate = null;
            m_OnDSRDelegate = null;
            m_OnCTSDelegate = null;
            m_OnRxCharDelegate = null;
        }
    }
}

namespace SPortLib
{
    internal sealed partial class _DSPortEvents_EventProvider : SPortLib._DSPortEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Each call advises a new sink, even for a handler that is already subscribed. Adding the
        /// same handler twice makes it run twice per event, and it then needs two removes.
        /// </summary>
        public void add_OnCommError(SPortLib._DSPortEvents_OnCommErrorEventHandler handler)
        {
            // Locking on this serializes every add and remove, including the lazy Init and the
            // reset to null, so two first subscriptions cannot both run Init. The sinks take no
            // lock when they forward events.
            System.Threading.Monitor.Enter(this);
            // The try begins only after Enter has returned, so the Exit in the finally runs only
            // once the lock is actually held.
            try
            {
                // The connection point is fetched on the first subscription, and again after the
                // last handler has been removed.
                if (m_ConnectionPoint == null)
                {
                    // Init leaves both m_ConnectionPoint and m_aEventSinkHelpers non-null, and the
                    // Advise and Add calls below depend on that.
                    Init();
                }
                // A new sink on every call gives each handler its own cookie. That is what lets a
                // remove call unadvise one handler while the others stay advised.
                SPortLib._DSPortEvents_SinkHelper eventSink = new SPortLib._DSPortEvents_SinkHelper();
                // Advise writes the real cookie through the out parameter and replaces this 0.
                int dwCookie = 0;
                // Advise runs before the sink is stored, so if it throws, the sink never enters
                // the list and the finally still releases the lock. If Init ran just before, the
                // connection point stays set with an empty list.
                m_ConnectionPoint.Advise(eventSink, out dwCookie);
                // The cookie is kept on the sink because remove must pass exactly the value this
                // Advise returned to Unadvise.
                eventSink.m_dwCookie = dwCookie;
                // A null handler is stored as given. The sink then forwards nothing, and remove
                // can never match it because remove skips sinks whose field is null, so that sink
                // stays advised.
                eventSink.m_OnCommErrorDelegate = handler;
                // The sink is added to the list last, so any sink in the list already has its
                // cookie and its delegate in place.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                // This Exit also runs when Init throws, so a failed first subscription does not
                // leave the provider locked against later add or remove calls.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first sink whose OnCommError field equals handler, takes it out of the list
        /// and unadvises it by its cookie. A null handler matches nothing, because the null-field
        /// test and Equals(null) both fail, so the call returns with no change.
        /// </summary>
        public void remove_OnCommError(SPortLib._DSPortEvents_OnCommErrorEventHandler handler)
        {
            // This is the same lock that add takes. A remove therefore never sees the list between
            // Init and the first Add, or between RemoveAt and the reset to null.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is subscribed. count is then 0 and the loop is
                // skipped, so m_ConnectionPoint is never read, and a remove on a fresh provider
                // returns quietly.
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                // The search starts at index 0, so it finds the earliest matching sink. Example: A
                // at 0, B at 1 and A again at 2. Removing A takes index 0 and leaves B, A, so A
                // still runs once per event.
                for (int index = 0; index < count; index++)
                {
                    // Every item is a sink, because the add methods are the only code here that
                    // puts items into the list.
                    SPortLib._DSPortEvents_SinkHelper eventSink = (SPortLib._DSPortEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Delegate equality matches on the same method and target, not on reference
                    // identity. The break removes only the first matching sink. A handler that was
                    // never added leaves the list and the connection point unchanged.
                    if (eventSink.m_OnCommErrorDelegate != null && eventSink.m_OnCommErrorDelegate.Equals(handler))
                    {
                        // The sink leaves the list before Unadvise runs, so an exception from
                        // Unadvise propagates with the sink already gone from the list.
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The cookie that add stored identifies this sink to the connection point.
                        // m_ConnectionPoint is non-null at this point because the list was
                        // non-null.
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // count was read before RemoveAt, so count <= 1 means the list is now
                        // empty. For example, with one handler added, count is 1 and the list
                        // holds 0 sinks after removal. Both fields are then reset, and the next
                        // add calls Init again to fetch a fresh connection point.
                        if (count <= 1)
                        {
                            // With the connection point cleared, the next add of any event kind
                            // runs Init again.
                            m_ConnectionPoint = null;
                            // With the list null, a later remove sees count 0 and returns before
                            // it reaches m_ConnectionPoint.
                            m_aEventSinkHelpers = null;
                        }
                        // count was read before RemoveAt, so without this break the loop could
                        // index one slot past the end of the shortened list.
                        break;
                    }
                }
            }
            finally
            {
                // The lock is released here even when Unadvise throws.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// This add/remove pair and every pair below follow the OnCommError pair step for step;
        /// only the delegate field set on the sink differs.
        /// </summary>
        public void add_OnCommEvent(SPortLib._DSPortEvents_OnCommEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                SPortLib._DSPortEvents_SinkHelper eventSink = new SPortLib._DSPortEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSink, out dwCookie);
                eventSink.m_dwCookie = dwCookie;
                // This is the only line that differs from add_OnCommError. The sink forwards
                // OnCommEvent and ignores the other nine event kinds.
                eventSink.m_OnCommEventDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnCommEvent(SPortLib._DSPortEvents_OnCommEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    SPortLib._DSPortEvents_SinkHelper eventSink = (SPortLib._DSPortEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // A handler added for OnCommError is never found here, even if one method
                    // backs both handlers, because this test reads only the OnCommEvent field.
                    if (eventSink.m_OnCommEventDelegate != null && eventSink.m_OnCommEventDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Example: two OnCommEvent handlers are added. Removing one sees count 2,
                        // skips the reset and keeps the connection point for the other.
                        if (count <= 1)
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_OnRxFlag(SPortLib._DSPortEvents_OnRxFlagEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Handlers of any kind count toward the list, so Init runs here only when no
                    // sink of any kind is advised.
                    Init();
                }
                SPortLib._DSPortEvents_SinkHelper eventSink = new SPortLib._DSPortEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSink, out dwCookie);
                eventSink.m_dwCookie = dwCookie;
                // A sink from this method has only its OnRxFlag field set, so its delegate runs
                // only on the component's parameterless OnRxFlag call.
                eventSink.m_OnRxFlagDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnRxFlag(SPortLib._DSPortEvents_OnRxFlagEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    SPortLib._DSPortEvents_SinkHelper eventSink = (SPortLib._DSPortEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Equals compares both method and target. Handlers built from the same
                    // instance method on two different objects are unequal, so removing one leaves
                    // the other's sink advised.
                    if (eventSink.m_OnRxFlagDelegate != null && eventSink.m_OnRxFlagDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // Because the list holds sinks of all ten kinds, this reset happens only
                        // when the very last sink of any kind is removed, not the last OnRxFlag
                        // sink.
                        if (count <= 1)
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_OnTxEmpty(SPortLib._DSPortEvents_OnTxEmptyEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // Each time the list has emptied and been reset, the next add fetches the
                    // connection point again from the stored container.
                    Init();
                }
                SPortLib._DSPortEvents_SinkHelper eventSink = new SPortLib._DSPortEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSink, out dwCookie);
                eventSink.m_dwCookie = dwCookie;
                // The sink forwards only OnTxEmpty, which carries no arguments.
                eventSink.m_OnTxEmptyDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnTxEmpty(SPortLib._DSPortEvents_OnTxEmptyEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    SPortLib._DSPortEvents_SinkHelper eventSink = (SPortLib._DSPortEvents_SinkHelper)m_aEventSinkHelpers[index];
                    if (eventSink.m_OnTxEmptyDelegate != null && eventSink.m_OnTxEmptyDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // This is the connection point that was current when the sink was advised,
                        // since m_ConnectionPoint changes only after the list has emptied.
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        if (count <= 1)
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_OnDCD(SPortLib._DSPortEvents_OnDCDEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                SPortLib._DSPortEvents_SinkHelper eventSink = new SPortLib._DSPortEvents_SinkHelper();
                int dwCookie = 0;
                // From this call on, the component may call the new sink. An event delivered
                // before the next two lines run finds the OnDCD field still null and is dropped.
                m_ConnectionPoint.Advise(eventSink, out dwCookie);
                eventSink.m_dwCookie = dwCookie;
                // The sink now passes the component's bool for OnDCD straight to this handler.
                eventSink.m_OnDCDDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnDCD(SPortLib._DSPortEvents_OnDCDEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    SPortLib._DSPortEvents_SinkHelper eventSink = (SPortLib._DSPortEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Handlers for OnDSR and OnCTS have the same bool signature but sit in
                    // different fields, so they never match here.
                    if (eventSink.m_OnDCDDelegate != null && eventSink.m_OnDCDDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        if (count <= 1)
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_OnBreak(SPortLib._DSPortEvents_OnBreakEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                SPortLib._DSPortEvents_SinkHelper eventSink = new SPortLib._DSPortEvents_SinkHelper();
                int dwCookie = 0;
                // As in every add, a failure in Advise leaves the list unchanged, and the
                // exception leaves this method after the lock is released.
                m_ConnectionPoint.Advise(eventSink, out dwCookie);
                eventSink.m_dwCookie = dwCookie;
                // A sink from here forwards only the parameterless OnBreak call.
                eventSink.m_OnBreakDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnBreak(SPortLib._DSPortEvents_OnBreakEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    SPortLib._DSPortEvents_SinkHelper eventSink = (SPortLib._DSPortEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Two delegates for the same static method are equal. If the same static
                    // handler was added twice, one remove takes out only the earlier sink, and the
                    // method still runs once per event.
                    if (eventSink.m_OnBreakDelegate != null && eventSink.m_OnBreakDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        if (count <= 1)
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_OnRing(SPortLib._DSPortEvents_OnRingEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                SPortLib._DSPortEvents_SinkHelper eventSink = new SPortLib._DSPortEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSink, out dwCookie);
                eventSink.m_dwCookie = dwCookie;
                // Only the OnRing field is set, so this sink ignores OnRxChar, OnCTS and the other
                // eight kinds.
                eventSink.m_OnRingDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnRing(SPortLib._DSPortEvents_OnRingEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    SPortLib._DSPortEvents_SinkHelper eventSink = (SPortLib._DSPortEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // A combined delegate added as a single handler is stored whole in one sink,
                    // and only a delegate with the same invocation list removes it.
                    if (eventSink.m_OnRingDelegate != null && eventSink.m_OnRingDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        // The sink has already left the list by now, so a later remove for the
                        // same handler finds the next matching sink, if any.
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        if (count <= 1)
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_OnDSR(SPortLib._DSPortEvents_OnDSREventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                SPortLib._DSPortEvents_SinkHelper eventSink = new SPortLib._DSPortEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSink, out dwCookie);
                eventSink.m_dwCookie = dwCookie;
                // The sink forwards the bool that the component passes with OnDSR.
                eventSink.m_OnDSRDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnDSR(SPortLib._DSPortEvents_OnDSREventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    SPortLib._DSPortEvents_SinkHelper eventSink = (SPortLib._DSPortEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Only the OnDSR field is compared, so a handler also added for OnCTS keeps
                    // its separate OnCTS sink.
                    if (eventSink.m_OnDSRDelegate != null && eventSink.m_OnDSRDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        if (count <= 1)
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_OnCTS(SPortLib._DSPortEvents_OnCTSEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                SPortLib._DSPortEvents_SinkHelper eventSink = new SPortLib._DSPortEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSink, out dwCookie);
                eventSink.m_dwCookie = dwCookie;
                // The sink forwards the bool that the component passes with OnCTS.
                eventSink.m_OnCTSDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnCTS(SPortLib._DSPortEvents_OnCTSEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    SPortLib._DSPortEvents_SinkHelper eventSink = (SPortLib._DSPortEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // If no OnCTS sink matches, the loop runs to count and ends with the list and
                    // the connection point unchanged.
                    if (eventSink.m_OnCTSDelegate != null && eventSink.m_OnCTSDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        if (count <= 1)
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void add_OnRxChar(SPortLib._DSPortEvents_OnRxCharEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                SPortLib._DSPortEvents_SinkHelper eventSink = new SPortLib._DSPortEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(eventSink, out dwCookie);
                eventSink.m_dwCookie = dwCookie;
                // The sink forwards the Count value that the component passes with OnRxChar.
                eventSink.m_OnRxCharDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnRxChar(SPortLib._DSPortEvents_OnRxCharEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                int count = m_aEventSinkHelpers == null ? 0 : m_aEventSinkHelpers.Count;
                for (int index = 0; index < count; index++)
                {
                    SPortLib._DSPortEvents_SinkHelper eventSink = (SPortLib._DSPortEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Example: handler H is added for OnRxChar and for OnCTS, giving two sinks.
                    // Removing H here removes only the OnRxChar sink, and the list keeps one
                    // entry.
                    if (eventSink.m_OnRxCharDelegate != null && eventSink.m_OnRxCharDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                        // With one OnRxChar sink and no others, count is 1. After removal both
                        // fields are reset, and the next add starts a new cycle through Init.
                        if (count <= 1)
                        {
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Runs only under the caller's lock. It sets m_ConnectionPoint and m_aEventSinkHelpers
        /// together, and remove nulls them together, so the list is non-null whenever the
        /// connection point is.
        /// </summary>
        private void Init()
        {
            // aPoint starts null and receives the connection point through the out parameter of
            // FindConnectionPoint.
            System.Runtime.InteropServices.UCOMIConnectionPoint aPoint = null;
            // These bytes select which connection point the container returns. System.Guid(byte[])
            // reads the first eight bytes in a different order from the text form of a GUID. A
            // failing FindConnectionPoint surfaces as an exception out of the add call that
            // triggered Init.
            System.Guid tmpGuid = new System.Guid(new byte[]{53, 52, 231, 106, 13, 191, 124, 70, 151, 38, 38, 155, 25, 81, 22, 112});
            // tmpGuid is a local passed by ref, as the interface method requires. The byte array
            // is built anew on every Init call.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out aPoint);
            // If FindConnectionPoint throws, this line is not reached and m_ConnectionPoint stays
            // null, so the next add tries Init again.
            m_ConnectionPoint = aPoint;
            // The list starts empty, and the add that called Init advises its sink into it before
            // releasing the lock.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// The container must implement UCOMIConnectionPointContainer, or this cast throws
        /// InvalidCastException. No connection point is looked up here; that waits for the first
        /// add.
        /// </summary>
        public _DSPortEvents_EventProvider(object container)
        {
            // Only the container is stored here. The sink list stays null as well, so a remove
            // before any add returns without work.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)container;
        }
        /// <summary>
        /// The finalizer's work is run directly, then SuppressFinalize keeps the garbage collector
        /// from running it a second time.
        /// </summary>
        public void Dispose()
        {
            UnadviseAll();
            // This runs only if UnadviseAll returns normally. If UnadviseAll throws, the object
            // stays registered for finalization.
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Set once in the constructor and only read after that, by Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the sinks in add order, which is also the order remove searches. It is null before
        /// the first add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Every add tests this for null to decide whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
    }
}

namespace SPortLib
{
    /// <summary>
    /// The extern InternalCall members have no managed bodies; each call goes to the COM object.
    /// ComSourceInterfaces lets the runtime expose the _DSPortEvents members as events on this
    /// class, and those subscriptions go through the event provider.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    [System.Runtime.InteropServices.Guid("EFD75E17-6358-4E16-A127-B14C8ABC1F56")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces(typeof(SPortLib._DSPortEvents))]
    public class SPortClass : SPortLib._DSPort, SPort, SPortLib._DSPortEvents_Event
    {
        /// <summary>
        /// -552 is the standard dispatch id for an about box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-552)]
        public virtual extern void AboutBox();

        /// <summary>
        /// strPort is marshaled as a BSTR. The bool result comes straight from the component and is
        /// not checked here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern bool Open([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPort);

        /// <summary>
        /// Close takes no arguments. Its DispId 2 must stay equal to the one on _DSPort.Close,
        /// which this class implements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern bool Close();

        /// <summary>
        /// Buf is passed by reference and Count separately; the array length is not part of the
        /// call. Callers pass an element such as buffer[0], and Count must fit the bytes from that
        /// element onward.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern int Read(ref byte Buf, int Count);

        /// <summary>
        /// Same rule as Read: only the address of Buf and Count reach the component. The int result
        /// is returned unchecked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern int Write(ref byte Buf, int Count);

        /// <summary>
        /// PurgeQueue returns the component's bool as it is. Like every id in this class, DispId 5
        /// is the number _DSPort gives the same member, so the two lists must change together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern bool PurgeQueue();

        /// <summary>
        /// Each property here has a getter and a setter, and each accessor is a separate
        /// InternalCall. Every read and every write is its own call to the component, and no value
        /// is cached on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        public virtual extern int Handle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// IsOpened has a setter as well as a getter. What a write does is decided by the
        /// component, not here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(7)]
        public virtual extern bool IsOpened
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// DTR and RTS below are plain bools passed in both directions without checks.
        /// </summary>
        [System.Runtime.InteropServices.DispId(8)]
        public virtual extern bool DTR
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(9)]
        public virtual extern bool RTS
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// InCount also has a setter. Like every int property here, the value passes straight to
        /// the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        public virtual extern int InCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// A byte property carries one unsigned byte, 0 to 255, in each direction, so no larger
        /// value can be passed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        public virtual extern byte Databits
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// MonitorEvents is an int passed both ways with no masking or range check on the managed
        /// side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        public virtual extern int MonitorEvents
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(13)]
        public virtual extern byte Parity
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The CTS and DSR properties use DispIds 14 and 15 on _DSPort. The OnCTS and OnDSR events
        /// use DispIds 2 and 3 on the event interface, and the two are not linked here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        public virtual extern bool CTS
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(15)]
        public virtual extern bool DSR
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(16)]
        public virtual extern byte StopBits
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// HandShake, FlowReplace and the two limits below are ints forwarded as given.
        /// </summary>
        [System.Runtime.InteropServices.DispId(17)]
        public virtual extern int HandShake
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(18)]
        public virtual extern int FlowReplace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(19)]
        public virtual extern int XOnLimit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(20)]
        public virtual extern int XOffLimit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The six Char properties from here on are single bytes, read and written like Databits.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        public virtual extern byte CharEof
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(22)]
        public virtual extern byte CharError
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(23)]
        public virtual extern byte CharBreak
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(24)]
        public virtual extern byte CharEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(25)]
        public virtual extern byte CharXOn
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(26)]
        public virtual extern byte CharXOff
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// OutCount has a setter too. Nothing here relates it to InCount or to the buffer sizes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        public virtual extern int OutCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// BaudRate is a plain int, and the setter forwards any value without checking it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        public virtual extern int BaudRate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(29)]
        public virtual extern int InBufferSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        [System.Runtime.InteropServices.DispId(30)]
        public virtual extern int OutBufferSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// DispId 31 is the highest method or property id on _DSPort.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        public virtual extern bool Break
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Event DispIds use the _DSPortEvents numbering, which is separate: DispId 1 here is
        /// OnRxChar, while DispId 1 on _DSPort is Open.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event SPortLib._DSPortEvents_OnRxCharEventHandler OnRxChar;

        /// <summary>
        /// OnCTS handlers receive the bool that the component passes with DispId 2 of the event
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event SPortLib._DSPortEvents_OnCTSEventHandler OnCTS;

        [System.Runtime.InteropServices.DispId(3)]
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event SPortLib._DSPortEvents_OnDSREventHandler OnDSR;

        [System.Runtime.InteropServices.DispId(4)]
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event SPortLib._DSPortEvents_OnRingEventHandler OnRing;

        /// <summary>
        /// OnBreak and OnRing carry no data, so their handlers take no parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event SPortLib._DSPortEvents_OnBreakEventHandler OnBreak;

        [System.Runtime.InteropServices.DispId(6)]
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event SPortLib._DSPortEvents_OnDCDEventHandler OnDCD;

        [System.Runtime.InteropServices.DispId(7)]
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event SPortLib._DSPortEvents_OnTxEmptyEventHandler OnTxEmpty;

        [System.Runtime.InteropServices.DispId(8)]
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event SPortLib._DSPortEvents_OnRxFlagEventHandler OnRxFlag;

        /// <summary>
        /// OnCommEvent and OnCommError both pass one int, but they use different delegate types, so
        /// a handler for one cannot be attached to the other.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event SPortLib._DSPortEvents_OnCommEventEventHandler OnCommEvent;

        /// <summary>
        /// DispId 10 is the highest event id, matching the sink method that forwards err.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [method: System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern event SPortLib._DSPortEvents_OnCommErrorEventHandler OnCommError;
    }
}

namespace SPortLib
{
    /// <summary>
    /// InterfaceIsIDispatch means calls are resolved by DispId, not by member order. The ids must
    /// match the component's, and reordering members here does not change which method runs.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("ADCC3A09-BD4C-4400-904E-37DFFC24EA39")]
    public interface _DSPort
    {
        /// <summary>
        /// SPortClass declares AboutBox with this same DispId of -552.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-552)]
        void AboutBox();

        /// <summary>
        /// strPort is passed in only and marshaled as a BSTR, matching the declaration on
        /// SPortClass.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        bool Open([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strPort);

        [System.Runtime.InteropServices.DispId(2)]
        bool Close();

        /// <summary>
        /// The ref byte parameter passes the address of one byte, and Count travels separately.
        /// Both members of this pair must keep this shape in SPortClass too.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        int Read(ref byte Buf, int Count);

        [System.Runtime.InteropServices.DispId(4)]
        int Write(ref byte Buf, int Count);

        /// <summary>
        /// PurgeQueue, Open and Close are the three members here that return bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        bool PurgeQueue();

        /// <summary>
        /// From here on, every member is a property with a getter and a setter, and a getter and
        /// its setter share one DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        int Handle { get; set; }

        [System.Runtime.InteropServices.DispId(7)]
        bool IsOpened { get; set; }

        [System.Runtime.InteropServices.DispId(8)]
        bool DTR { get; set; }

        [System.Runtime.InteropServices.DispId(9)]
        bool RTS { get; set; }

        [System.Runtime.InteropServices.DispId(10)]
        int InCount { get; set; }

        /// <summary>
        /// Databits, Parity, StopBits and the six Char properties are byte properties, each holding
        /// 0 to 255.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        byte Databits { get; set; }

        [System.Runtime.InteropServices.DispId(12)]
        int MonitorEvents { get; set; }

        [System.Runtime.InteropServices.DispId(13)]
        byte Parity { get; set; }

        [System.Runtime.InteropServices.DispId(14)]
        bool CTS { get; set; }

        [System.Runtime.InteropServices.DispId(15)]
        bool DSR { get; set; }

        [System.Runtime.InteropServices.DispId(16)]
        byte StopBits { get; set; }

        [System.Runtime.InteropServices.DispId(17)]
        int HandShake { get; set; }

        [System.Runtime.InteropServices.DispId(18)]
        int FlowReplace { get; set; }

        [System.Runtime.InteropServices.DispId(19)]
        int XOnLimit { get; set; }

        [System.Runtime.InteropServices.DispId(20)]
        int XOffLimit { get; set; }

        [System.Runtime.InteropServices.DispId(21)]
        byte CharEof { get; set; }

        [System.Runtime.InteropServices.DispId(22)]
        byte CharError { get; set; }

        [System.Runtime.InteropServices.DispId(23)]
        byte CharBreak { get; set; }

        [System.Runtime.InteropServices.DispId(24)]
        byte CharEvent { get; set; }

        [System.Runtime.InteropServices.DispId(25)]
        byte CharXOn { get; set; }

        [System.Runtime.InteropServices.DispId(26)]
        byte CharXOff { get; set; }

        [System.Runtime.InteropServices.DispId(27)]
        int OutCount { get; set; }

        [System.Runtime.InteropServices.DispId(28)]
        int BaudRate { get; set; }

        [System.Runtime.InteropServices.DispId(29)]
        int InBufferSize { get; set; }

        [System.Runtime.InteropServices.DispId(30)]
        int OutBufferSize { get; set; }

        /// <summary>
        /// Break ends the dispatch list at DispId 31, the last of 31 positive ids used for methods
        /// and properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        bool Break { get; set; }
    }
}

namespace SPortLib
{
    /// <summary>
    /// The component fires these events by DispId 1 to 10. Renaming members has no effect, but
    /// changing an id or a parameter type stops delivery to that handler.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("6AE73435-BF0D-467C-9726-269B19511670")]
    public interface _DSPortEvents
    {
        /// <summary>
        /// The sink's OnRxChar implements this member, and Count arrives at the OnRxChar delegate
        /// unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        void OnRxChar([System.Runtime.InteropServices.In] int Count);

        /// <summary>
        /// [In] marks On as input only, so a handler cannot send a changed value back to the
        /// component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        void OnCTS([System.Runtime.InteropServices.In] bool On);

        [System.Runtime.InteropServices.DispId(3)]
        void OnDSR([System.Runtime.InteropServices.In] bool On);

        /// <summary>
        /// No parameters, which matches the parameterless OnRing delegate.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        void OnRing();

        [System.Runtime.InteropServices.DispId(5)]
        void OnBreak();

        [System.Runtime.InteropServices.DispId(6)]
        void OnDCD([System.Runtime.InteropServices.In] bool On);

        [System.Runtime.InteropServices.DispId(7)]
        void OnTxEmpty();

        [System.Runtime.InteropServices.DispId(8)]
        void OnRxFlag();

        /// <summary>
        /// The parameter is named Event here and in the delegate. Only its position and type matter
        /// for the dispatched call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(9)]
        void OnCommEvent([System.Runtime.InteropServices.In] int Event);

        /// <summary>
        /// err reaches the sink's OnCommError and then the OnCommError delegate unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        void OnCommError([System.Runtime.InteropServices.In] int err);
    }
}

namespace SPortLib
{
    /// <summary>
    /// These delegates are kept out of COM exposure; they are used only on the managed side of the
    /// sinks and the event provider.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSPortEvents_OnCommErrorEventHandler(int err);

    /// <summary>
    /// The int parameter matches _DSPortEvents.OnCommEvent, so a sink passes Event straight
    /// through.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSPortEvents_OnCommEventEventHandler(int Event);

    /// <summary>
    /// The parameterless signature matches the OnRxFlag event, which carries no data.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSPortEvents_OnRxFlagEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSPortEvents_OnTxEmptyEventHandler();

    /// <summary>
    /// The bool signature matches OnDCD. OnDSR and OnCTS below use the same shape but are distinct
    /// delegate types.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSPortEvents_OnDCDEventHandler(bool On);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSPortEvents_OnBreakEventHandler();

    /// <summary>
    /// The same parameterless shape as OnBreak, but a distinct type, so one event's handler cannot
    /// be stored in the other event's field.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSPortEvents_OnRingEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSPortEvents_OnDSREventHandler(bool On);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSPortEvents_OnCTSEventHandler(bool On);

    /// <summary>
    /// Count is the only value a receive handler gets here. Any data must be fetched separately,
    /// for example through SPortClass.Read.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DSPortEvents_OnRxCharEventHandler(int Count);
}
