/*
 * Keeps a non-negative count that steps by one and reports each change through ValueChanged.
 * Stepping past long.MaxValue wraps to zero, and stepping below zero stays at zero; both raise
 * OverflowOccured. Locked blocks only the Value setter, so Increment and Decrement keep working
 * while locked.
 */
using System;

using Bravorio.Legacy.Common.BravorioClock.Controller;

namespace Bravorio.Legacy.Common.BravorioClock
{
    internal class BravorioClock
    {
        private long value;
        internal long Value
        {
            get { return value; }
            set
            {
                // While locked, writes are dropped silently and raise no event.
                if (Locked) return;

                // Here value is the setter's incoming value, and the event fires before the field
                // is assigned, so a handler that reads Value at this moment sees the previous
                // count.
                OnValueChanged(new BravorioTimerEventArgs(value));
                this.value = value;
            }
        }

        private bool locked;
        internal bool Locked
        {
            get { return locked; }
            set { locked = value; }
        }

        internal BravorioClock()
        {
            value = 0;
            locked = false;
        }

        internal void Increment()
        {
            if (value < long.MaxValue) value++;
            else
            {
                // Overflow is reported before ValueChanged, so TimerController has already stopped
                // when the wrapped 0 is published.
                value = 0;
                OnOverflowOccured(new EventArgs());
            }
            OnValueChanged(new BravorioTimerEventArgs(value));
        }

        internal void Decrement()
        {
            if (value <= 0)
            {
                value = 0;
                OnOverflowOccured(new EventArgs());
            }
            else value--;
            
            OnValueChanged(new BravorioTimerEventArgs(value));
        }

        internal event EventHandler OverflowOccured;
        void OnOverflowOccured(EventArgs eventArgs)
        {
            if (OverflowOccured != null) OverflowOccured(this, eventArgs);
        }

        internal event BravorioTimerEventHandler ValueChanged;
        void OnValueChanged(BravorioTimerEventArgs eventArgs)
        {
            if (ValueChanged != null) ValueChanged(this, eventArgs);
        }
    }
}
