/*
 * Holds a limit-pay reply's status, message and data fields, all as strings.
 */
namespace FYAntiAddiction
{
	public struct LimitPayInfo
	{
		public string status;
		public string message;
		public string playerId;
		public string serverId;
		public string openId;
		public string amount;
		public string extra;
	}
}
