/*
 * Pairs the two handlers for a real-name reply: successCallback when its status is "0",
 * failureCallback for any other status.
 */
using System;
using FYBase;

namespace FYAntiAddiction
{
	public class FYANRealNameCallback
	{
		public FYANRealNameCallback(Action<CommonInfo> successCallback, Action<CommonInfo> failureCallback)
		{
			this.successCallback = successCallback;
			this.failureCallback = failureCallback;
		}

		internal Action<CommonInfo> successCallback;

		internal Action<CommonInfo> failureCallback;
	}
}
