using System;

namespace Bravorio.Legacy.Common.RciLayer.Program
{
    public class RciConstants
    {
        public const UInt16 cFirerName = 0; // R/W firer name
        public const UInt16 cFirerId = 1; // R/W firer id
        public const UInt16 cDemoMode = 14; // R  demo mode
        public const UInt16 cReportStatus = 50; // RW terminal reports status
        public const UInt16 cLogStatus = 53; // RW status log
        public const UInt16 cRetransmitLogDataSpecific = 55; // W start specific transmitting of logs
        public const UInt16 cRetransmitLogDataEntire = 56; // W start entire transmitting of logs
        public const UInt16 cLogEvent = 60; // W log event message
        public const UInt16 cClearDisplay = 64; // RW clear terminal display
        public const UInt16 cIdle = 65; // R idle status
        public const UInt16 cPrepareNextShot = 67; // RW prepare pc for new shot
        public const UInt16 cNation = 90; // RW nation
        public const UInt16 cSetBarcode = 106; // R target barcode number
        public const UInt16 CPcHardcopy = 95; // W pc prints hardcopy

        public const UInt16 cGetSetSetting = 113; // RW get or set setting

        public const UInt16 cPrintMessage = 126; // W message send's to diplay
        public const UInt16 cTargetChangedMessage = 138;

        public const UInt16 cGetProgramName = 139;
        public const UInt16 cGetProgramVersion = 91;
    }
}
