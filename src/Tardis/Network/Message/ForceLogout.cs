/*
 * Handles a forced logout: parses ForceLogoutNoti, marks the user logged out, notifies it with the
 * converted payload, and forces a disconnect when the message asks for the connection to close.
 */
using Tardis.Interfaces;
using Tardis.Core.TardisModel;

namespace Tardis.Network.Message
{
	public class ForceLogout : ICmd<UserAgent>
	{
		public void Receive(UserAgent user, TardisPacket packet)
		{
            Communicator.lvNetLogger(Defines.Enums.NetLogLevel.LV4, "[ForceLogout][Receive] Called");

			var RECV = Base.ForceLogoutNoti.Parser.ParseFrom(packet.getBytes());
            // Login state is cleared before OnForceLogout, so the callback already sees the user
            // as logged out.
            user.SetLogin(false);

			Payload payload = new Payload().addAll(PayloadConverter.convert(RECV.Payload));
			user.OnForceLogout(packet.getHeader().BaseHeader.Seq, payload);
			if (RECV.ConnectionClose)
			{
				// The disconnect comes after OnForceLogout and receives the same payload.
				Communicator.onForceDisconnect(payload);
			}
		}
	}
}
