#pragma warning disable 618 // the UCOMI interfaces are obsolete, but they are what the event provider uses

namespace SPortLib.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using SPortStandIn;
    using Xunit;

    public class EventProviderTests : IDisposable
    {
        /// <summary>
        /// Hands the stand-in's connection point on and counts how often the provider looks it up.
        /// </summary>
        class CountingContainer : UCOMIConnectionPointContainer
        {
            internal readonly LoopbackPort Port = new LoopbackPort();
            internal int Finds;

            public void FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP)
            {
                Finds++;
                Port.FindConnectionPoint(ref riid, out ppCP);
            }

            public void EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum)
            {
                throw new NotImplementedException();
            }
        }

        readonly CountingContainer container = new CountingContainer();
        readonly _DSPortEvents_Event events;
        readonly List<string> seen = new List<string>();

        public EventProviderTests()
        {
            events = HostSteps.EventsOf(container);
            container.Port.Open("TEST2");
        }

        public void Dispose()
        {
            container.Port.Close();
        }

        void Toggle()
        {
            // From a fresh port, one call raises CTS, DSR and DCD as True, plus Ring. The next
            // call raises them as False with no Ring, since Ring comes only with DTR rising.
            container.Port.RTS = !container.Port.RTS;
            container.Port.DTR = !container.Port.DTR;
        }

        [Fact]
        public void AHandlerGetsItsEventUntilRemoved()
        {
            _DSPortEvents_OnCTSEventHandler cts = on => seen.Add("CTS " + on);
            events.OnCTS -= cts; // before any add: nothing to remove
            events.OnCTS += cts;
            events.OnCTS += cts;
            events.OnRing += () => seen.Add("Ring");
            Toggle();
            // The same delegate added twice is called twice.
            Assert.Equal(new[] { "CTS True", "CTS True", "Ring" }, seen);
            seen.Clear();
            events.OnCTS -= cts;
            Toggle();
            // One remove takes away one of the two handlers; DTR falls, so no Ring.
            Assert.Equal(new[] { "CTS False" }, seen);
            seen.Clear();
            events.OnCTS -= cts;
            Toggle();
            Assert.Equal(new[] { "Ring" }, seen);
        }

        [Fact]
        public void TheLastRemoveReleasesTheConnectionPoint()
        {
            _DSPortEvents_OnDSREventHandler dsr = on => seen.Add("DSR " + on);
            events.OnDSR += dsr;
            events.OnDSR += dsr;
            // Two adds share one lookup.
            Assert.Equal(1, container.Finds);
            events.OnDSR -= dsr;
            events.OnDSR -= dsr;
            events.OnDSR -= dsr; // once more after the last: nothing to remove
            events.OnDSR += dsr;
            // After the last remove the connection point is dropped, so the next add finds it
            // again.
            Assert.Equal(2, container.Finds);
            Toggle();
            Assert.Equal(new[] { "DSR True" }, seen);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            events.OnCTS += on => seen.Add("CTS " + on);
            events.OnDCD += on => seen.Add("DCD " + on);
            ((IDisposable)events).Dispose();
            Toggle();
            Assert.Empty(seen);
            events.OnRing += () => seen.Add("Ring");
            // Dispose dropped the connection point, so this add looks it up a second time.
            Assert.Equal(2, container.Finds);
            container.Port.DTR = false;
            // Toggle left DTR on; turning it off and on gives one rising edge, so one Ring.
            container.Port.DTR = true;
            Assert.Equal(new[] { "Ring" }, seen);
        }

        [Fact]
        public void AProviderLeftUndisposedIsUnadvisedWhenCollected()
        {
            AdviseThroughAnotherProvider();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Toggle();
            Assert.Empty(seen);
        }

        /// <summary>
        /// Not inlined, so the provider stays out of the test method's frame and GC.Collect can
        /// reclaim it, leaving its finalizer to unadvise the sink.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void AdviseThroughAnotherProvider()
        {
            HostSteps.EventsOf(container).OnCTS += on => seen.Add("CTS " + on);
        }
    }
}
