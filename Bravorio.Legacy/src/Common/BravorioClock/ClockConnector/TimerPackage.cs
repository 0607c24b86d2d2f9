using System;
using System.Text;

namespace Bravorio.Legacy.Common.BravorioClock.ClockConnector
{
    /// <summary>
    /// This object is received/send for shot timer communication
    /// </summary>
    public class TimerPackage
    {
        private const int TimerPackageLength = 30;

        private const int HeaderByteOffset = 0;
        private const int HeaderLenght = 5;

        private const int IdOffset = 5;
        private const int IdLength = 16;

        private const int ValueOffset = 21;
        private const int ValueLength = 8;

        private const int AlarmOffset = 29;
        private const int AlarmLength = 1;

        /// <summary>
        /// Byte for Header
        /// </summary>
        readonly byte[] HeaderByte = new byte[] { 0xc0, 0x8b, 0x32, 0x8a, 0xbe };

        /// <summary>
        /// Id of this timer
        /// </summary>
        public Guid TimerId { get; private set; }

        /// <summary>
        /// Current value in Milliseconds (can be negative)
        /// </summary>
        public long Value { get; private set; }

        /// <summary>
        /// Is value out of range, alarm
        /// </summary>
        public bool Alarm { get; private set; }

        /// <summary>
        /// checks if package is complete
        /// </summary>
        public bool Complete { get; private set; }

        /// <summary>
        /// Constructs timer package
        /// </summary>
        public TimerPackage()
        {
            Value = 0;
            Alarm = false;
        }

        /// <summary>
        /// Constructs timer package
        /// </summary>
        /// <param name="timerGuid"></param>
        /// <param name="value"></param>
        /// <param name="alarm"></param>
        public TimerPackage(Guid timerGuid, long value, bool alarm)
        {
            TimerId = timerGuid;
            Value = value;
            Alarm = alarm;
        }

        /// <summary>
        /// Parses the resulting message from a BravorioTimer and sets the corresponding properties
        /// </summary>
        /// <param name="byteArray">Byte array as received from the timer</param>
        /// <returns>Returns if parsing successful</returns>
        public bool ParseTimerPackage(byte[] byteArray)
        {
            try
            {
                if (byteArray.Length != TimerPackageLength)
                    return false;

                for (int i = 0; i < HeaderLenght; i++)
                    if (byteArray[HeaderByteOffset + i] != HeaderByte[i])
                        return false;

                //Guid can not be parsed from int, thus we pass an array blockwise
                byte[] guidBytes = new byte[IdLength];
                Buffer.BlockCopy(byteArray, IdOffset, guidBytes, 0, IdLength);

                //get timers guid, timer value, alarm boolean
                TimerId = new Guid(guidBytes);
                Value = BitConverter.ToInt64(byteArray, ValueOffset);
                Alarm = BitConverter.ToBoolean(byteArray, AlarmOffset);

                CheckComplete();
                return Complete;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets Complete flag
        /// </summary>
        private void CheckComplete()
        {
            bool allRead = true;

            if (TimerId == null)
            {
                allRead = false;
            }

            Complete = allRead;
        }

        /// <summary>
        /// Returns package content as byte array (30 Byte)
        /// </summary>
        /// <returns></returns>
        public byte[] GetTimerPackageContentAsByteArray()
        {
            byte[] byteArray = new byte[TimerPackageLength];

            Buffer.BlockCopy(HeaderByte, 0, byteArray, 0, HeaderLenght); //5 bytes header for identification
            Buffer.BlockCopy(TimerId.ToByteArray(), 0, byteArray, IdOffset, IdLength); //16 byte guid
            Buffer.BlockCopy(BitConverter.GetBytes(Value), 0, byteArray, ValueOffset, ValueLength); //8 byte value
            Buffer.BlockCopy(BitConverter.GetBytes(Alarm), 0, byteArray, AlarmOffset, AlarmLength); //is this value out of range

            return byteArray;
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Guid: ");
            sb.Append(TimerId);
            sb.Append("Value: ");
            sb.Append(Value.ToString());
            sb.Append(" Alarm: ");
            sb.Append(Alarm);

            return sb.ToString();
        }
    }
}
