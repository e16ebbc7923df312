/*
 * Abstracts the transport socket so callers depend only on these five operations.
 */
namespace Tardis.Core.TardisModels
{
    public interface ITardisSocket
    {
        void Init();
        void Connect(string ip, int port);
        bool IsConnected();
        void Send(byte[] data, int offset, int length);
        void Close();
    }
}
