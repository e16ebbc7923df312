/*
 * Turns an incoming byte stream back into framed messages. Each frame is one header-length byte, a
 * protobuf Base.Header, and a body of header.BodySize bytes. Receive appends bytes to a buffer and
 * parses every complete frame it holds into a TardisPacket queued for GetMessage. An incomplete
 * frame stays buffered until the next call. Serialize and Deserialize are static protobuf helpers.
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
			// The array is sized exactly by CalculateSize, so the written message fills it
			// completely.
			byte[] jsonData = new byte[msg.CalculateSize()];
			CodedOutputStream output = new CodedOutputStream(jsonData);

			msg.WriteTo(output);

			return jsonData;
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
			ReceiveInteranl(memStream);
		}

		private void ReceiveInteranl (MemoryStream stream)
		{
			if(stream.CanRead)
			{
				// Each frame starts at the beginning of a fresh stream, so byte 0 of the
				// underlying buffer is always the current frame's length byte.
				int headerSize = (int)stream.GetBuffer()[0];

				if (headerSize > PACKET_HEADER_SIZE)
				{
					throw new Exception("header_size over!!! - " + headerSize);
				}

				int streamSize = (int)stream.Length;

				// The header is not fully buffered yet, so return and wait for more data.
				if (headerSize > streamSize-1)
				{
					return;
				}
					
				var MSG_HEADER = Base.Header.Parser.ParseFrom(Google.Protobuf.ByteString.CopyFrom(stream.GetBuffer(), 1, headerSize));

				if (MSG_HEADER.BodySize < 0)
				{
					throw new Exception("body_size invalid!!! - " + MSG_HEADER.BodySize);
				}

				// The sum is done in long arithmetic so a very large BodySize cannot wrap it. An
				// incomplete body also waits for more data.
				if (1L + headerSize + MSG_HEADER.BodySize > streamSize)
				{
					return;
				}    

				int messageSize = 1 + headerSize + MSG_HEADER.BodySize;

				byte[] bodyData = new byte[MSG_HEADER.BodySize];
				Array.Copy(stream.GetBuffer(), 1 + headerSize, bodyData, 0, MSG_HEADER.BodySize);

				msgQueue_.Enqueue(new TardisPacket(new Header(MSG_HEADER), new Packet(MSG_HEADER.MsgName, bodyData).setUncompressSize(MSG_HEADER.UncompressSize)));

				// The parsed frame is discarded by starting a new buffer that holds only the
				// leftover bytes, which are then parsed recursively. With 151 bytes buffered and a
				// 141-byte frame, 10 bytes carry over and wait unless they already form a full
				// frame.
				memStream = new MemoryStream();

				if(streamSize > messageSize)
				{
					memStream.Write(stream.GetBuffer(), messageSize, (int) (stream.Length-messageSize));
					ReceiveInteranl(memStream);
				}
			}
		}

		public bool GetMessage(out TardisPacket tardisPacket)
		{
			return msgQueue_.TryDequeue(out tardisPacket);
		}
	}
}
