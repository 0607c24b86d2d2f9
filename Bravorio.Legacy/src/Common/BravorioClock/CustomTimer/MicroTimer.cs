using System;
using System.Threading;

namespace Bravorio.Legacy.Common.BravorioClock.CustomTimer
{
    /// <summary>
    /// Raises <see cref="MicroTimerElapsed"/> every interval from a background thread, timed by a
    /// <see cref="MicroStopwatch"/>. Between ticks the thread waits instead of spinning.
    /// </summary>
    public class MicroTimer
    {
        private readonly long intervalMicroseconds;
        private readonly object sync = new object();
        private ManualResetEvent stopSignal; // set by Stop(); null while stopped

        public event MicroTimerElapsedEventHandler MicroTimerElapsed;

        public MicroTimer(long intervalMicroseconds)
        {
            this.intervalMicroseconds = intervalMicroseconds;
        }

        public void Start()
        {
            lock (sync)
            {
                if (stopSignal != null) return;
                ManualResetEvent signal = new ManualResetEvent(false);
                stopSignal = signal;
                Thread thread = new Thread(() => Run(signal));
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>
        /// Stops raising the event. Does not wait for the timer thread, so it may be called from the elapsed handler.
        /// </summary>
        public void Stop()
        {
            lock (sync)
            {
                if (stopSignal == null) return;
                stopSignal.Set();
                stopSignal = null;
            }
        }

        private void Run(ManualResetEvent signal)
        {
            MicroStopwatch stopwatch = new MicroStopwatch();
            stopwatch.Start();
            long due = intervalMicroseconds;

            while (!signal.WaitOne(MillisecondsUntil(due, stopwatch)))
            {
                if (stopwatch.ElapsedMicroseconds < due) continue;
                due += intervalMicroseconds;

                MicroTimerElapsedEventHandler handler = MicroTimerElapsed;
                if (handler != null) handler(this, new MicroTimerEventArgs());
            }
        }

        private static int MillisecondsUntil(long dueMicroseconds, MicroStopwatch stopwatch)
        {
            long remaining = dueMicroseconds - stopwatch.ElapsedMicroseconds;
            return remaining <= 0 ? 0 : (int)((remaining + 999) / 1000);
        }
    }
}
