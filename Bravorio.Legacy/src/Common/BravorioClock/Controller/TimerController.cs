/*
 * Drives a BravorioClock from a MicroTimer and publishes every change both as an event and as a
 * UDP broadcast. On each tick the clock counts up or down according to Direction. The clock's
 * ValueChanged is caught here and stamped with Id, Enabled and whether the value equals
 * AlarmValue. It is then raised again as ValueChanged and sent through TimerBroadcaster. Start
 * locks the clock so that outside Value writes are ignored while running, Stop unlocks it, and a
 * clock overflow calls Stop.
 */
using Bravorio.Legacy.Common.BravorioClock.ClockConnector;
using Bravorio.Legacy.Common.BravorioClock.CustomTimer;
using System;

namespace Bravorio.Legacy.Common.BravorioClock.Controller
{
    public class TimerController : ITimeController
    {
        public enum TimerFormatEnumeration
        {
            HoursMinutesAndSeconds = 0,
            OnlySeconds = 1
        }

        public const string UP = "Up";
        public const string DOWN = "Down";

        private const double INTERVAL = 1000;
        public const string TIMERFORMAT_HOURSMINUTESANDSECONDS = "HH:mm:ss";
        public const string TIMERFORMAT_ONLYSECONDS = "sss";

        private bool enabled;

        #region Properties

        private BravorioClock InternalBravorioClock { get; set; }

        private MicroTimer internalDriver { get; set; }

        private TimerBroadcaster Broadcaster { get; set; }

        public CountDirection Direction { get; set; }

        /// <summary>
        /// Maps Direction to "Up" and "Down". Any other string, including other casing, sets Up.
        /// </summary>
        public String CountDirectionAsString
        {
            get
            {
                switch (Direction)
                {
                    case CountDirection.Up:
                        return UP;
                    case CountDirection.Down:
                        return DOWN;
                    default:
                        return UP;
                }
            }
            set
            {
                switch (value)
                {
                    case UP:
                        Direction = CountDirection.Up;
                        break;
                    case DOWN:
                        Direction = CountDirection.Down;
                        break;
                    default:
                        Direction = CountDirection.Up;
                        break;
                }
            }
        }
        #endregion

        #region Event handling

        public event BravorioTimerEventHandler ValueChanged;
        void OnValueChanged(BravorioTimerEventArgs e)
        {
            // Broadcasting runs after the local handlers, so a handler that throws keeps the
            // package from being sent.
            if (ValueChanged != null) ValueChanged(this, e);
            Broadcaster.SendTimePackage(new TimerPackage(e.TimerId, e.TimerValue, e.Alarm));
        }

        public event BravorioTimerEventHandler EnabledChanged;
        void OnEnabledChanged(BravorioTimerEventArgs e)
        {
            if (EnabledChanged != null) EnabledChanged(this, e);
        }
        #endregion

        #region Constructors

        public TimerController(int portToBroadcast)
        {
            Id = Guid.NewGuid();

            InternalBravorioClock = new BravorioClock();
            Direction = CountDirection.Up;

            // These subscriptions route every clock change, including outside Value writes, into
            // OnValueChanged and the broadcaster.
            InternalBravorioClock.ValueChanged += new BravorioTimerEventHandler(InternalBravorioClock_ValueChanged);
            InternalBravorioClock.OverflowOccured += new EventHandler(InternalBravorioClock_OverflowOccured);

            Broadcaster = new TimerBroadcaster(portToBroadcast);

            internalDriver = new CustomTimer.MicroTimer(1000000);
            internalDriver.MicroTimerElapsed += microTimer_MicroTimerElapsed;
        }
        #endregion

        #region Instance variables

        public long Value
        {
            get { return InternalBravorioClock.Value; }
            // Ignored while running, because Start locks the clock. When a write is accepted, it
            // is broadcast through the clock's ValueChanged.
            set { InternalBravorioClock.Value = value; }
        }

        public long AlarmValue { get; set; }

        public bool AlarmHit
        {
            get
            {
                // Compares for exact equality only, so once the count moves past AlarmValue this
                // reads false again.
                if (Value == AlarmValue) return true;
                return false;
            }
        }
        public Guid Id { get; set; }

        public bool Enabled
        {
            get { return enabled; }
            private set
            {
                // The field is assigned first, so the event arguments report the new state. Their
                // TimerId is left unset.
                enabled = value; OnEnabledChanged(new BravorioTimerEventArgs(Value, AlarmHit, Enabled));
            }
        }
        #endregion

        #region Instance methods

        public void Start()
        {
            if (internalDriver != null)
            {
                Enabled = true;
                InternalBravorioClock.Locked = true;
                internalDriver.Start();
            }
        }

        public void Stop()
        {
            // Also reached from the overflow handler, so this can run inside a tick callback.
            internalDriver.Stop();
            Enabled = false;
            InternalBravorioClock.Locked = false;
        }

        public void SetValueFromDatetime(DateTime value)
        {
            // Seconds since midnight; the date and milliseconds are dropped. Example: 01:02:03
            // gives 3600 + 120 + 3 = 3723.
            Value = value.Hour * 60 * 60 + value.Minute * 60 + value.Second;
        }

        #endregion

        #region Callback methods

        private void InternalBravorioClock_ValueChanged(object sender, BravorioTimerEventArgs e)
        {
            e.TimerId = Id;
            e.Enabled = Enabled;
            // Uses the event's own value rather than Value, because during a Value write the
            // clock's field is not yet updated when the event fires.
            e.Alarm = e.TimerValue == AlarmValue;
            OnValueChanged(e);
        }

        private void InternalBravorioClock_OverflowOccured(object sender, EventArgs e)
        {
            Stop();
        }

        private void microTimer_MicroTimerElapsed(object sender, MicroTimerEventArgs timerEventArgs)
        {
            if (InternalBravorioClock != null)
            {
                // An unrecognised Direction counts up, the same default as the string mapping.
                switch (Direction)
                {
                    case CountDirection.Up:
                        InternalBravorioClock.Increment();
                        break;
                    case CountDirection.Down:
                        InternalBravorioClock.Decrement();
                        break;
                    default:
                        InternalBravorioClock.Increment();
                        break;
                }
            }
        }

        #endregion
    }
}
