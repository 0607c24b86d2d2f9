/*
 * Integration tests for the clock timer over UDP. A TimerController or a TimerBroadcaster sends
 * timer packages to a port picked for each test. A TimerListener on that port passes on only the
 * packages whose sender matches SenderGuidToCheck. The helpers pick the port, start a listener
 * that collects ValueChanged events into a list, and wait up to ten seconds for a count of events.
 * Each test stops its controller and listener in a finally block so the port is released even when
 * an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Bravorio.Legacy.Common.BravorioClock.ClockConnector;
using Bravorio.Legacy.Common.BravorioClock.Controller;
using Xunit;

namespace Bravorio.Tests
{
    // The broadcaster sends to the loopback adapter's broadcast address 127.255.255.255 (System.Management stand-in).
    internal static class ClockTestHelper
    {
        /// <summary>
        /// Port 0 makes the system pick a free port. The probe is disposed before returning, so
        /// only the number is kept.
        /// </summary>
        internal static int FreeUdpPort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }

        internal static TimerListener Listen(int port, Guid sender, List<BravorioTimerEventArgs> received)
        {
            // The listener drops packages from any sender other than the given guid.
            var listener = new TimerListener(port) { SenderGuidToCheck = sender };
            // Every access to the list, here and in the tests, is made under a lock on the list
            // itself.
            listener.ValueChanged += (s, e) => { lock (received) received.Add(e); };
            listener.StartListening();
            return listener;
        }

        internal static bool WaitFor(List<BravorioTimerEventArgs> received, int count)
        {
            // SpinUntil returns false after 10000 ms if the count was not reached, which the
            // callers turn into a failed assertion.
            return SpinWait.SpinUntil(() => { lock (received) return received.Count >= count; }, 10000);
        }
    }

    public class TimerCountDownTests
    {
        [Fact]
        public void CountsDownToZeroWithAlarmAndStopsByItself()
        {
            int port = ClockTestHelper.FreeUdpPort();
            // Counting down from 2 with an alarm at 1, the controller should send 2, 1 and 0, and
            // the test expects a second 0 after that.
            var controller = new TimerController(port) { Direction = CountDirection.Down, AlarmValue = 1 };
            var received = new List<BravorioTimerEventArgs>();
            var listener = ClockTestHelper.Listen(port, controller.Id, received);
            var stopped = new ManualResetEvent(false);
            // The event is set only when Enabled turns false, which is how the test learns that
            // the controller stopped by itself.
            controller.EnabledChanged += (s, e) => { if (!e.Enabled) stopped.Set(); };
            try
            {
                controller.Value = 2;
                controller.Start();
                // Waiting for the controller to stop does not guarantee the packages have arrived,
                // so the count of four is awaited separately.
                Assert.True(stopped.WaitOne(10000), "the controller did not stop after 0");
                Assert.True(ClockTestHelper.WaitFor(received, 4));
                Thread.Sleep(1200); // a running driver would send another 0 within this second
                lock (received)
                {
                    // The second 0 is the last package expected; the sleep before this check makes
                    // sure no further one follows.
                    Assert.Equal(new long[] { 2, 1, 0, 0 }, received.Select(e => e.TimerValue));
                    // Only the package with value 1, which equals AlarmValue, carries the alarm.
                    Assert.Equal(new[] { false, true, false, false }, received.Select(e => e.Alarm));
                    Assert.All(received, e => Assert.Equal(controller.Id, e.TimerId));
                }
                Assert.Equal(0, listener.LastValue);
                Assert.False(controller.Enabled);
            }
            finally
            {
                // Stop is called again here, even though the controller stopped itself, so a
                // failing run still stops sending.
                controller.Stop();
                listener.StopListening();
            }
        }
    }

    public class TimerCountUpTests
    {
        [Fact]
        public void CountsUpUntilStopped()
        {
            int port = ClockTestHelper.FreeUdpPort();
            // With no direction or start value set, this controller counts up, and its first two
            // packages carry 1 and 2.
            var controller = new TimerController(port);
            var received = new List<BravorioTimerEventArgs>();
            var listener = ClockTestHelper.Listen(port, controller.Id, received);
            try
            {
                controller.Start();
                Assert.True(ClockTestHelper.WaitFor(received, 2));
                controller.Stop();
                lock (received)
                {
                    // a loaded machine may deliver a further tick before Stop takes effect
                    Assert.Equal(new long[] { 1, 2 }, received.Take(2).Select(e => e.TimerValue));
                }
                // The controller's own value may be past 2 when a late tick arrived.
                Assert.True(controller.Value >= 2);
            }
            finally
            {
                controller.Stop();
                listener.StopListening();
            }
        }

        [Fact]
        public void ListenerIgnoresPackagesOfAnotherTimer()
        {
            int port = ClockTestHelper.FreeUdpPort();
            // The listener waits for this guid; the first package below comes from a new,
            // different guid.
            Guid timer = Guid.NewGuid();
            var received = new List<BravorioTimerEventArgs>();
            var listener = ClockTestHelper.Listen(port, timer, received);
            try
            {
                var broadcaster = new TimerBroadcaster(port);
                broadcaster.SendTimePackage(new TimerPackage(Guid.NewGuid(), 7, false));
                broadcaster.SendTimePackage(new TimerPackage(timer, 8, true));
                Assert.True(ClockTestHelper.WaitFor(received, 1));
                lock (received)
                {
                    // Single shows that only the package of the matching timer reached the list.
                    Assert.Equal(8, received.Single().TimerValue);
                    Assert.True(received.Single().Alarm);
                }
                Assert.Equal(8, listener.LastValue);
            }
            finally
            {
                listener.StopListening();
            }
        }
    }
}
