/*
 * Queues outgoing requests, keeps at most one sent request awaiting its reply, and matches replies
 * by sequence number before passing received packets on for handling. The constructor hooks
 * Sender, Dispatch, FlushQueue and Timeout onto Communicator's action delegates, and Communicator
 * then drives the cycle. Sender sends the next queued request only when no reply is awaited.
 * Receive clears the awaited request when a reply with its sequence arrives, Dispatch hands
 * accepted packets to Communicator.CallHandler, and Timeout resends or expires the awaited
 * request. Every frame is one header-length byte, the serialized header, then the body.
 */
using System;
using System.Collections.Concurrent;
using SuperSocket.ClientEngine;
using Tardis.Defines.Enums;
using Tardis.Network;

namespace Tardis.Core.TardisModel
{
    public class PacketManager
    {
        /// <summary>
        /// The header length is stored in the single first byte of every frame, so a serialized
        /// header above 255 bytes cannot be framed; MakeRequestObject throws in that case.
        /// </summary>
        internal const int MAX_HEADER_SIZE = 255;

        /// <summary>
        /// The sent request whose reply is still awaited; while it is non-null Sender takes nothing
        /// from sendQueue. Receive, Timeout and FlushQueue set it back to null.
        /// </summary>
        private RequestObject sendRequest;

        /// <summary>
        /// sendQueue holds requests waiting their turn, recvQueue holds packets Receive accepted
        /// for Dispatch, and recvQueueMsg holds log lines built in Receive so that Dispatch writes
        /// them later.
        /// </summary>
        private ConcurrentQueue<RequestObject> sendQueue = new ConcurrentQueue<RequestObject>();
        private ConcurrentQueue<TardisPacket> recvQueue = new ConcurrentQueue<TardisPacket>();
        private ConcurrentQueue<string> recvQueueMsg = new ConcurrentQueue<string>();

        /**
        * Packet Manager Constructor
        * Register Actions for Communicator
        */
        public PacketManager()
        {
            // These delegates are reached through the Communicator type, so each PacketManager
            // constructed adds another set of handlers to the same shared delegates.
            Communicator.senderAction += Sender;
            Communicator.dispatchAction += Dispatch;
            Communicator.flushNetworkQAction += FlushQueue;
            Communicator.timeoutAction += Timeout;
        }

        /**
         * Enqueue Packet to SendQueue
         */
        internal void Request(Packet packet)
        {
            // Queued path: the packet passes the state checks, gets default timeout and retry
            // values, and gets a fresh sequence number before waiting in sendQueue.
            Request(packet.GetCommand(), packet.GetBytes(), packet.GetService(), packet.GetSubId(), packet.GetTimeout(), packet.GetRetryCount(), packet.getUnCompressSize());
        }

        /**
         * Send Packet immediately
         */
        internal void Send(Packet packet)
        {
            // Direct path: bypasses sendQueue and the one-awaited-request rule, and uses sequence
            // 0, so Receive never matches a reply against it.
            SendPacket(packet.GetCommand(), packet.GetBytes(), packet.GetService(), packet.GetSubId(), packet.getUnCompressSize());
        }

        internal bool IsLoggedIn()
        {
            return true;
        }

        /**
        * Make Request Packet and enqueue to SendQueue
        * @param msgName
        * @param rawData
        * @param service
        * @param subId
        * @param timeout
        * @param retryCount
        */
        private void Request(string msgName, byte[] rawData, string service, string subId, int timeout, int retryCount, int unCompressSize)
        {
            // A rejected request is dropped with only a warning logged; nothing is queued and the
            // caller is not told.
            if (!CheckState(msgName, service, subId))
            {
                return;
            }

            // A zero timeout or retry count means the Connector default is used, so a literal 0
            // cannot be requested through this path.
            if (timeout == 0)
            {
                timeout = Connector.defaultReqestTimeout;
            }

            if (retryCount == 0)
            {
                retryCount = Connector.defaultRetryCount;
            }

            // Pre-increment of the shared counter means queued requests start at 1 and never carry
            // Seq 0, which Receive needs in order to tell awaited replies from other packets.
            int packetSeq = ++Communicator.packet_seq;
            RequestObject requestObject = MakeRequestObject(msgName, rawData, service, subId, timeout, retryCount, unCompressSize, packetSeq);
            AddSendQueue(requestObject);

            Communicator.lvNetLogger(NetLogLevel.LV2, "[PacketManager][Request][" + requestObject.header.MsgName + "] [" + requestObject.sendTime.ToLongTimeString() + "]");
        }

        /**
         * Send Packet immediately.
         * @param msgName
         * @param rawData
         * @param service
         * @param subId
         */
        private void SendPacket(string msgName, byte[] rawData, string service, string subId, int unCompressSize)
        {
            if (!CheckState(msgName, service, subId))
            {
                return;
            }

            // Timeout, retry count and sequence are all 0, so a reply with Seq 0 passes through
            // Receive without touching sendRequest.
            RequestObject requestObject = MakeRequestObject(msgName, rawData, service, subId, 0, 0, unCompressSize, 0);
            Send(requestObject);

            // Pings skip both send log lines so they do not fill the log.
            if(msgName.ToLower() == "ping")
            {
                return;
            }

            Communicator.lvNetLogger(NetLogLevel.LV2, "[PacketManager][Send][" + requestObject.header.MsgName + "] [" + requestObject.sendTime.ToLongTimeString() + "]");
            Communicator.lvNetLogger(NetLogLevel.LV1, "[SND] >> [service:" + requestObject.header.Service + "] [seq:" + requestObject.header.Seq + "] [msgName:" + requestObject.header.MsgName + "]");
        }

        /**
        * Tardis Network condition check
        * @param msgName
        * @param service
        * @param subId
        * @return true(valid) false(invalid)
        */
        private bool CheckState(string msgName, string serviceId, string subId)
        {
            // Checks run in order: connection first, then authentication (only AuthenticationReq
            // and ReconnectReq may go before it), then login for the given service (only LoginReq
            // may go before it). For example, "LoginReq" with a service id passes while not yet
            // logged in, and an empty service id skips the login check entirely.
            if (!Communicator.IsConnected())
            {
                Communicator.logger(LogLevel.Warn, "Not Connected NGT Server. Need Connection For Request : msgName=" + msgName);
                return false;
            }

            if (!Communicator.IsAuthenticate() && msgName != "AuthenticationReq" && msgName != "ReconnectReq")
            {
                Connector.logger(LogLevel.Warn, "Communicator.SendPacket Error : game message before Authenticate-done : sendMsg =" + msgName);
                return false;
            }

            if (!string.IsNullOrEmpty(serviceId) && !Communicator.IsLoggedIn(serviceId, subId) && msgName != "LoginReq")
            {
                Communicator.logger(LogLevel.Warn, "Communicator.SendPacket Error : game message before Login-done : sendMsg =" + msgName);
                return false;
            }

            return true;
        }

        /**
        * Make Request Packet
        * @param msgName
        * @param rawData
        * @param service
        * @param subId
        * @param reqTimeout
        * @param retryCount
        * @param seq
        * @return RequestObject
        */
        private RequestObject MakeRequestObject(string msgName, byte[] rawData, string service, string subId, int reqTimeout, int retryCount, int unCompressSize, int seq)
        {
            // BodySize records rawData.Length so the reader on the other side knows where the body
            // ends.
            Base.Header header = new Base.Header
            {
                MsgName = msgName,
                Service = service,
                Seq = seq,
                Subid = subId,
                Timeout = reqTimeout,
                BodySize = rawData.Length,
                UncompressSize = unCompressSize
            };

            //serialize header into byte[]
            byte[] headerBytes = PacketParser.Serialize(header);

            if (headerBytes.Length > PacketManager.MAX_HEADER_SIZE)
            {
                throw new Exception("PacketSizeOverException");
            }

            // Example: a 20-byte header and a 100-byte body give a 121-byte frame, with
            // byteSend[0] = 20, the header at 1..20 and the body at 21..120.
            byte[] byteSend = new byte[1 + headerBytes.Length + rawData.Length];
            byteSend[0] = (byte)headerBytes.Length;
            Buffer.BlockCopy(headerBytes, 0, byteSend, 1, headerBytes.Length);
            Buffer.BlockCopy(rawData, 0, byteSend, 1 + headerBytes.Length, rawData.Length);


            return new RequestObject(header, byteSend, reqTimeout, retryCount);
        }

        /**
        * Add RequestObject To Send-Queue
        */
        public void AddSendQueue(RequestObject reqObject)
        {
            sendQueue.Enqueue(reqObject);
        }

        /// <summary>
        /// Timeout to reqObject
        /// RequestObject use function(IsExpired, IsTimeout)
        /// Set RequestObject to null for sendQueue progress  
        /// </summary>
        public void Timeout()
        {
            // Nothing is checked without an awaited request. While disconnected, it only logs and
            // leaves sendRequest in place, so the request is checked again on a later call unless
            // FlushQueue clears it first.
            if (sendRequest == null)
            {
                return;
            }

            if (!Communicator.IsConnected())
            {
                Communicator.logger(LogLevel.Error, "Not Connected NGT Server. Need Connection For Request.");
                return;
            }

            // Expiry is tested before timeout, so an expired request is never resent; it is handed
            // to Communicator.Timeout and released so Sender can move on, while a merely timed-out
            // one is resent with the same sequence number.
            if (sendRequest.IsExpired())
            {
                Communicator.logger(LogLevel.Warn, "[Timeout] " + sendRequest.header.MsgName + " is Expired!");
                Communicator.Timeout(sendRequest);

                sendRequest = null;
                return;
            }

            if (sendRequest.IsTimeout())
            {
                Communicator.logger(LogLevel.Warn, "[Timeout] " + sendRequest.header.MsgName + ". retry " + sendRequest.GetSendCount());
                Send(sendRequest);
            }
        }

        /**
        * Flush SendQueue and Receive Queue.
        */
        public void FlushQueue()
        {
            // The queues are replaced rather than drained, which discards queued requests,
            // unhandled packets and the awaited request at once; log lines in recvQueueMsg are
            // left for Dispatch to write.
            sendRequest = null;
            sendQueue = new ConcurrentQueue<RequestObject>();
            recvQueue = new ConcurrentQueue<TardisPacket>();
        }

        /// <summary>
        /// Writes the buffered receive log lines first, then drains recvQueue and passes each
        /// packet to Communicator.CallHandler in arrival order; pong packets are handled but not
        /// logged.
        /// </summary>
        public void Dispatch()
        {
            string msg;
            while (recvQueueMsg.TryDequeue(out msg))
            {
				Communicator.lvNetLogger(NetLogLevel.LV1, msg);
            }

            TardisPacket nextPacket;
            while (recvQueue.TryDequeue(out nextPacket))
            {
                string rcvMsgName = nextPacket.getCommand();
                
				if(rcvMsgName.ToLower() != "pong")
				{
                	Communicator.lvNetLogger(NetLogLevel.LV2, string.Format("[PacketManager][Dispatch] [{0}]", rcvMsgName));
				}

                Communicator.CallHandler(nextPacket);
            }                        
        }

        /// <summary>
        /// A packet with Seq 0 goes straight to recvQueue. A nonzero Seq is accepted only if it
        /// equals the awaited request's Seq, which also clears sendRequest so Sender may continue.
        /// Example: while seq 7 is awaited, a reply with seq 7 is queued and frees the slot, and a
        /// late reply with seq 6 is dropped.
        /// </summary>
        public void Receive(TardisPacket tardisPacket)
        {           
            var rcvMsgName = tardisPacket.getCommand();
            var msgHeader = tardisPacket.getHeader().BaseHeader;

			// Log lines are queued here and written later by Dispatch.
			if(msgHeader.MsgName.ToLower() != "pong")
			{
				recvQueueMsg.Enqueue("[RCV] << " + "[service:" + msgHeader.Service + "] [seq:" + msgHeader.Seq + "] [msg:" + msgHeader.MsgName + "]");
			}

            if (msgHeader.Seq != 0)
            {
                if (sendRequest == null)
                {
                    recvQueueMsg.Enqueue("[RCV] << this un-awaited packet will be ignored. msg:" + msgHeader.MsgName);
                    return;
                }
                else
                {
                    // The Seq > 0 test means a negative sequence is never matched, and such a
                    // packet is dropped.
                    if (msgHeader.Seq > 0 && sendRequest.header.Seq == msgHeader.Seq)
                    {
                        sendRequest = null;
                    }
                    else
                    {
                        recvQueueMsg.Enqueue("[RCV] << this un-awaited packet will be ignored. msg:" + msgHeader.MsgName);
                        return;
                    }
                }
            }

            recvQueue.Enqueue(tardisPacket);
        }

        public void Sender()
        {
            // Keeps one request in flight: nothing is dequeued while sendRequest is set, and at
            // most one item is dequeued per call.
            if (sendRequest == null)
            {
                if (Communicator.IsConnected())
                {
                    RequestObject requestObject = null;
                    if (!sendQueue.TryDequeue(out requestObject))
                    {
                        return;
                    }
                    else
                    {
                        // Before authentication only AuthenticationReq may leave the queue; any
                        // other request triggers a disconnect and is lost, because it has already
                        // been dequeued.
                        if (!Communicator.IsAuthenticate())
                        {
                            if (!requestObject.getCommand().Equals(Packet.GetMsgCmd<Base.AuthenticationReq>()))
                            {
                                Communicator.onDisconnect(string.Format("send {0} message but not authenticated", requestObject.getCommand()));
                                return;
                            }
                        }

                        // Only items that RequestObject.IsRequest reports as requests become the
                        // awaited one, and only after a successful send. Other items go out
                        // without blocking the queue, and a failed send leaves the dequeued
                        // request lost after onDisconnect has been called.
                        if (Send(requestObject))
                        {
                            if (requestObject.IsRequest())
                            {
                                this.sendRequest = requestObject;

                                Communicator.lvNetLogger(NetLogLevel.LV1, "[REQ] >> [service:" + requestObject.header.Service + "] [seq:" + requestObject.header.Seq + "] [msg:" + requestObject.header.MsgName + "]");                                   
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stamps the send time before writing, so every attempt, including a resend from Timeout,
        /// restarts the timeout. Socket errors and disposed-object errors are logged, lead to
        /// Communicator.onDisconnect and return false; any other exception propagates to the
        /// caller.
        /// </summary>
        private bool Send(RequestObject request)
        {
            bool isSend = false;
            try
            {
                request.SetSendTimestamp();
                Communicator.socket.Send(request.byteSend);
                isSend = true;
            }
            catch (System.Net.Sockets.SocketException exception)
            {
                Communicator.logger(LogLevel.Error, "[SocketException] Communicator.Sender SocketErrorCode=" + exception.SocketErrorCode.ToString() + ", Exception=" + exception.ToString());
                string send_error = "Communicator.Sender exception : " + exception.ToString();
                Communicator.logger(LogLevel.Error, "[Send Error] SendQueue.Enqueue [" + request.getCommand() + ":" + send_error + "]");
                Communicator.onDisconnect(exception.Message);
            }
            catch (ObjectDisposedException exception)
            {
                Communicator.logger(LogLevel.Error, "[SocketException] Communicator.Sender ObjectDisposedException :" + exception.ToString());
                string send_error = "Communicator.Sender exception : " + exception.ToString();
                Communicator.logger(LogLevel.Error, "[Send Error] SendQueue.Enqueue [" + request.getCommand() + ":" + send_error + "]");
                Communicator.onDisconnect(exception.Message);
            }

            return isSend;
        }

    }
}
