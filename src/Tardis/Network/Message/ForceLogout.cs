/*
 * Handles a forced-logout notice: marks the user logged out and reports the converted payload
 * through OnForceLogout. When the notice sets ConnectionClose, it also passes that payload to
 * Communicator.onForceDisconnect.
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

			var forceLogoutNoti = Base.ForceLogoutNoti.Parser.ParseFrom(packet.getBytes());
            user.SetLogin(false);

			Payload payload = new Payload().addAll(PayloadConverter.convert(forceLogoutNoti.Payload));
			user.OnForceLogout(packet.getHeader().BaseHeader.Seq, payload);
			if (forceLogoutNoti.ConnectionClose)
			{
				Communicator.onForceDisconnect(payload);
			}
		}
	}
}
