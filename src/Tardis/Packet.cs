/*
 * Holds a command name and its serialized bytes, with optional LZ4 compression and ordering by
 * priority, then index. Setters return the same instance so calls can be chained.
 */
using Google.Protobuf;
using LZ4;
using System;

namespace Tardis
{
    public class Packet : IComparable<Packet>
    {
        private string command;
        private byte[] buf = null;

        private int reqTimeout = 0;
        private int retryCount = 0;

        private int unCompressSize = 0;

        private int priority = 0;
        private int index = 0;

        /// <summary>
        /// Orders by ascending priority, and by index when priorities are equal. For example,
        /// priority 0 sorts before priority 1, and two packets with priority 1 and indexes 3 and 5
        /// sort 3 first.
        /// </summary>
        public int CompareTo(Packet other)
        {
            if(this.priority == other.getPriority())
            {
                return this.index.CompareTo(other.index);
            }
            else if(this.priority < other.getPriority())
            {
                return -1;
            } else
            {
                return 1;
            }
        }
        public Packet(string command, byte[] buffer)
        {
            this.command = command;
            this.buf = buffer;
        }

        public Packet(string command, ByteString buffer)
        {
            this.command = command;
            this.buf = buffer.ToByteArray();
        }

        /// <summary>
        /// The command is the message's type name. The buffer is sized exactly to the message's
        /// serialized size before the message is written into it.
        /// </summary>
        public Packet(IMessage message)
        {
            command = Packet.GetMsgCmd(message);

            buf = new byte[message.CalculateSize()];
            var output = new CodedOutputStream(buf);
            message.WriteTo(output);
        }
        /// <summary>
        /// An empty buffer is returned unchanged.
        /// </summary>
        public Packet compress()
        {
            if (this.buf.Length == 0)
            {
                return this;
            }

            var compressbuf = LZ4Codec.Encode(this.buf, 0, this.buf.Length);
            // The compressed form is kept only when it is smaller, and unCompressSize records the
            // original length that Decode needs. A 1000-byte buffer that compresses to 400 bytes
            // keeps 400 bytes and records 1000. A buffer that would grow stays as it is, with
            // unCompressSize 0.
            if (compressbuf.Length < this.buf.Length)
            {
                this.unCompressSize = this.buf.Length;
                this.buf = compressbuf;
            }
            return this;
        }

        /// <summary>
        /// Decodes only when an uncompressed size is recorded; otherwise the buffer is returned as
        /// it is.
        /// </summary>
        public Packet decompress()
        {
            if (this.unCompressSize > 0)
            {
                this.buf = LZ4Codec.Decode(this.buf, 0, this.buf.Length, this.unCompressSize);
            }
            return this;
        }

        public bool isCompress()
        {
            return this.unCompressSize > 0;
        }

        public string GetCommand()
        {
            return command;
        }

        public byte[] GetBytes()
        {
            return buf;
        }

        public int GetTimeout()
        {
            return reqTimeout;
        }

        public Packet setTimeout(int timeout)
        {
            this.reqTimeout = timeout;
            return this;
        }

        public int GetRetryCount()
        {
            return retryCount;
        }

        public Packet SetRetryCount(int retryCount)
        {
            this.retryCount = retryCount;
            return this;
        }

        public int getUnCompressSize()
        {
            return unCompressSize;
        }

        /// <summary>
        /// Lets a received packet record its original size so decompress can restore it.
        /// </summary>
        public Packet setUncompressSize(int size)
        {
            this.unCompressSize = size;
            return this;
        }

        public int getPriority()
        {
            return priority;
        }

        public Packet setPriority(int priority)
        {
            this.priority = priority;
            return this;
        }

        public Packet setIndex(int index)
        {
            this.index = index;
            return this;
        }

        /// <summary>
        /// Returns the runtime type name, or an empty string for null. This matches the keys
        /// Communicator.Init registers.
        /// </summary>
        public static string GetMsgCmd(IMessage message)
        {
            if(message != null)
            {
                return message.GetType().Name;
            }
            return "";
        }

        /// <summary>
        /// Gives the same name as the instance overload without needing a message object.
        /// </summary>
        public static string GetMsgCmd<T>()
            where T : IMessage
        {
            return typeof(T).Name;
        }

        /// <summary>
        /// Both default to empty strings and can be set only from within this assembly.
        /// </summary>
        private string serviceId = "";
        private string subId = "";

        public string GetService()
        {
            return serviceId;
        }

        internal Packet SetServiceId(string serviceId)
        {
            this.serviceId = serviceId;
            return this;
        }

        public string GetSubId()
        {
            return subId;
        }
        internal Packet SetSubId(string subId)
        {
            this.subId = subId;
            return this;
        }
    }
}
