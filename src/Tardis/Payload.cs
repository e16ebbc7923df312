/*
 * Holds packets keyed by their command name, at most one per command; add and addAll return the
 * same instance so calls can be chained.
 */
using Tardis.Interfaces;
using System.Collections.Generic;

namespace Tardis
{
	public class Payload
	{
		private Dictionary<string, Packet> payloads = new Dictionary<string, Packet>();

		public Payload()
		{ }

		public Payload add(Packet packet)
		{
			// Dictionary.Add throws on a repeated command, so addAll stops at the duplicate and
			// keeps the packets added before it.
			this.payloads.Add(packet.GetCommand(), packet);
			return this;
		}
		public Payload addAll(ICollection<Packet> packets)
		{
			foreach (Packet packet in packets)
			{
				this.add(packet);
			}
			return this;
		}

		public Packet getPacket(string command)
		{
			Packet packet = null;
			payloads.TryGetValue(command, out packet);
			return packet;
		}

		public ICollection<Packet> values()
		{
			return payloads.Values;
		}

		public bool contains(string command)
		{
			return payloads.ContainsKey(command);
		}

	}
}
