namespace SPortLib
{
    /// <summary>
    /// The events of _DSPortEvents as .NET events. ComEventInterface names the provider that the
    /// runtime creates, with the component as its container, to carry subscriptions on SPortClass.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComEventInterface(typeof(SPortLib._DSPortEvents), typeof(SPortLib._DSPortEvents_EventProvider))]
    public interface _DSPortEvents_Event
    {
        event SPortLib._DSPortEvents_OnRxCharEventHandler OnRxChar;

        event SPortLib._DSPortEvents_OnCTSEventHandler OnCTS;

        event SPortLib._DSPortEvents_OnDSREventHandler OnDSR;

        event SPortLib._DSPortEvents_OnRingEventHandler OnRing;

        event SPortLib._DSPortEvents_OnBreakEventHandler OnBreak;

        event SPortLib._DSPortEvents_OnDCDEventHandler OnDCD;

        event SPortLib._DSPortEvents_OnTxEmptyEventHandler OnTxEmpty;

        event SPortLib._DSPortEvents_OnRxFlagEventHandler OnRxFlag;

        event SPortLib._DSPortEvents_OnCommEventEventHandler OnCommEvent;

        event SPortLib._DSPortEvents_OnCommErrorEventHandler OnCommError;
    }
}
