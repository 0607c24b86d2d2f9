/*
 * Carries a timer reading to event handlers. Only code in the same assembly can change the
 * properties after construction, and TimerController uses this to stamp the id, enabled state and
 * alarm flag onto arguments that the clock created.
 */
using System;

namespace Bravorio.Legacy.Common.BravorioClock.Controller
{
    public class BravorioTimerEventArgs : EventArgs
    {
        public Guid TimerId { get; internal set; }
        public long TimerValue { get; internal set; }
        public bool Alarm { get; internal set; }
        public bool Enabled { get; internal set; }

        public BravorioTimerEventArgs(long value)
        {
            TimerValue = value;
            Alarm = false;
        }

        public BravorioTimerEventArgs(long value, bool alarm, bool enabled)
        {
            TimerValue = value;
            Alarm = alarm;
            Enabled = enabled;
        }
    }
}
