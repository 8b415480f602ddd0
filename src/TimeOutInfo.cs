/*
 * Holds a time-out reply's status, message and both time values as text.
 */
namespace FYAntiAddiction
{
	public struct TimeOutInfo
	{
		public string status;
		public string message;
		public string totalTime;
		public string remainTime;
	}
}
