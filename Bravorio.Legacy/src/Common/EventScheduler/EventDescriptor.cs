/*
 * Holds one queued event for EventScheduler: the handler with its arguments, when it next runs and
 * the repeat interval, with TimeSpan.MinValue meaning no repeat.
 */
using System;

namespace Bravorio.Legacy.Common.EventScheduler
{
   internal class EventDescriptor
   {
      public EventHandler EventHandler { get; set; }
      public Object Sender { get; set; }
      public EventArgs Args { get; set; }
      public DateTime NextExecutionTime { get; set; }
      public TimeSpan CycleTime { get; set; }
   }
}
