using System;

namespace Bravorio.Legacy.Common.RciLayer
{
    /// <summary>
    /// base class for an Rci command layer
    /// </summary>
    public class RciCommand
    {
        #region Constructors
        public RciCommand()
        {
            Domain1 = true;
            Node = 1;
            Subnet = 1;
            CreationDate = DateTime.Now;
        }

        public RciCommand(RciCommand rciCommand)
        {
            CreationDate = rciCommand.CreationDate;
            Domain1 = rciCommand.Domain1;
            Node = rciCommand.Node;
            Subnet = rciCommand.Subnet;
            Acknowledge = rciCommand.Acknowledge;
            Enquiry = rciCommand.Enquiry;
            Command = rciCommand.Command;
        }
        #endregion

        #region Private Fields
        #endregion

        #region Public Properties

        public DateTime CreationDate { get; private set; }

        /// <summary>
        /// describes the domain of the message 
        ///  0 - General Clients
        ///  1 - Supervisory
        ///  </summary>
        public bool Domain1 { get; private set; }

        /// <summary>
        /// it is possible to send an commend to all electronic devices
        /// 0 - Undefined (for identification always use 1 or higher)
        /// 1 - RemoteControls, FiringLines
        /// 2 - Supervisor, Windows Software
        /// 4 - Bravorio Terminal 381
        /// 8 - historical RCI Protocol L3 (1 Byte), Scoreboard, Receivers, Terminals
        /// 16 - PPS3000
        /// </summary>
        public byte Node { get; private set; }

        /// <summary>
        /// An Rci subnet is an combination of receivers and remote controls
        /// 
        /// about 31 subnets are possible but because of collision effects, 5 are suggested
        /// 
        /// the normal subnet is 1
        /// subnet 2 should be used for scoresers (this is an subnet convention)
        /// </summary>
        /// <remarks>The Subnet has an strange convention not to use subnet 3 and 5. This is important because of historical RCI effects</remarks>
        public byte Subnet { get; set; }

        /// <summary>
        /// some more communication layer protocol information, was used for informaction about Timeouts and such methods
        /// </summary>
        public bool Acknowledge { get; private set; }

        /// <summary>
        /// If true, an Enquiry is sent. An Enquiry most times means that data can not be received, but asked. 
        /// on some commands, it is also the case to use different settings
        /// for example, some system commands use undefined length and a set length for request information
        /// </summary>
        public bool Enquiry { get; set; }

        public virtual ushort Command { get; set; }
        #endregion

        #region Low Level Methods
        /// <summary>
        /// Returns the command as a byte array to be sent with RCI over TCP/IP or RCI over serial
        /// </summary>
        /// <returns></returns>
        public byte[] GetMessage()
        {
            byte[] message = GetMessageIntern().Message;
            message[1] = (byte)(message.Length - 2);
            message[4] = (byte)(message.Length - 16);
            return message;
        }

        protected virtual Program.MessageHelper GetMessageIntern()
        {
            Program.MessageHelper messageHelper = new Program.MessageHelper();
            //0x0012
            messageHelper.AppendByte(18);
            //;0x00ff
            messageHelper.AppendByte(255);
            //;0x001 Version or 0?
            messageHelper.AppendByte(1);
            //;0x0008
            messageHelper.AppendByte(8);
            //;0x00ff
            messageHelper.AppendByte(255);
            //;0x0001
            messageHelper.AppendByte(1);
            //;0x0001 Domain1 /Net / Node
            byte nodeByte = (byte)(Node & 0x7f);
            if (Domain1)
            {
                nodeByte |= 0x80;
            }
            messageHelper.AppendByte(nodeByte);
            //;0x0004
            messageHelper.AppendByte(4);
            //;0x0008
            messageHelper.AppendByte(8);
            //;0x0001 Subnet / Group
            messageHelper.AppendByte(Subnet);
            //;6 bytes
            messageHelper.AppendFillerBytes(6);
            //;0x003e
            messageHelper.AppendByte(62);
            //;0xC400 RCI-Struktur RL2 Struktur Vorhanden / Command Identifier
            ushort commandInstruction = Command;
            if (Acknowledge)
            {
                commandInstruction |= 0x8000;
            }
            if (Enquiry)
            {
                commandInstruction |= 0x4000;
            }
            messageHelper.AppendCardinal(commandInstruction);
            return messageHelper;
        }

        /// <summary>
        /// Parses an array of Bytes of an RCI Layer 3 Command
        /// </summary>
        /// <param name="message">the array to be parsed</param>
        public void ParseMessage(byte[] message)
        {
            Program.MessageHelper messageHelper = new Program.MessageHelper();
            messageHelper.Message = message;
            ParseMessage(messageHelper);
        }

        protected virtual void ParseMessage(Program.MessageHelper messageHelper)
        {
            //byte[6] contains the subnet
            messageHelper.SetPosition(6);
            Subnet = messageHelper.ReadByte();
            //byte[7] contains the node
            //Domain1 is the first bit
            Domain1 = messageHelper.FetchBoolean(0x80);
            Node = messageHelper.ReadByte(0x7f);
            //byte[17-18]
            //Command Identifier
            messageHelper.SetPosition(17);
            Acknowledge = messageHelper.FetchBoolean(0x80);
            Enquiry = messageHelper.FetchBoolean(0x40);
            Command = messageHelper.ReadCardinal(0x3FFF);
        }

        public override string ToString()
        {
            return string.Format("RCI Subnet/Node '{0}/{1}' Command '{2}' ", Subnet, Node, Command);
        }
        #endregion
    }
}
