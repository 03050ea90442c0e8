namespace SPortLib
{
    /// <summary>
    /// The events of _DSPortEvents_Event, each carried by the add_/remove_ pair of the same name.
    /// </summary>
    internal sealed partial class _DSPortEvents_EventProvider
    {
        event SPortLib._DSPortEvents_OnRxCharEventHandler SPortLib._DSPortEvents_Event.OnRxChar
        {
            add { add_OnRxChar(value); }
            remove { remove_OnRxChar(value); }
        }

        event SPortLib._DSPortEvents_OnCTSEventHandler SPortLib._DSPortEvents_Event.OnCTS
        {
            add { add_OnCTS(value); }
            remove { remove_OnCTS(value); }
        }

        event SPortLib._DSPortEvents_OnDSREventHandler SPortLib._DSPortEvents_Event.OnDSR
        {
            add { add_OnDSR(value); }
            remove { remove_OnDSR(value); }
        }

        event SPortLib._DSPortEvents_OnRingEventHandler SPortLib._DSPortEvents_Event.OnRing
        {
            add { add_OnRing(value); }
            remove { remove_OnRing(value); }
        }

        event SPortLib._DSPortEvents_OnBreakEventHandler SPortLib._DSPortEvents_Event.OnBreak
        {
            add { add_OnBreak(value); }
            remove { remove_OnBreak(value); }
        }

        event SPortLib._DSPortEvents_OnDCDEventHandler SPortLib._DSPortEvents_Event.OnDCD
        {
            add { add_OnDCD(value); }
            remove { remove_OnDCD(value); }
        }

        event SPortLib._DSPortEvents_OnTxEmptyEventHandler SPortLib._DSPortEvents_Event.OnTxEmpty
        {
            add { add_OnTxEmpty(value); }
            remove { remove_OnTxEmpty(value); }
        }

        event SPortLib._DSPortEvents_OnRxFlagEventHandler SPortLib._DSPortEvents_Event.OnRxFlag
        {
            add { add_OnRxFlag(value); }
            remove { remove_OnRxFlag(value); }
        }

        event SPortLib._DSPortEvents_OnCommEventEventHandler SPortLib._DSPortEvents_Event.OnCommEvent
        {
            add { add_OnCommEvent(value); }
            remove { remove_OnCommEvent(value); }
        }

        event SPortLib._DSPortEvents_OnCommErrorEventHandler SPortLib._DSPortEvents_Event.OnCommError
        {
            add { add_OnCommError(value); }
            remove { remove_OnCommError(value); }
        }

        /// <summary>
        /// Run by the garbage collector for a provider that was not disposed.
        /// </summary>
        ~_DSPortEvents_EventProvider()
        {
            UnadviseAll();
        }

        /// <summary>
        /// Called by Dispose and the finalizer. Under the same lock as add and remove, every sink
        /// still in the list is unadvised, then the list and the connection point are dropped as
        /// after the last remove.
        /// </summary>
        private void UnadviseAll()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (SPortLib._DSPortEvents_SinkHelper eventSink in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                    }
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
