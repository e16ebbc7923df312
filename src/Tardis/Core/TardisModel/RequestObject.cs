/*
 * Holds one framed outgoing message with its header, and tracks how often and when it was sent so
 * PacketManager can decide whether to resend or give up.
 */
using System;

namespace Tardis.Core.TardisModel
{
	public class RequestObject
	{
		public Base.Header header;

		public byte[] byteSend;

		private int sendCount = 0;
		private int retryCount;

        public int timeoutSecond;

		internal int key { get { return header.Seq; } }
		/// <summary>
		/// DateTime.MinValue means never sent, which is what IsSended tests.
		/// </summary>
		public DateTime sendTime = DateTime.MinValue;

		public RequestObject (Base.Header header, byte[] byteSend, int timeout = 0, int retryCount = 0)
		{
			this.header = header;
			this.byteSend = byteSend;
			this.timeoutSecond = timeout;
			this.retryCount = retryCount;
		}

		public int GetSendCount ()
		{
			return sendCount;
		}

		public int GetRetryCount ()
		{
			return retryCount;
		}

		/// <summary>
		/// While retries remain (retryCount nonzero and sendCount at most retryCount) it never
		/// expires. After that it expires once timeoutSecond has passed since the last send. With
		/// retryCount 2 and timeout 5, sends at 0, 5 and 10 seconds are followed by expiry at 15.
		/// </summary>
		public bool IsExpired ()
		{
			if (this.sendCount <= this.retryCount && this.retryCount != 0)
			{
				return false;
			}

			TimeSpan ts = DateTime.Now.Subtract(this.sendTime);
			return ts.TotalSeconds >= this.timeoutSecond;
		}

		public bool IsSended ()
		{
			return sendTime != DateTime.MinValue;
		}

		public void SetSendTimestamp ()
		{
			sendCount++;
			sendTime = DateTime.Now;
		}

		public string getCommand ()
		{
			return header.MsgName;
		}

        public bool IsTimeout ()
        {
            // A zero timeout means the request is never resent on time.
            if (timeoutSecond == 0)
            {
                return false;
            }

            TimeSpan ts = DateTime.Now.Subtract(this.sendTime);
            return ts.TotalSeconds >= this.timeoutSecond;
        }

        public bool IsRequest()
        {
            return header.Seq != 0;
        }
    }
}
