/*
 * Diagnostic log event whose payload is a filler byte followed by a numeric code naming what
 * happened. The codes range from aborted practices through target-box tests to malfunction and
 * log-cleared markers. EventKind is fixed to the diagnostic kind. Writing and parsing keep the
 * same layout: one filler byte, then the code.
 */
using Bravorio.Legacy.Common.RciLayer.Program;

namespace Bravorio.Legacy.Common.RciLayer.LogEvents
{
    public class RciDiagnosticEntry : RciCommandLogEvent
    {
        /// <summary>
        /// Values are the numbers carried in the message, grouped in ranges; a received number with
        /// no matching member still casts to DiagCode, it just has no name.
        /// </summary>
        public enum DiagCode
        {
            PracticeAbortedByOperator = 0,
            AbortedWrongPracticeChosen = 1,
            AbortedPracticeNotPayed = 2,
            AbortedTargetMalfunction = 3,
            AbortedWeaponMalfunction = 4,
            AbortedTimeElapsed = 5,
            AbortedGeneral = 9,
            TargetBoxRestart = 1000,
            TargetBoxMemoryTest = 1014,
            TargetBoxTargetTest = 1015,
            TargetBoxFetTest = 1016,
            TargetBoxVersion = 1024,
            TargetBoxFactorySetup = 1034,
            TargetBoxReportSetup = 1035,
            TargetBoxInstallSetup = 1036,
            TargetBoxSwitchTgDriver = 1037,
            TargetBoxChangeTgFigure = 1038,
            FetSetMode = 1044,
            FedSendUp = 1045,
            FetSendDown = 1046,
            FetReportStatus = 1047,
            ShootHeader = 2000,
            ShootFooter = 2001,
            MonitorDeadstart = 5000,
            FreeListNotOk = 5001,
            HeapSizeNotOk = 5002,
            LowPower = 5003,
            LogClearedByOperator = 6000,
            AllowableMalfunctionRepeate = 7001,
            AllowableMalfunctionComplete = 7002,
            NonAllowableMalfunctionRepeate = 7004,
            NonAllowableMalfunctionComplete = 7005,
            ComputeSeries = 7007,
        }

        public DiagCode Code { get; set; }

        public override LogEntryEventKind EventKind
        {
            get { return LogEntryEventKind.DiagnosticLogEntry; }
        }

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            // The filler keeps the code at the offset the parser expects after it skips one byte.
            messageHelper.AppendFillerByte();
            messageHelper.Append((ushort)Code);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            // Discards the filler byte so the next read lands on the code.
            messageHelper.ReadByte();
            Code = (DiagCode)messageHelper.ReadCardinal();
        }

        public override string ToString()
        {
            // Prints EventKind, not Code.
            return base.ToString() + GetType().Name + string.Format(" {0}", EventKind);
        }
    }
}
