/*
 * Extends Stopwatch with elapsed time in microseconds, and refuses to construct without a
 * high-resolution counter.
 */
using System;
using System.Diagnostics;

namespace Bravorio.Legacy.Common.BravorioClock.CustomTimer
{
    public class MicroStopwatch : Stopwatch
    {
        /// <summary>
        /// Microseconds per counter tick. With a frequency of 10,000,000 per second this is 0.1, so
        /// 5,000,000 elapsed ticks read as 500,000.
        /// </summary>
        readonly double _microSecPerTick =
            1000000D / Stopwatch.Frequency;

        public MicroStopwatch()
        {
            if (!Stopwatch.IsHighResolution)
            {
                throw new Exception("On this system the high-resolution " +
                                    "performance counter is not available");
            }
        }

        public long ElapsedMicroseconds
        {
            get
            {
                return (long)(ElapsedTicks * _microSecPerTick);
            }
        }
    }
}
