/*
 * Pairs the handlers for a time-out reply: status "0" selects timeOutCallback, and any other
 * status selects timeNotUpCallback.
 */
using System;
namespace FYAntiAddiction
{
	public class FYANTimeOutCallback
	{
		public FYANTimeOutCallback(Action<TimeOutInfo> timeOutCallback, Action<TimeOutInfo> timeNotUpCallback)
		{
			this.timeOutCallback = timeOutCallback;
			this.timeNotUpCallback = timeNotUpCallback;
		}

		internal Action<TimeOutInfo> timeOutCallback;

		internal Action<TimeOutInfo> timeNotUpCallback;
	}
}
