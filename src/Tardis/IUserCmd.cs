/*
 * Abstract base for commands that receive packets for a UserAgent; overriding OnTimeout is
 * optional and its default does nothing.
 */
using Google.Protobuf;
using Tardis.Core.TardisModel;
using Tardis.Interfaces;
using Tardis.Network;
using Tardis.Network.Message;

namespace Tardis
{
	#region Input-Output
	public abstract class IUserCmd
	{
		public abstract void Receive(UserAgent user, Packet packet);
		public virtual void OnTimeout(UserAgent user, string command)
		{

		}
	}
	#endregion Input-Output
}
