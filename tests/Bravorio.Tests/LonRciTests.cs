/*
 * Exercises RciLayer over connections obtained from LonDriverPool: commands sent through a layer
 * are expected to come back as decoded events, which a small collector stores by event name and
 * waits on. The main test runs once over an XLon connection found through a device entry under
 * HKLM and once over an SNI connection, then checks the command log file. The other tests check
 * that reassigning LonConnection redirects later sends, that a throwing queue handler does not
 * stop the sender, and that sending on a closed connection throws with the device's name. Registry
 * keys, pooled connections and log folders made by a run are removed in finally blocks.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Bravorio.Legacy.Common.LonAssembly;
using Bravorio.Legacy.Common.LonAssembly.Sni;
using Bravorio.Legacy.Common.LonAssembly.XLon;
using Bravorio.Legacy.Common.RciLayer;
using Bravorio.Legacy.Common.RciLayer.Commands;
using Bravorio.Legacy.Common.RciLayer.LogEvents;
using Bravorio.Legacy.Common.RciLayer.Program;
using Bravorio.Legacy.Common.RciLayer.Settings;
using Microsoft.Win32;
using Xunit;

namespace Bravorio.Tests
{
    /// <summary>
    /// The RCI layer over both LON connection kinds, on the LonDevice stand-in (stubs/LonDevice),
    /// which sends every written frame back as a received one.
    /// </summary>
    public class LonRciTests
    {
        /// <summary>
        /// Milliseconds allowed for each wait on a received event or on the log file.
        /// </summary>
        const int Wait = 10000;

        /// <summary>Collects what an RciLayer raises, by event name.</summary>
        class Received
        {
            /// <summary>
            /// Holds only the latest command per event name; a second event of the same name
            /// overwrites the first.
            /// </summary>
            readonly ConcurrentDictionary<string, RciCommand> mCommands = new ConcurrentDictionary<string, RciCommand>();

            /// <summary>
            /// Handlers may run on the layer's threads, which is why the store is a concurrent
            /// dictionary.
            /// </summary>
            public Received(RciLayer layer)
            {
                layer.IdleReceived += (s, e) => Add("Idle", e);
                layer.SettingReceived += (s, e) => Add("Setting", e);
                layer.CardinalSettingReceived += (s, e) => Add("CardinalSetting", e);
                layer.ShotReceived += (s, e) => Add("Shot", e);
                layer.OwnShotReceived += (s, e) => Add("OwnShot", e);
                layer.PracticeHeaderReceived += (s, e) => Add("PracticeHeader", e);
            }

            void Add(string name, EventArgs e)
            {
                // Every subscribed event is expected to carry RciCommandEventArgs; any other args
                // type throws InvalidCastException inside the handler.
                mCommands[name] = ((RciCommandEventArgs)e).RciCommand;
            }

            public T Get<T>(string name) where T : RciCommand
            {
                RciCommand command = null;
                // Polls until the named event has arrived or Wait elapses, failing with the event
                // name, then asserts the stored command is exactly of type T.
                Assert.True(SpinWait.SpinUntil(() => mCommands.TryGetValue(name, out command), Wait), name + " not received");
                return Assert.IsType<T>(command);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CallerSendsCommandsThroughRciLayerAndReceivesThemDecoded(bool sni)
        {
            // A new GUID per run keeps the registry entry and device name apart from other runs;
            // the XLon device is found through this key's "device name" value.
            string registryKey = @"Software\LonWorks\DeviceDrivers\BravorioTest" + Guid.NewGuid().ToString("N");
            string xlonName = "LON-test-" + Guid.NewGuid().ToString("N");
            string logPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Remembered so that finally deletes only the parent keys this run created.
            bool softwareExisted = Registry.LocalMachine.OpenSubKey("Software") != null;
            bool lonWorksExisted = Registry.LocalMachine.OpenSubKey(@"Software\LonWorks") != null;
            ILonConnection connection = null;
            try
            {
                // Only the XLon case writes a registry entry; the SNI device name is taken from
                // the pool's list without one.
                if (!sni)
                {
                    using (RegistryKey key = Registry.LocalMachine.CreateSubKey(registryKey))
                        key.SetValue("device name", xlonName);
                }

                string[] names = LonDriverPool.GetAvailableDeviceNames();
                // For SNI the first name with the SNI prefix is taken; for XLon exactly one listed
                // name must equal the generated one, showing the registry entry was read.
                string name = sni ? names.First(n => n.StartsWith(SniLonConnection.SNI_NAME)) : names.Single(n => n == xlonName);
                connection = LonDriverPool.GetOrCreateConnection(name);
                Assert.IsType(sni ? typeof(SniLonConnection) : typeof(XLonConnection), connection);
                // The pool caches by name, so asking again returns the same instance.
                Assert.Same(connection, LonDriverPool.GetOrCreateConnection(name));
                connection.TryOpen(CultureInfo.InvariantCulture);
                Assert.Equal(Status.Open, connection.Status);

                // Logging is switched on so the log-file check further down has a file to read.
                var layer = new RciLayer(connection) { LogEnabled = true, LogPath = logPath };
                var received = new Received(layer);

                layer.Send(new RciMessageIdle { Subnet = 2, NextEventOrdinal = 7, CurrentShoot = 2, CurrentPractice = 3, TargetCode = 12, FireKind = GroupFireKind.Series });
                layer.Send(new RciMessageGetSetSettingCardinal { Index = 5, Data = 1234 });
                layer.Send(new RciShot
                {
                    EventKind = RciCommandLogEvent.LogEntryEventKind.OwnShot, ScoreFormat = ScoreFormat.TenthRing, Score = 10.5,
                    ScoreFormat2 = ScoreFormat.HundrethRing, Score2 = 9.03,
                    ShotNumber = 3, CoordinateX = 1.5f, CoordinateY = -2.25f, OverTime = TimeSpan.FromSeconds(300),
                    TimeMark = new DateTime(DateTime.Now.Year, 3, 5, 14, 30, 0)
                });
                layer.Send(new RciPracticeHeader
                {
                    EventKind = RciCommandLogEvent.LogEntryEventKind.PracticeHeader, LaneNumber = 4, Legalisation = 2,
                    FirerNumber = 123456, Specific = 0x123456, CustomerNeeds = 0x10001, PracticeId = 9
                });

                // Comparing object arrays checks values and boxed types together, so Subnet must
                // come back as a byte and the counters as ushort.
                var idle = received.Get<RciMessageIdle>("Idle");
                Assert.Equal(new object[] { (byte)2, (ushort)7, (ushort)2, (ushort)3, (ushort)12, GroupFireKind.Series },
                    new object[] { idle.Subnet, idle.NextEventOrdinal, idle.CurrentShoot, idle.CurrentPractice, idle.TargetCode, idle.FireKind });

                var setting = received.Get<RciMessageGetSetSettingCardinal>("CardinalSetting");
                // A cardinal setting raises both CardinalSettingReceived and SettingReceived with
                // the same command instance.
                Assert.Same(setting, received.Get<RciMessageGetSetSettingCardinal>("Setting"));
                Assert.Equal((ushort)5, setting.Index);
                Assert.Equal((ushort)1234, setting.Data);

                var shot = received.Get<RciShot>("OwnShot");
                // An own shot likewise raises both OwnShotReceived and ShotReceived with one
                // instance.
                Assert.Same(shot, received.Get<RciShot>("Shot"));
                Assert.Equal(10.5, shot.Score);
                Assert.Equal(9.03, shot.Score2);
                Assert.Equal((ushort)3, shot.ShotNumber);
                Assert.Equal(1.5f, shot.CoordinateX);
                Assert.Equal(-2.25f, shot.CoordinateY);
                Assert.Equal(TimeSpan.FromSeconds(300), shot.OverTime);
                // The expected time mark is built from the current year, the same way as the one
                // sent.
                Assert.Equal(new DateTime(DateTime.Now.Year, 3, 5, 14, 30, 0), shot.TimeMark);

                var header = received.Get<RciPracticeHeader>("PracticeHeader");
                Assert.Equal((ushort)4, header.LaneNumber);
                Assert.Equal((ushort)2, header.Legalisation);
                // The header's firer number, specific and customer needs come back as uint, so the
                // expected values carry the u suffix.
                Assert.Equal(123456u, header.FirerNumber);
                Assert.Equal(0x123456u, header.Specific);
                Assert.Equal(0x10001u, header.CustomerNeeds);
                Assert.Equal((ushort)9, header.PracticeId);

                // the whole command log is rewritten after each command: read it without blocking the writer
                string log = "";
                // The file is opened with FileShare.ReadWrite so the layer can keep writing; an
                // IOException while it is busy is swallowed and the read retried, and on timeout
                // the last text read is the failure message.
                Assert.True(SpinWait.SpinUntil(() =>
                {
                    try
                    {
                        using (var reader = new StreamReader(new FileStream(Path.Combine(logPath, "RciCommandLog.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                            log = reader.ReadToEnd();
                    }
                    catch (IOException) { }
                    // Waits for the practice header, the last command sent, before checking for
                    // the other two.
                    return log.Contains("RciPracticeHeader");
                }, Wait), log);
                Assert.Contains("RciMessageIdle", log);
                Assert.Contains("RciShot", log);

                // both drivers report a version
                Assert.DoesNotContain("''", LonDriverPool.GetVersion());
            }
            finally
            {
                // The status check after finally expects RemoveConnection to leave the connection
                // closed.
                if (connection != null) LonDriverPool.RemoveConnection(connection);
                if (!sni) Registry.LocalMachine.DeleteSubKeyTree(registryKey, false);
                // Parents are listed deepest first because DeleteSubKey cannot remove a key that
                // still has subkeys; Software is added only when this run created it.
                var made = lonWorksExisted ? new string[0] : new[] { @"Software\LonWorks\DeviceDrivers", @"Software\LonWorks" };
                foreach (string key in softwareExisted ? made : made.Concat(new[] { "Software" }))
                {
                    try { Registry.LocalMachine.DeleteSubKey(key, false); }
                    catch (InvalidOperationException) { } // still holds another run's device
                }
                // The log folder is deleted recursively with the command log inside it.
                if (Directory.Exists(logPath)) Directory.Delete(logPath, true);
            }
            // Reached only when the try block succeeded, so connection is not null here.
            Assert.Equal(Status.Closed, connection.Status);
        }

        [Fact]
        public void RciLayerSendsToTheConnectionItWasLastGiven()
        {
            // Each fresh name gives its own pooled connection.
            ILonConnection first = LonDriverPool.GetOrCreateConnection("LON-first-" + Guid.NewGuid().ToString("N"));
            ILonConnection second = LonDriverPool.GetOrCreateConnection("LON-second-" + Guid.NewGuid().ToString("N"));
            try
            {
                first.TryOpen(CultureInfo.InvariantCulture);
                second.TryOpen(CultureInfo.InvariantCulture);
                int firstFrames = 0;
                // Counts frames arriving on the first connection; after the switch this must stay
                // at one, the echo of the first idle.
                first.LonMessageReceived += (s, m) => Interlocked.Increment(ref firstFrames);
                var idles = new BlockingCollection<RciCommand>();
                var layer = new RciLayer(first);
                layer.IdleReceived += (s, e) => idles.Add(((RciCommandEventArgs)e).RciCommand);

                layer.Send(new RciMessageIdle());
                // Confirms the first idle made the round trip before the connection is switched.
                Assert.True(idles.TryTake(out _, Wait));

                // Assigning LonConnection redirects the layer's later sends to the second
                // connection.
                layer.LonConnection = second;
                layer.Send(new RciMessageIdle());
                Assert.True(idles.TryTake(out _, Wait), "the idle did not come back through the new connection");
                Assert.Equal(1, firstFrames);

                // a queue handler that fails on the sender's thread costs that command only: later ones are still sent
                Thread caller = Thread.CurrentThread;
                int handled = 0;
                // Throws only on the first call made from a thread other than the test thread, so
                // only the sending side sees the failure.
                layer.SenderMessageQueueChanged += (s, e) =>
                {
                    if (Thread.CurrentThread != caller && Interlocked.Increment(ref handled) == 1) throw new InvalidOperationException();
                };
                layer.Send(new RciMessageIdle());
                layer.Send(new RciMessageIdle());
                // One idle is enough: the send hit by the failing handler may be lost, but the
                // other must still come back.
                Assert.True(idles.TryTake(out _, Wait), "the sender stopped after a failing handler");
            }
            finally
            {
                LonDriverPool.RemoveConnection(first);
                LonDriverPool.RemoveConnection(second);
            }
        }

        [Fact]
        public void SendingOnAConnectionNotOpenThrowsNamingTheDevice()
        {
            // Covers both kinds: a unique plain name and an SNI name with a suffix.
            foreach (string name in new[] { "LON-closed-" + Guid.NewGuid().ToString("N"), SniLonConnection.SNI_NAME + "9" })
            {
                ILonConnection connection = LonDriverPool.GetOrCreateConnection(name);
                try
                {
                    connection.TryOpen(CultureInfo.InvariantCulture);
                    connection.Close();
                    // Assert.Throws<Exception> passes only for exactly System.Exception, not a
                    // subclass.
                    var error = Assert.Throws<Exception>(() => connection.Send(new RciMessageIdle().GetMessage()));
                    Assert.Contains(name, error.Message);
                }
                finally
                {
                    LonDriverPool.RemoveConnection(connection);
                }
            }
        }
    }
}
