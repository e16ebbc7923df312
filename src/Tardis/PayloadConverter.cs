/*
 * Converts between Packet and protobuf Payload, carrying the command, data bytes and priority each
 * way, for single items or collections.
 */
using System.Collections.Generic;
using Base;
using Google.Protobuf;

namespace Tardis {
	class PayloadConverter {
		public static Base.Payload convert (Packet packet) {
		    return new Base.Payload {
		        Command = packet.GetCommand (),
                Data = ByteString.CopyFrom(packet.GetBytes()),
		        Priority = packet.getPriority()
		    };
		}

		public static IEnumerable<Base.Payload> convert (ICollection<Packet> packets) {
			var payloads = new List<Base.Payload> ();
			foreach (var packet in packets) {
				payloads.Add (convert (packet));
			}
			return payloads;
		}

		public static Packet convert (Base.Payload payload) {
			var packet = new Packet (payload.Command, payload.Data);
            packet.setPriority(payload.Priority);
			return packet;
		}

		public static ICollection<Packet> convert (IEnumerable<Base.Payload> payloads) {
			var packets = new List<Packet> ();
			
		    int i = 0;
		    foreach (var payload in payloads) {
				// Each packet gets its position in the sequence as its index, starting at 0, so
				// the third payload becomes index 2.
				packets.Add (convert (payload).setIndex (i++));
			}
			return packets;
		}
	}
}
