/*
 * Base for RCI log-event commands (code 60). After the common header it sends a sequence number,
 * then a time mark in 10 ms units counted from 1 January of that year, then a one-byte event kind.
 * ParseMessage reads these fields in the same order GetMessageIntern writes them, so the two
 * methods must change together.
 */
using Bravorio.Legacy.Common.RciLayer.Program;
using System;
using System.Linq;
using System.Text;

namespace Bravorio.Legacy.Common.RciLayer
{
    public abstract class RciCommandLogEvent : RciCommand
    {
        #region Enums
        /// <summary>
        /// Members take implicit values from 0 in declaration order, and EventKind is sent as that
        /// one byte. So PracticeHeader is 0, AceBestShot 13, FiringDistances 24 and
        /// PracticeHeaderExtension 29, and inserting or reordering members shifts every later code.
        /// </summary>
        public enum LogEntryEventKind
        {
            //from the Rci documentations, i let the number start with zero
            PracticeHeader,
            ImpactsMarkIonly,
            BestShotInSequenceSeriesOnly,
            OwnShot,
            CrossShotMarkerMarkIonly,
            PracticeTrailerTotal,
            PrintingInfoMarkIonly,
            GroupTrailerSubtotal,
            GroupHeader,
            FirerId,
            CrossShot,
            DiagnosticLogEntry,
            IllegalShot,
            //Ace Systems and Speed Shot
            AceBestShot,
            AceOwnShot,
            AceCrossShot,
            AceIllegalShot,
            AdvanceShot,
            PracticeChange,
            HiddenMissHistorical,
            LaneState,
            IntermediateTotal,
            AceHiddenMissNeverUsed,
            Undefined,
            //since Protocol V1.04
            FiringDistances,
            ShootHeader,
            ShootTrailer,
            ParameterContextInformation,
            HistoricProperty,
            PracticeHeaderExtension,
        }
        #endregion

        #region Private Fields
        #endregion

        #region Constructors
        public RciCommandLogEvent()
        {
        }

        public RciCommandLogEvent(RciCommandLogEvent rciCommandLogEvent)
            : base(rciCommandLogEvent)
        {
            this.LogSequenceNumber = rciCommandLogEvent.LogSequenceNumber;
            this.TimeMark = rciCommandLogEvent.TimeMark;
            this.EventKind = rciCommandLogEvent.EventKind;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Fixed at 60. The setter discards values, so the Command read by the base parse or copied
        /// by the copy constructor is ignored.
        /// </summary>
        public override ushort Command
        {
            get
            {
                return 60;
            }
            set
            {
            }
        }

        public int LogSequenceNumber { get; private set; }

        public DateTime TimeMark { get; set; }

        public virtual LogEntryEventKind EventKind { get; set; }

        #endregion

        #region Methods
        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append(" LogSequenceNumber: ");
            result.Append(this.LogSequenceNumber);
            result.Append(" EventKind: ");
            result.Append(Enum.GetName(typeof(LogEntryEventKind), this.EventKind));
            return base.ToString() + GetType().Name + result.ToString();
        }

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.AppendCardinal(this.LogSequenceNumber);
            uint log;
            // One tick is 100 ns, so dividing by 100000 gives 10 ms units and truncates the rest.
            // 1 January 00:00:01.230 gives 12,300,000 ticks, sent as 123. A full year of 366 days
            // stays below the uint range.
            log = (uint)((this.TimeMark.Subtract(new DateTime(this.TimeMark.Year, 1, 1))).Ticks / 100000);
            //convert to 10 ms ticks
            messageHelper.AppendLongcard(log);
            messageHelper.Append((byte)this.EventKind);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            LogSequenceNumber = messageHelper.ReadCardinal();
            uint log = messageHelper.ReadLongcard();
            DateTime now = DateTime.Now;
            // The year comes from the local clock at parse time, not from the message; 123 is read
            // back as 1,230 ms after 1 January of the current year.
            TimeMark = new DateTime(now.Year, 1, 1).AddMilliseconds(10.0 * log);
            EventKind = (LogEntryEventKind)messageHelper.ReadByte();
        }
        #endregion
    }
}
