/*
 * Pairs an integer code with a description; Success (0) and Failed (-1) are shared static
 * instances.
 */
namespace Tardis.Core.TardisModel
{
	public class ResultCode
	{
		protected int _Code;
		protected string _Description;

		public ResultCode (int code, string description)
		{
			this._Code = code;
			this._Description = description;
		}

		public int Code {
			get { return (this._Code); }
		}

		public string Description {
			get { return (this._Description); }
		}

		/// <summary>
		/// Shared static instances, so every use of Success or Failed refers to the same object.
		/// </summary>
		public static ResultCode Success = new ResultCode (0, "Success");
		public static ResultCode Failed = new ResultCode (-1, "Failed");
	}

}
