/*
 * Wraps a protobuf Base.Header together with a command name and an arbitrary context object, and
 * maps the header's numeric error code onto the ErrorCode enum.
 */
using System;
using Google.Protobuf;

namespace Tardis.Core.TardisModel
{
	public class Header
	{
		private Base.Header baseHeader;
        private object context;
        private string command = "";

		public Header(string command)
		{
			this.command = command;
            this.baseHeader = new Base.Header();
            baseHeader.MsgName = command;
		}

		public Header(Base.Header header)
		{
			// Command is copied from MsgName once here; assigning BaseHeader later does not update
			// it.
			this.command = header.MsgName;
			this.baseHeader = header;
		}

		public ErrorCode GetHeaderErrorCode()
		{
			var errorCode = (int) this.baseHeader.ErrorCode;

			// Any numeric code that is not a member of ErrorCode comes back as UNKNOWN rather than
			// as an undefined enum value.
			if(Enum.IsDefined(typeof(ErrorCode), errorCode))
			{
				return (ErrorCode) errorCode;
			}

			return ErrorCode.UNKNOWN;
		}

		public Base.Header BaseHeader {
			get { return baseHeader; }
			set { baseHeader = value; }
		}

		public object Context {
			get { return context; }
			set { context = value; }
		}

		public string Command {
			get { return command; }
			set { command = value; }
		}
	}
}
