/*
 * Serializes and parses protobuf messages, and splits an incoming byte stream into frames of one
 * header-length byte, a protobuf Base.Header, and a body of Header.BodySize bytes. Receive appends
 * bytes to a buffer and moves every complete frame into a queue that GetMessage drains. The bytes
 * of an incomplete frame stay buffered until more data arrives.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using SuperSocket.ClientEngine;
using Google.Protobuf;
using Tardis.Defines.Enums;

namespace Tardis.Core.TardisModel
{
    internal class PacketParser
	{
		public const int PACKET_HEADER_SIZE = 256;

		ConcurrentQueue<TardisPacket> msgQueue_ = new ConcurrentQueue<TardisPacket>();

		private MemoryStream memStream = new MemoryStream();

        public static byte[] Serialize(IMessage msg)
		{			
			// The array is sized by CalculateSize, so it holds exactly the encoded message.
			byte[] data = new byte[msg.CalculateSize()];
			CodedOutputStream output = new CodedOutputStream(data);

			msg.WriteTo(output);

			return data;
		}

		public static T Deserialize<T>(byte[] raw) where T : IMessage, new()
		{			
			CodedInputStream input = new CodedInputStream(raw);
			T msg = new T();
			msg.MergeFrom(input);
			return msg;
		}

		public void Receive(byte[] data, int offset, int count)
		{
			memStream.Write(data, offset, count);
			ReceiveInternal(memStream);
		}

		private void ReceiveInternal (MemoryStream stream)
		{
			if(stream.CanRead)
			{
				int headerSize = stream.GetBuffer()[0];

				if (headerSize > PACKET_HEADER_SIZE)
				{
					throw new Exception("header_size over!!! - " + headerSize);
				}

				// GetBuffer can be longer than the data written, so completeness is judged from
				// Length, not from the array size.
				int streamSize = (int)stream.Length;

				if (headerSize > streamSize-1)
				{
					// A partial header leaves memStream untouched, so the next Receive appends to
					// it.
					return;
				}
					
				var msgHeader = Base.Header.Parser.ParseFrom(Google.Protobuf.ByteString.CopyFrom(stream.GetBuffer(), 1, headerSize));

				if (msgHeader.BodySize < 0)
				{
					throw new Exception("body_size invalid!!! - " + msgHeader.BodySize);
				}

				// Adding as long keeps a very large BodySize from overflowing int. Example: header
				// 20 and body 100 need 121 bytes; with only 90 buffered it returns and waits for
				// more.
				if (1L + headerSize + msgHeader.BodySize > streamSize)
				{
					return;
				}    

				int messageSize = 1 + headerSize + msgHeader.BodySize;

				byte[] bodyData = new byte[msgHeader.BodySize];
				Array.Copy(stream.GetBuffer(), 1 + headerSize, bodyData, 0, msgHeader.BodySize);

				msgQueue_.Enqueue(new TardisPacket(new Header(msgHeader), new Packet(msgHeader.MsgName, bodyData).setUncompressSize(msgHeader.UncompressSize)));

				// The consumed frame is discarded by starting a fresh stream. Example: with 150
				// bytes buffered and a 121-byte frame, the remaining 29 bytes are copied into the
				// new stream and parsed again by recursion, once per further frame.
				memStream = new MemoryStream();

				if(streamSize > messageSize)
				{
					memStream.Write(stream.GetBuffer(), messageSize, (int) (stream.Length-messageSize));
					ReceiveInternal(memStream);
				}
			}
		}

		public bool GetMessage(out TardisPacket tardisPacket)
		{
			return msgQueue_.TryDequeue(out tardisPacket);
		}
	}
}
