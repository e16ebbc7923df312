/*
 * Abstract base for session-side commands: subclasses must implement Receive, while OnTimeout is
 * optional and does nothing unless overridden.
 */
using Google.Protobuf;
using Tardis.Core.TardisModel;
using Tardis.Interfaces;
using Tardis.Network;
using Tardis.Network.Message;
using Base;

namespace Tardis
{
	#region Input-Output
	public abstract class ISessionCmd
	{
		public abstract void Receive(ISessionListener account, Packet packet);
		public virtual void OnTimeout(UserAgent user, string command)
		{

		}
	}
	#endregion Input-Output
}
