/*
 * Event data carrying one RciCommand, fixed at construction because its setter is private.
 */
using System;

namespace Bravorio.Legacy.Common.RciLayer.Program
{
    public class RciCommandEventArgs:EventArgs
    {
        public RciCommandEventArgs(RciCommand rciCommand)
        {
            RciCommand = rciCommand;
        }

        public RciCommand RciCommand { get; private set; }
    }
}
