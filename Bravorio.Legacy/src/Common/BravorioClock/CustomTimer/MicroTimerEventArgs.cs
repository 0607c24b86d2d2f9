using System;

namespace Bravorio.Legacy.Common.BravorioClock.CustomTimer
{
    /// <summary>
    /// Arguments of <see cref="MicroTimer.MicroTimerElapsed"/>.
    /// </summary>
    public class MicroTimerEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Represents the method that will handle <see cref="MicroTimer.MicroTimerElapsed"/>.
    /// </summary>
    public delegate void MicroTimerElapsedEventHandler(object sender, MicroTimerEventArgs timerEventArgs);
}
