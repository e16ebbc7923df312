/*
 * Routes each received packet to the listeners registered for its command string. Delegate
 * listeners live in a map from Type to a list, reached through a second map keyed by the type's
 * Name, so a packet's command must equal that Name. ICmd listeners live in a separate map keyed
 * directly by name. Dispatch first calls the delegate listeners, passing either the raw Packet or
 * the object that a subclass's Parse builds from it, then passes the whole TardisPacket to the
 * ICmd listeners. The Name and Type maps are filled and emptied together.
 */
using System;
using System.Collections.Generic;
using Tardis.Core.TardisModel;
using Tardis.Defines.Enums;
using Tardis.Interfaces;
using Tardis.Network;

namespace Tardis
{
    public abstract class PacketDispatcher<TAgent, TType>
        where TAgent : class
        where TType : class
    {
        /// <summary>
        /// Builds the typed message for a delegate listener from the packet; Dispatch calls it once
        /// per such listener on each packet.
        /// </summary>
        public abstract TType Parse(Type type, Packet packet);

        private Dictionary<string, Type> listenerNames = new Dictionary<string, Type>();
        private Dictionary<Type, List<Delegate>> listenerWithAction = new Dictionary<Type, List<Delegate>>();
        private Dictionary<string, List<ICmd<TAgent>>> listenerWithInterface = new Dictionary<string, List<ICmd<TAgent>>>();


        private void AddListener(Type type, Delegate listener)
        {
            if(listener == null) return;

            // The first listener for a type creates both map entries; later ones only append, so
            // the same delegate added twice is also called twice.
            if(!listenerNames.ContainsKey(type.Name))
            {
                listenerNames.Add(type.Name, type);
                listenerWithAction.Add(type, new List<Delegate>());
            }
            listenerWithAction[type].Add(listener);
            Communicator.lvNetLogger(NetLogLevel.LV4, string.Format("[PacketDispatcher.AddListener] [{0}]", type.Name));
        }
        public void AddListener<T>(Action<TAgent, T> listener) where T : TType
        {
            AddListener(typeof(T), listener);
        }
        public void AddListener<T>(Action<TAgent, Packet> listener) where T : TType
        {
            AddListener(typeof(T), listener);
        }
        internal void AddListener(string name, ICmd<TAgent> listener)
        {
            if(listener == null) return;
            if(!listenerWithInterface.ContainsKey(name)) listenerWithInterface.Add(name, new List<ICmd<TAgent>>());
            listenerWithInterface[name].Add(listener);
        }
        internal void AddListener(Type type, ICmd<TAgent> listener)
        {
            AddListener(type.Name, listener);
        }
        internal void AddListener<T>(ICmd<TAgent> listener)
			where T : TType
        {
            AddListener(typeof(T).Name, listener);
        }
        /// <summary>
        /// Checks only the delegate registry; ICmd listeners are not counted.
        /// </summary>
        internal bool Contains(string name)
        {
			return listenerNames.ContainsKey(name);
        }
        public bool Contains(Type type)
        {
            return listenerWithAction.ContainsKey(type);
        }
        public bool Contains<T>() where T : TType
        {
            return Contains(typeof(T));
        }
        internal void RemoveListener(Type type, Delegate listener)
        {
            var name = type.Name;
            if(listenerNames.ContainsKey(name))
            {
                // Lookup uses delegate equality, so passing the same method group and target finds
                // the listener; one occurrence is removed per call.
                if (listenerWithAction[type].Contains(listener))
                {
                    listenerWithAction[type].Remove(listener);
                }
                // When the last listener goes, both maps drop the type, so Contains and Dispatch
                // stop seeing it.
                if(listenerWithAction[type].Count == 0)
                {
                    listenerWithAction.Remove(type);
                    listenerNames.Remove(name);
                }
            }
            Communicator.lvNetLogger (NetLogLevel.LV4, string.Format ("[PacketDispatcher.RemoveListener] [{0}]", name));
        }
        public void RemoveListener<T>(Action<TAgent, T> listener) where T : TType
        {
            RemoveListener(typeof(T), listener);
        }
        public void RemoveListener<T>(Action<TAgent, Packet> listener) where T : TType
        {
            RemoveListener(typeof(T), listener);
        }
        internal void RemoveListener(string name, ICmd<TAgent> listener)
        {
            if(listenerWithInterface.ContainsKey(name))
            {
                if (listenerWithInterface[name].Contains(listener))
                {
                    listenerWithInterface[name].Remove(listener);
                }
                if(listenerWithInterface[name].Count == 0)
                {
                    listenerWithInterface.Remove(name);
                }
            }
        }
        internal void Dispatch(TAgent agent, TardisPacket tardisPacket)
        {
            var packet = tardisPacket.getPacket();
            var cmd = packet.GetCommand();

            if (listenerNames.ContainsKey(cmd))
            {
                var type = listenerNames[cmd];
                // Iterating a copy lets a listener add or remove listeners during dispatch without
                // breaking the loop.
                if (listenerWithAction.ContainsKey(type))
                    foreach (var listener in new List<Delegate>(listenerWithAction[type]))
                    {
                        Communicator.lvNetLogger (Tardis.Defines.Enums.NetLogLevel.LV4, string.Format("[{0}][Receive]", cmd));
                        // Listeners registered through the Action<TAgent, Packet> overload get the
                        // raw packet, and the others get Parse's result. An exception from a
                        // listener comes out of DynamicInvoke wrapped in a
                        // TargetInvocationException and stops the remaining listeners.
                        if (listener is Action<TAgent, Packet>)
                        {
                            listener.DynamicInvoke(agent, packet);
                        } else 
                        {
                            listener.DynamicInvoke(agent, Parse(type, packet));
                        }
					}
            }
            // ICmd listeners run after all delegate listeners and receive the TardisPacket rather
            // than the Packet.
            if (listenerWithInterface.ContainsKey(cmd))
                foreach (var listener in new List<ICmd<TAgent>>(listenerWithInterface[cmd]))
                    if (listener != null) listener.Receive(agent, tardisPacket);
        }
    }
}
