/*
 * Defines a packet handler that receives each incoming packet together with a typed agent.
 */
using Tardis.Core.TardisModel;

namespace Tardis.Interfaces
{
    public interface ICmd<TAgent>
    {
        void Receive(TAgent agent, TardisPacket packet);
    }
}
