/*
 * Sends an empty Base.Ping through Connector.GetSessionAgent().Send and only logs the Pong reply.
 * OnTimeout does nothing, so a missing Pong produces no callback here.
 */
using Tardis.Interfaces;
using Tardis.Core.TardisModel;

namespace Tardis.Network.Message
{
	public class PingPong : ITardisCmd
	{
		public static void Send ()
		{ 
			Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[Ping][Request] Called");

			Base.Ping ping = new Base.Ping ();
			Connector.GetSessionAgent().Send(new Packet(ping));
		}

		public void Receive(TardisPacket packet)
		{
			Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[Pong][Receive] Called");
		}

		public void OnTimeout(RequestObject request)
		{
			
		}
	}
}
