/*
 * Models RCI command 113 for reading or writing a numbered setting. After the common header the
 * message carries a two-byte index, one type byte and, in each typed subclass, the value itself.
 * Each subclass fixes Type to match its value and ignores assignments, so there the type byte read
 * during parsing only advances the position. Subclasses call the base methods first, so the index
 * and type come before the value in both directions.
 */
using Bravorio.Legacy.Common.RciLayer.Program;
using System;
using System.Linq;

namespace Bravorio.Legacy.Common.RciLayer.Settings
{
    public class RciMessageGetSetSetting : RciCommand
    {
        /// <summary>
        /// Sent as one byte holding the numeric value, with Undefined as 255. A received byte
        /// outside these values still casts without error.
        /// </summary>
        public enum SettingType
        {
            Cardinal = 0,
            Boolean = 1,
            Longcard = 2,
            String = 3,
            Undefined = 255
        }

        #region Public Properties

        public override ushort Command
        {
            get
            {
                return 113;
            }
            set
            {
            }
        }

        public ushort Index { get; set; }

        /// <summary>
        /// Virtual so subclasses can pin it; only this base class keeps a value given to the
        /// setter.
        /// </summary>
        public virtual SettingType Type { get; set; }

        #endregion

        #region Protected Methods

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            // Index goes right after the command word the base appended, and ParseMessage reads it
            // from the same place.
            messageHelper.AppendCardinal(Index);
            messageHelper.AppendByte((ushort)Type);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            Index = messageHelper.ReadCardinal();
            Type = (SettingType)messageHelper.ReadByte();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + string.Format(" Idle:{0} {1}", Index, Type);
        }

        #endregion
    }

    public class RciMessageGetSetSettingBoolean : RciMessageGetSetSetting
    {
        #region Public Properties

        /// <summary>
        /// Always Boolean, and the setter ignores values, so a message with another type byte is
        /// still parsed as a boolean.
        /// </summary>
        public override SettingType Type
        {
            get
            {
                return SettingType.Boolean;
            }
            set
            {

            }
        }

        public bool Data { get; set; }

        #endregion

        #region Protected Methods

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.Append(Data);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            Data = messageHelper.ReadBoolean();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + string.Format(" Idle:{0} {1} {2}", Index, Type, Data);
        }

        #endregion
    }

    public class RciMessageGetSetSettingCardinal : RciMessageGetSetSetting
    {
        #region Public Properties

        /// <summary>
        /// Fixed to Cardinal, so the type byte written by the base is always 0 for this class.
        /// </summary>
        public override SettingType Type
        {
            get
            {
                return SettingType.Cardinal;
            }
            set
            {

            }
        }

        public ushort Data { get; set; }

        #endregion

        #region Protected Methods

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.AppendCardinal(Data);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            Data = messageHelper.ReadCardinal();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + string.Format(" Idle:{0} {1} {2}", Index, Type, Data);
        }

        #endregion
    }

    public class RciMessageGetSetSettingLongcard : RciMessageGetSetSetting
    {
        #region Public Properties

        /// <summary>
        /// Fixed to Longcard, so this class always sends type byte 2 before its uint value.
        /// </summary>
        public override SettingType Type
        {
            get
            {
                return SettingType.Longcard;
            }
            set
            {

            }
        }

        public uint Data { get; set; }

        #endregion

        #region Protected Methods

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.AppendLongcard(Data);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            Data = messageHelper.ReadLongcard();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + string.Format(" Idle:{0} {1} {2}", Index, Type, Data);
        }

        #endregion
    }

    public class RciMessageGetSetSettingString : RciMessageGetSetSetting
    {
        #region Public Properties

        /// <summary>
        /// Fixed to String, so the type byte is always 3.
        /// </summary>
        public override SettingType Type
        {
            get
            {
                return SettingType.String;
            }
            set
            {

            }
        }

        public string Data { get; set; }

        /// <summary>
        /// Text length of Data capped at 30. A null Data formats as an empty string and gives 0, so
        /// reading this property never throws.
        /// </summary>
        private int DataLength
        {
            get
            {
                return Math.Min(30, string.Format("{0}", Data).Length);
            }
        }

        #endregion

        #region Protected Methods

        protected override MessageHelper GetMessageIntern()
        {
            MessageHelper messageHelper = base.GetMessageIntern();
            messageHelper.AppendString(Data);
            return messageHelper;
        }

        protected override void ParseMessage(MessageHelper messageHelper)
        {
            base.ParseMessage(messageHelper);
            // The string is read from the position right after the type byte, where the base parse
            // stopped.
            Data = messageHelper.ReadString();
        }

        public override string ToString()
        {
            return base.ToString() + GetType().Name + string.Format(" Idle:{0} {1} {2}", Index, Type, Data);
        }
        #endregion
    }
}
