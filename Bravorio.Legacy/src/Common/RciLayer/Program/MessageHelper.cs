/*
 * Builds and parses the byte buffer for an RCI command. Append methods add booleans, bytes,
 * big-endian 16-, 24- and 32-bit values, zero-terminated strings and floats to the end of a list.
 * Read methods take values from a shared read position and move it forward, while Fetch methods
 * look at that position without moving it. Assigning Message replaces the buffer with a copy of
 * the given bytes and resets the position to zero, so a received message must be assigned before
 * any reading. Try variants check that enough bytes remain and give a default instead of indexing
 * past the end. Appends never move the read position.
 */
using System;

namespace Bravorio.Legacy.Common.RciLayer.Program
{

    // This class keeps the current 'data stream' for an rci command
    // The second pointer 'read' is used to read in information

    public class MessageHelper
    {
        /// <summary>
        /// The getter builds a new array on every call, so changing the returned array does not
        /// change the buffer.
        /// </summary>
        public byte[] Message
        {
            get { return mMessage.ToArray(); }
            set
            {
                mMessage = new System.Collections.Generic.List<Byte>();
                mMessage.AddRange(value);
                //some values in the message are read in the rci commands so we have to reset the position to get the right values
                ReadPosition = 0;
            }
        }

        /// <summary>
        /// Index of the next byte to read, shared by all Read and Fetch methods. Plain Read and
        /// Fetch calls do not check it, so a position at or past the end throws
        /// ArgumentOutOfRangeException from the list indexer.
        /// </summary>
        Int32 ReadPosition;
        /// <summary>
        /// Lets callers skip or rewind within the buffer. There is no range check; after moving
        /// past the end, the Try methods return their defaults.
        /// </summary>
        public void SetPosition(Int32 newPosition)
        {
            ReadPosition = newPosition;
        }


        private System.Collections.Generic.List<Byte> mMessage = new System.Collections.Generic.List<Byte>();

        public void Append(Boolean data)
        {
            mMessage.Add((Byte)(data ? 1 : 0));
        }

        /// <summary>
        /// Any nonzero amount, including fractions such as 0.5 or negative values, is written as 1.
        /// </summary>
        public void AppendBoolean(Decimal data)
        {
            mMessage.Add((Byte)(data != 0 ? 1 : 0));
        }

        /// <summary>
        /// Both values are cast to UInt64, so fractions are cut off and negative values throw
        /// OverflowException. For example, data 6 with mask 4 gives 6 &amp; 4 = 4 and writes 1,
        /// while mask 1 gives 0 and writes 0.
        /// </summary>
        public void AppendBoolean(Decimal data, Decimal bitMask)
        {
            UInt64 d = (UInt64)data;
            UInt64 b = (UInt64)bitMask;
            Append((Byte)((d & b) == 0 ? 0 : 1));
        }

        #region Read

        public Boolean ReadBoolean()
        {
            // Any nonzero byte counts as true, and the position moves forward by one.
            return mMessage[ReadPosition++] != 0;
        }

        public Boolean ReadBoolean(Decimal bitMask)
        {
            // For example, byte 0x05 with mask 4 is true and with mask 2 is false; the byte is
            // consumed either way.
            return (mMessage[ReadPosition++] & (UInt64)bitMask) != 0;
        }

        /// <summary>
        /// Needs only one remaining byte; if none remains, the position stays where it is and the
        /// default is returned.
        /// </summary>
        public Boolean TryReadBoolean(out Boolean value, Boolean defaultValue, Decimal bitMask)
        {
            if (ReadPosition < mMessage.Count)
            {
                value = ReadBoolean(bitMask);
                return true;
            }
            else
            {
                value = defaultValue;
                return false;
            }
        }

        public Boolean TryReadBoolean(out Boolean value, Boolean defaultValue)
        {
            // UInt32.MaxValue covers all eight bits of a byte, so this works like a plain nonzero
            // test.
            return TryReadBoolean(out value, defaultValue, UInt32.MaxValue);
        }

        public Boolean TryReadBoolean(out Boolean value, Decimal bitMask)
        {
            return TryReadBoolean(out value, false, bitMask);
        }

        public Boolean TryReadBoolean(out Boolean value)
        {
            return TryReadBoolean(out value, false, UInt32.MaxValue);
        }

        public Boolean TryReadBoolean(Boolean defaultValue)
        {
            Boolean buffer;

            if (TryReadBoolean(out buffer))
                return buffer;
            else
                return defaultValue;
        }
        #endregion Read

        #region Fetch

        /// <summary>
        /// Does not advance, so repeated calls return the same byte until a Read or SetPosition
        /// moves the position.
        /// </summary>
        public Boolean FetchBoolean()
        {
            return mMessage[ReadPosition] != 0;
        }

        public Boolean FetchBoolean(Decimal bitMask)
        {
            return (mMessage[ReadPosition] & (UInt64)bitMask) != 0;
        }

        public Boolean TryFetchBoolean(out Boolean value, Boolean defaultValue, Decimal bitMask)
        {
            if (ReadPosition < mMessage.Count)
            {
                value = FetchBoolean(bitMask);
                return true;
            }
            else
            {
                value = defaultValue;
                return false;
            }
        }

        public Boolean TryFetchBoolean(out Boolean value, Boolean defaultValue)
        {
            return TryFetchBoolean(out value, defaultValue, UInt32.MaxValue);
        }

        public Boolean TryFetchBoolean(out Boolean value, Decimal bitMask)
        {
            return TryFetchBoolean(out value, false, bitMask);
        }

        public Boolean TryFetchBoolean(out Boolean value)
        {
            return TryFetchBoolean(out value, false, UInt32.MaxValue);
        }

        #endregion Fetch


        #region Byte

        public void Append(Byte data)
        {
            mMessage.Add(data);
        }

        public void AppendByte(Decimal data)
        {
            // The decimal is truncated to a byte; values outside 0 to 255 throw OverflowException.
            Append((Byte)data);
        }

        // Appends filler bytes
        public void AppendFillerBytes(Int32 numberOfBytes)
        {
            // A count of zero or less adds nothing.
            for (Int32 i = 0; i < numberOfBytes; i++)
                mMessage.Add(0);
        }

        internal void AppendFillerByte()
        {
            AppendByte(0);
        }

        #region Read

        public Byte ReadByte()
        {
            return mMessage[ReadPosition++];
        }

        public Byte ReadByte(Decimal bitMask)
        {
            // For example, byte 0xF3 with mask 0x0F returns 0x03. A mask above 255 throws
            // OverflowException in the cast.
            return (Byte)(ReadByte() & (Byte)bitMask);
        }

        public Boolean TryReadByte(out Byte value, Byte defaultValue)
        {
            if (ReadPosition < mMessage.Count)
            {
                value = ReadByte();
                return true;
            }
            else
            {
                value = defaultValue;
                return false;
            }
        }

        public Boolean TryReadByte(out Byte value)
        {
            return TryReadByte(out value, 0);
        }

        /// <summary>
        /// Returns the given default when no byte remains.
        /// </summary>
        public UInt16 TryReadByte(Byte defaultValue)
        {
            Byte buffer;

            if (TryReadByte(out buffer))
                return buffer;
            else
                return defaultValue;
        }
        #endregion Read

        #region Fetch

        public Byte FetchByte()
        {
            return mMessage[ReadPosition];
        }

        public Boolean TryFetchByte(out Byte value, Byte defaultValue)
        {
            if (ReadPosition < mMessage.Count)
            {
                value = FetchByte();
                return true;
            }
            else
            {
                value = defaultValue;
                return false;
            }
        }

        public Boolean TryFetchByte(out Byte value)
        {
            return TryFetchByte(out value, 0);
        }

        #endregion Fetch

        #endregion Byte


        #region Cardinal

        /// <summary>
        /// Written high byte first, so 0x1234 is stored as 0x12 followed by 0x34.
        /// </summary>
        public void Append(UInt16 data)
        {
            mMessage.Add((Byte)(data >> 8));
            // MSB
            mMessage.Add((Byte)(data));
        }
        // LSB

        public void AppendCardinal(Decimal data)
        {
            Append((UInt16)data);
        }

        #region Read

        public UInt16 ReadCardinal()
        {
            // C# evaluates operands from left to right, so the first increment reads the high
            // byte. For example, bytes 0x12 and 0x34 give 0x1234, and the position moves forward
            // by two.
            return (UInt16)((mMessage[ReadPosition++] << 8) | mMessage[ReadPosition++]);
        }

        public UInt16 ReadCardinal(Decimal bitMask)
        {
            return (UInt16)(ReadCardinal() & (UInt16)bitMask);
        }

        public Boolean TryReadCardinal(out UInt16 value, UInt16 defaultValue)
        {
            // Checks that two bytes remain; with only one left, the default is returned and the
            // position does not move.
            if (ReadPosition + 1 < mMessage.Count)
            {
                value = ReadCardinal();
                return true;
            }
            else
            {
                value = defaultValue;
                return false;
            }
        }

        public Boolean TryReadCardinal(out UInt16 value)
        {
            return TryReadCardinal(out value, 0);
        }

        public UInt16 TryReadCardinal(UInt16 defaultValue)
        {
            UInt16 buffer;

            if (TryReadCardinal(out buffer))
                return buffer;
            else
                return defaultValue;
        }
        #endregion Read

        #region Fetch

        public UInt16 FetchCardinal()
        {
            // Same big-endian layout as ReadCardinal, but the position is left unchanged.
            return (UInt16)((mMessage[ReadPosition] << 8) | (mMessage[ReadPosition + 1]));
        }
        public Boolean TryFetchCardinal(out UInt16 value, UInt16 defaultValue)
        {
            if (ReadPosition + 1 < mMessage.Count)
            {
                value = FetchCardinal();
                return true;
            }
            else
            {
                value = defaultValue;
                return false;
            }
        }

        public Boolean TryFetchCardinal(out UInt16 value)
        {
            return TryFetchCardinal(out value, 0);
        }

        #endregion Fetch

        #endregion Cardinal



        #region Cardinal24

        /// <summary>
        /// Reads one high byte followed by a big-endian cardinal, which needs three remaining
        /// bytes. For example, 0x01, 0x02, 0x03 gives 0x010203. When fewer bytes remain, the
        /// default is returned without consuming anything.
        /// </summary>
        public UInt32 TryRead24Bit(UInt32 defaultValue)
        {
            if (ReadPosition + 2 < mMessage.Count)
                return ((UInt32)ReadByte() << 16) | ReadCardinal();
            else
                return defaultValue;
        }

        public void Append24Bit(UInt32 value)
        {
            // The value must fit in 24 bits; a larger high part does not fit the byte conversion
            // in AppendByte and throws OverflowException.
            AppendByte(value >> 16);
            AppendCardinal(value & 0xFFFF);
        }

        #endregion Cardinal24

        #region Longcard

        /// <summary>
        /// For example, 0x12345678 is stored as 0x12, 0x34, 0x56, 0x78.
        /// </summary>
        public void Append(UInt32 data)
        {
            mMessage.Add((Byte)(data >> 24)); // MSB
            mMessage.Add((Byte)(data >> 16));
            mMessage.Add((Byte)(data >> 8));
            mMessage.Add((Byte)(data)); // LSB
        }

        public void AppendLongcard(Decimal data)
        {
            Append((UInt32)data);
        }
        #region Read

        public UInt32 ReadLongcard()
        {
            // Bytes are combined from left to right, high byte first, and the position moves
            // forward by four.
            return (UInt32)((mMessage[ReadPosition++] << 24) | (mMessage[ReadPosition++] << 16) | (mMessage[ReadPosition++] << 8) | mMessage[ReadPosition++]);
        }

        public UInt32 ReadLongcard(Decimal bitMask)
        {
            return ReadLongcard() & (UInt32)bitMask;
        }

        public Boolean TryReadLongcard(out UInt32 value, UInt32 defaultValue)
        {
            // Checks that four bytes remain before reading.
            if (ReadPosition + 3 < mMessage.Count)
            {
                value = ReadLongcard();
                return true;
            }
            else
            {
                value = defaultValue;
                return false;
            }
        }

        public Boolean TryReadLongcard(out UInt32 value)
        {
            return TryReadLongcard(out value, 0);
        }

        public UInt32 TryReadLongcard(UInt32 defaultValue)
        {
            UInt32 buffer;

            if (TryReadLongcard(out buffer))
                return buffer;
            else
                return defaultValue;
        }
        #endregion Read

        #region Fetch

        public UInt32 FetchLongcard()
        {
            return (UInt32)((mMessage[ReadPosition] << 24) | (mMessage[ReadPosition + 1] << 16) | (mMessage[ReadPosition + 2] << 8) | mMessage[ReadPosition + 3]);
        }

        public Boolean TryFetchLongcard(out UInt32 value, UInt32 defaultValue)
        {
            if (ReadPosition + 3 < mMessage.Count)
            {
                value = FetchLongcard();
                return true;
            }
            else
            {
                value = defaultValue;
                return false;
            }
        }

        public Boolean TryFetchLongcard(out UInt32 value)
        {
            return TryFetchLongcard(out value, 0);
        }

        #endregion Fetch

        #endregion Longcard

        #region String
        #region append

        /// <summary>
        /// Each char is cast to a byte, which keeps only its low eight bits. At most maxLength
        /// characters are written, followed by a terminating zero. A null value writes only the
        /// zero.
        /// </summary>
        public void Append(String value, Int32 maxLength)
        {
            for (Int32 i = 0; value != null && i < maxLength && i < value.Length; i++)
                mMessage.Add((Byte)(value[i]));

            // terminate string with 0
            mMessage.Add(0);
        }

        public void Append(String value)
        {
            // The string's own length is the limit, so the whole string is written.
            Append(value, value.Length);
        }

        public void AppendString(Object value)
        {
            // String.Format turns a null argument into an empty string, so null writes only the
            // terminating zero.
            Append(String.Format("{0}", value));
        }

        public void AppendStringFormat(String format, Object value)
        {
            Append(String.Format(format, value));
        }

        #endregion append

        #region read

        /// <summary>
        /// Reads bytes until a zero byte or the end of the buffer. Each byte is first passed
        /// through the substitution table, and then a '\n' becomes Environment.NewLine, so a
        /// substitution that produces '\n' is expanded as well. For example, bytes 'A', 'B', 0, 'C'
        /// return "AB" and leave the position on 'C'. Without a terminator, everything up to the
        /// end is read.
        /// </summary>
        public String ReadString(System.Collections.Generic.Dictionary<Char, Char> substitutions)
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();

            for (Int32 i = ReadPosition; i < mMessage.Count; i++)
            {
                // The position is incremented before the zero check, so the terminator is consumed
                // and the next read starts after it.
                ReadPosition++;

                if (mMessage[i] == 0)
                    break;

                Char character = (Char)(mMessage[i]);

                if (substitutions != null && substitutions.ContainsKey(character))
                    character = substitutions[character];

                if (character == '\n')
                    result.Append(Environment.NewLine);
                else
                    result.Append(character);
            }

            return result.ToString();
        }

        public String ReadString()
        {
            return ReadString(null);
        }

        #endregion read
        #endregion String

        #region Single

        /// <summary>
        /// The four-byte pattern from ConversionHelper is written big-endian through
        /// AppendLongcard; ReadFloat reverses both steps.
        /// </summary>
        public void AppendFloat(Single CoordinateX)
        {
            AppendLongcard(ConversionHelper.FloatToLittleEndianLongcard(CoordinateX));
        }

        public Single ReadFloat()
        {
            // Consumes four bytes through ReadLongcard with no bounds check, so fewer than four
            // remaining bytes throw.
            return ConversionHelper.LittleEndianLongcardToFloat(ReadLongcard());
        }
        #endregion Single

    }
}
