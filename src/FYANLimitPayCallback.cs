/*
 * Pairs the two handlers a limit-pay reply chooses between: successCallback when status is "0",
 * limitedCallback for any other status.
 */
using System;
namespace FYAntiAddiction
{
	public class FYANLimitPayCallback
	{
		public FYANLimitPayCallback(Action<LimitPayInfo> successCallback, Action<LimitPayInfo> limitedCallback)
		{
			this.successCallback = successCallback;
			this.limitedCallback = limitedCallback;
		}

		internal Action<LimitPayInfo> successCallback;

		internal Action<LimitPayInfo> limitedCallback;
	}
}
