/*
 * Tests the byte framing and packet rules of the network layer with no server. A KeepingSocket
 * wrapped in the SDK's TardisSocket records every write, and the tests feed those bytes to a fresh
 * PacketParser. The constructor sets Communicator's static socket and authentication state
 * directly, and Dispose clears them so the next test starts over. A frame is one length byte, then
 * a header of that many bytes, then the body. A request reaches the socket only on
 * Connector.Update(), while a plain Send is written at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Tardis.Core.TardisModel;
using Tardis.Core.TardisModels;
using Tardis.Network;
using Xunit;

namespace Tardis.Tests
{
    // The frames that PacketManager writes and PacketParser reads back, and the packet rules under
    // them, without a server: the SDK sends into a socket that keeps what it is given.
    public class FramingTests : IDisposable
    {
        /// <summary>
        /// An ITardisSocket that connects nowhere and always reports itself connected, so the SDK
        /// writes into it as if a peer were there.
        /// </summary>
        private class KeepingSocket : ITardisSocket
        {
            public readonly List<byte[]> Sent = new List<byte[]>();
            public void Init() { }
            public void Connect(string ip, int port) { }
            public bool IsConnected() { return true; }
            /// <summary>
            /// Keeps a copy of just the given slice, so each entry is one write; the first test
            /// expects one request to produce exactly one entry, a whole frame.
            /// </summary>
            public void Send(byte[] data, int offset, int length) { Sent.Add(data.Skip(offset).Take(length).ToArray()); }
            public void Close() { }
        }

        private readonly KeepingSocket socket = new KeepingSocket();
        private readonly SessionAgent session;

        public FramingTests()
        {
            // Set before Connector.Init(). The header-limit test expects Sent to stay empty across
            // an Update(), which holds only while no ping is written.
            Connector.pingInterval = 0;
            Connector.Init();
            session = Connector.GetSession();
            Communicator.socket = new TardisSocket();
            // Address and port reach KeepingSocket.Connect, which ignores them.
            Communicator.socket.Connect("127.0.0.1", 0, socket);
            // Marks the session as authenticated so requests leave without an AuthenticationReq
            // first; SessionTests.Authenticate shows that a request made earlier only earns a
            // warning.
            Communicator._authenciateResult = Base.ResultCode.True;
        }

        public void Dispose()
        {
            // Communicator's socket, sequence and authentication state are static, so without this
            // the next test would inherit this one's socket.
            Communicator.Clear();
        }

        [Fact]
        public void ARequestSplitOverSeveralReadsIsReadOnceWhole()
        {
            session.Request(new Packet(new Base.GetChannelInfoReq { ChannelId = "channel-1" }).setTimeout(7));
            Connector.Update();
            var frame = socket.Sent.Single();
            // The first byte of a frame is the header length, which limits a header to 255 bytes.
            int headerSize = frame[0];
            var parser = new PacketParser();
            TardisPacket packet;
            int read = 0;
            // The length byte alone, half the header, the header and one byte of body, the rest.
            foreach (var end in new[] { 1, 1 + headerSize / 2, headerSize + 2 })
            {
                // With a 30-byte header the reads end at 1, 16 and 32, which is the header plus
                // one body byte. The parser must report nothing until the last part completes the
                // body.
                parser.Receive(frame, read, end - read);
                read = end;
                Assert.False(parser.GetMessage(out packet));
            }
            parser.Receive(frame, read, frame.Length - read);

            Assert.True(parser.GetMessage(out packet));
            var header = packet.getHeader().BaseHeader;
            // Communicator.packet_seq is still the sequence this request was given; Timeout
            // carries the 7 from setTimeout.
            Assert.Equal(("GetChannelInfoReq", Communicator.packet_seq, 7), (header.MsgName, header.Seq, header.Timeout));
            Assert.Equal("channel-1", Base.GetChannelInfoReq.Parser.ParseFrom(packet.getBytes()).ChannelId);
            // One frame yields one message, with nothing left over.
            Assert.False(parser.GetMessage(out packet));
        }

        [Fact]
        public void TwoFramesInOneReadAreReadInOrder()
        {
            session.Send(new Packet("first", new byte[] { 1 }));
            session.Send(new Packet("second", new byte[] { 2, 3 }));
            // Send writes at once, so both frames are in Sent without an Update().
            var both = socket.Sent[0].Concat(socket.Sent[1]).ToArray();
            var parser = new PacketParser();
            parser.Receive(both, 0, both.Length);

            var packets = new List<TardisPacket>();
            while (parser.GetMessage(out var packet)) packets.Add(packet);
            Assert.Equal(new[] { "first", "second" }, packets.Select(p => p.getCommand()));
            Assert.Equal(new byte[] { 2, 3 }, packets[1].getBytes());
            // A plain Send, unlike a Request, carries sequence 0.
            Assert.Equal(0, packets[1].getHeader().BaseHeader.Seq);
        }

        [Fact]
        public void AHeaderOverTheLimitIsNotSent()
        {
            // A 300-character service id makes Login throw PacketSizeOverException before any byte
            // is written.
            var user = Connector.CreateUser(new string('s', 300), "");
            var error = Assert.Throws<Exception>(() => user.Login());
            Assert.Equal("PacketSizeOverException", error.Message);
            // A header of 256 bytes does not fit the one length byte either.
            var name = new string('m', 253);
            // 253 bytes of name, plus a one-byte protobuf field tag and a two-byte length varint
            // (253 is over 127), makes 256.
            Assert.Equal(256, new Base.Header { MsgName = name }.CalculateSize());
            Assert.Throws<Exception>(() => session.Send(new Packet(name, new byte[0])));
            Connector.Update();
            // Neither refused packet reached the socket, even after an Update().
            Assert.Empty(socket.Sent);
        }

        [Fact]
        public void CompressKeepsTheSmallerFormAndDecompressRestoresIt()
        {
            var text = Encoding.UTF8.GetBytes(new string('a', 1000));
            // 1000 repeated bytes shrink far below their size, so the compressed form is kept and
            // the original length is recorded.
            var packet = new Packet("text", text).compress();
            Assert.True(packet.isCompress());
            Assert.Equal(1000, packet.getUnCompressSize());
            Assert.True(packet.GetBytes().Length < 100);
            Assert.Equal(new string('a', 1000), Encoding.UTF8.GetString(packet.decompress().GetBytes()));

            // Three bytes do not shrink, so the packet stays uncompressed, and decompress hands
            // them back unchanged.
            var small = new Packet("small", new byte[] { 1, 2, 3 }).compress();
            Assert.False(small.isCompress());
            Assert.Equal(new byte[] { 1, 2, 3 }, small.decompress().GetBytes());
        }

        [Fact]
        public void APacketListGoesByPriorityThenIndex()
        {
            var packets = new List<Packet>
            {
                new Packet("c", new byte[0]).setPriority(2),
                new Packet("b", new byte[0]).setPriority(1).setIndex(1),
                new Packet("a", new byte[0]).setPriority(1).setIndex(0),
            };
            // The sort orders by priority first, then by index within the same priority.
            packets.Sort();
            // The conversion keeps the list order and each packet's priority.
            var payloads = PayloadConverter.convert(packets).ToList();
            Assert.Equal(new[] { "a", "b", "c" }, payloads.Select(p => p.Command));
            Assert.Equal(new[] { 1, 1, 2 }, payloads.Select(p => p.Priority));

            // The cast shows that converting received payloads yields a List<Packet>, which the
            // test can sort in place.
            var received = (List<Packet>)PayloadConverter.convert(new[]
            {
                new Base.Payload { Command = "y", Priority = 1 },
                new Base.Payload { Command = "x", Priority = 0 },
                new Base.Payload { Command = "z", Priority = 1 },
            });
            received.Sort();
            // y and z share priority 1; the test expects them to keep their received order after
            // x.
            Assert.Equal(new[] { "x", "y", "z" }, received.Select(p => p.GetCommand()));
        }
    }
}
