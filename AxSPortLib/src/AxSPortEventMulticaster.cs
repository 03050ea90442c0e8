/*
 * Receives the ActiveX port's event callbacks through the _DSPortEvents interface and hands each
 * one to the owning AxSPort, which raises it as a .NET event with that control as sender.
 * Callbacks that carry a value wrap it in the matching event-argument type, and those without one
 * send a plain EventArgs.
 */
#pragma warning disable 1591

namespace AxSPortLib
{
	using System.Windows.Forms;

	using SPortLib;
	public class AxSPortEventMulticaster : SPortLib._DSPortEvents
	{
	
		/// <summary>
		/// The parent control
		/// </summary>
		AxSPort parent;
	
		/// <summary>
		/// Called to initialize the event multicaster
		/// </summary>	
		public AxSPortEventMulticaster(AxSPort parent)
		{
			// The parent is not checked, so constructing with null makes every later callback
			// throw NullReferenceException.
			this.parent = parent;
		}
		public virtual void OnCommError(int err)
		{
		parent.RaiseOnOnCommError(parent, new _DSPortEvents_OnCommErrorEvent(err));
		}
		/// <summary>
		/// The @ prefix lets the C# keyword event serve as the parameter name.
		/// </summary>
		public virtual void OnCommEvent(int @event)
		{
		parent.RaiseOnOnCommEvent(parent, new _DSPortEvents_OnCommEventEvent(@event));
		}
		public virtual void OnRxFlag()
		{
		parent.RaiseOnOnRxFlag(parent, new System.EventArgs());
		}
		public virtual void OnTxEmpty()
		{
		parent.RaiseOnOnTxEmpty(parent, new System.EventArgs());
		}
		public virtual void OnDCD(bool on)
		{
		parent.RaiseOnOnDCD(parent, new _DSPortEvents_OnDCDEvent(on));
		}
		public virtual void OnBreak()
		{
		parent.RaiseOnOnBreak(parent, new System.EventArgs());
		}
		public virtual void OnRing()
		{
		parent.RaiseOnOnRing(parent, new System.EventArgs());
		}
		public virtual void OnDSR(bool on)
		{
		parent.RaiseOnOnDSR(parent, new _DSPortEvents_OnDSREvent(on));
		}
		public virtual void OnCTS(bool on)
		{
		parent.RaiseOnOnCTS(parent, new _DSPortEvents_OnCTSEvent(on));
		}
		public virtual void OnRxChar(int count)
		{
		parent.RaiseOnOnRxChar(parent, new _DSPortEvents_OnRxCharEvent(count));
		}
	}
}

#pragma warning restore 1591
