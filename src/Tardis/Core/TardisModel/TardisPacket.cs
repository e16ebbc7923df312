/*
 * Pairs a Header with the Packet that carries the body; message handlers read the command, header
 * and body bytes through it.
 */
using Google.Protobuf;

namespace Tardis.Core.TardisModel
{
	public class TardisPacket
	{
		private Header header;
		private Packet packet;

		public TardisPacket(IMessage message)
		{
			// The header's command is taken from the message type via Packet.GetMsgCmd.
			this.header = new Header(Packet.GetMsgCmd(message));
			this.packet = new Packet(message);
		}

		/// <summary>
		/// Header-only constructors leave packet null, so getBytes and getPacket need one of the
		/// constructors that supplies a Packet.
		/// </summary>
		public TardisPacket(Header header)
		{
			this.header = header;
		}

		public TardisPacket(Header header, Packet packet)
		{
			this.header = header;
			this.packet = packet;
		}

		public TardisPacket(string commnad)
		{
			this.header = new Header(commnad);
		}

		public Header getHeader()
		{
			return header;
		}

		public string getCommand()
		{
			return header.Command;
		}

		public byte[] getBytes()
		{
			return packet.GetBytes();
		}

		public Packet getPacket()
		{
			return packet;
		}
	}
}
