/*
 * Keeps a name-to-handler table that Communicator consults before user or session routing, both
 * for received packets and for timed-out requests.
 */
using System.Collections.Generic;
using Tardis.Core.TardisModel;
using Tardis.Interfaces;

namespace Tardis.Network
{
    public class TardisMessageHandler
    {
        private Dictionary<string, ITardisCmd> commands = new Dictionary<string, ITardisCmd>();
        /// <summary>
        /// Keeps the first handler registered under a name; later registrations with the same name
        /// are ignored. Dispatch and OnTimeout do nothing for unknown names.
        /// </summary>
        public void AddHandler(string cmdName, ITardisCmd command)
        {
            if(!commands.ContainsKey(cmdName))
            {
                commands.Add(cmdName, command);
            }
        }

        public void Dispatch(string cmdName, TardisPacket packet)
        {
            if(commands.ContainsKey(cmdName))
            {
                commands[cmdName].Receive(packet);
            }
        }

        public void OnTimeout(RequestObject request)
        {
            var cmdName = request.getCommand();
            if (commands.ContainsKey(cmdName))
            {
                commands[cmdName].OnTimeout(request);
            }
        }

        public bool Contain(string cmdName)
        {
            return commands.ContainsKey(cmdName);
        }
    }
}
