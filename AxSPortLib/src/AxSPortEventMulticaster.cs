#pragma warning disable 1591

namespace AxSPortLib
{
	using System;
	using System.Windows.Forms;

	using SPortLib;
	/// <summary>
	/// Receives the serial-port control's event callbacks and hands each one, with its arguments
	/// wrapped, to the matching Raise method on the host.
	/// </summary>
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
			// The parent must not be null, because every callback calls into it.
			this.parent = parent;
		}
		public virtual void OnCommError(int err)
		{
		_DSPortEvents_OnCommErrorEvent __eventArgs = new _DSPortEvents_OnCommErrorEvent(err);
		// The host control, not this object, is passed as sender, so handlers see the control they
		// subscribed to.
		parent.RaiseOnOnCommError(parent, __eventArgs);
		}
		public virtual void OnCommEvent(int @event)
		{
		_DSPortEvents_OnCommEventEvent __eventArgs = new _DSPortEvents_OnCommEventEvent(@event);
		parent.RaiseOnOnCommEvent(parent, __eventArgs);
		}
		public virtual void OnRxFlag()
		{
		// Notifications that carry no data get a plain EventArgs.
		EventArgs __eventArgs = new System.EventArgs();
		parent.RaiseOnOnRxFlag(parent, __eventArgs);
		}
		public virtual void OnTxEmpty()
		{
		EventArgs __eventArgs = new System.EventArgs();
		parent.RaiseOnOnTxEmpty(parent, __eventArgs);
		}
		public virtual void OnDCD(bool on)
		{
		_DSPortEvents_OnDCDEvent __eventArgs = new _DSPortEvents_OnDCDEvent(on);
		parent.RaiseOnOnDCD(parent, __eventArgs);
		}
		public virtual void OnBreak()
		{
		EventArgs __eventArgs = new System.EventArgs();
		parent.RaiseOnOnBreak(parent, __eventArgs);
		}
		public virtual void OnRing()
		{
		EventArgs __eventArgs = new System.EventArgs();
		parent.RaiseOnOnRing(parent, __eventArgs);
		}
		public virtual void OnDSR(bool on)
		{
		_DSPortEvents_OnDSREvent __eventArgs = new _DSPortEvents_OnDSREvent(on);
		parent.RaiseOnOnDSR(parent, __eventArgs);
		}
		public virtual void OnCTS(bool on)
		{
		_DSPortEvents_OnCTSEvent __eventArgs = new _DSPortEvents_OnCTSEvent(on);
		parent.RaiseOnOnCTS(parent, __eventArgs);
		}
		public virtual void OnRxChar(int count)
		{
		_DSPortEvents_OnRxCharEvent __eventArgs = new _DSPortEvents_OnRxCharEvent(count);
		parent.RaiseOnOnRxChar(parent, __eventArgs);
		}
	}
}

#pragma warning restore 1591
