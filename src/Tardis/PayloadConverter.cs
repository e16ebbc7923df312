using System.Collections.Generic;
using Base;
using Google.Protobuf;

namespace Tardis {
	class PayloadConverter {
		public static Payload convert (Packet packet) {
		    return new Payload {
		        Command = packet.GetCommand (),
                Data = ByteString.CopyFrom(packet.GetBytes()),
		        Priority = packet.getPriority()
		    };
		}

		public static IEnumerable<Payload> convert (ICollection<Packet> packets) {
			var payloads = new List<Payload> ();
			foreach (var packet in packets) {
				payloads.Add (convert (packet));
			}
			return payloads;
		}

		public static Packet convert (Payload payload) {
			var packet = new Packet (payload.Command, payload.Data);
            packet.setPriority(payload.Priority);
			return packet;
		}

		public static ICollection<Packet> convert (IEnumerable<Payload> payloads) {
			var packets = new List<Packet> ();
			
		    int i = 0;
		    foreach (var payload in payloads) {
				// Indices follow enumeration order starting at 0. For example, three payloads get
				// 0, 1 and 2.
				packets.Add (convert (payload).setIndex (i++));
			}
			return packets;
		}
	}
}
