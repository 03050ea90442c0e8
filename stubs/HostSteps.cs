// STAND-IN: the few steps that AxHost and the COM runtime take on Windows and that Mono's AxHost
// lacks (it never creates the control, GetOcx() stays null, and AxHost.ConnectionPointCookie
// throws). These steps hand a control, such as LoopbackPort, to the project's own code.
#pragma warning disable 618 // the UCOMI interfaces are obsolete, but they are what the control offers

namespace SPortStandIn
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using AxSPortLib;

    public static class HostSteps
    {
        /// <summary>
        /// Attaches a control to an AxSPort as AxHost does once it has created it: GetOcx() returns
        /// the control, AxSPort's own AttachInterfaces runs, and an AxSPortEventMulticaster for the
        /// AxSPort is advised on the control's connection point, as AxHost.ConnectionPointCookie would.
        /// </summary>
        public static void Attach(AxSPort host, object control)
        {
            typeof(AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, control);
            typeof(AxSPort).GetMethod("AttachInterfaces", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(host, null);
            Guid events = typeof(SPortLib._DSPortEvents).GUID;
            UCOMIConnectionPoint point;
            ((UCOMIConnectionPointContainer)control).FindConnectionPoint(ref events, out point);
            int cookie;
            point.Advise(new AxSPortEventMulticaster(host), out cookie);
        }

        /// <summary>
        /// The _DSPortEvents_Event of a control as the runtime gives it for SPortClass: the provider
        /// that the ComEventInterface attribute names, created with the control as its container.
        /// </summary>
        public static SPortLib._DSPortEvents_Event EventsOf(object control)
        {
            ComEventInterfaceAttribute names = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(SPortLib._DSPortEvents_Event), typeof(ComEventInterfaceAttribute));
            return (SPortLib._DSPortEvents_Event)Activator.CreateInstance(names.EventProvider, control);
        }
    }
}
