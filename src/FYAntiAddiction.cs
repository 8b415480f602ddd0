/*
 * Implements IFYAntiAddiction by forwarding each request to PlatformUtil under the module name
 * "FYAntiAddiction". Each request packs its arguments into an FYSDKJsonData object keyed by
 * parameter name, then passes it with a method name; none returns a value. The four callback
 * properties only store what game code assigns, and FYAntiAddictionBridgeCallback reads them when
 * replies arrive. Every member is an explicit interface implementation, so it is reached only
 * through an IFYAntiAddiction reference such as FYAntiAddictionBridge.Instance.
 */
using System;
using FYBase;

namespace FYAntiAddiction
{
	internal class FYAntiAddiction : IFYAntiAddiction
	{
		Action<bool> IFYAntiAddiction.FYANAntiAddictionCallback { get; set;}

		FYANTimeOutCallback IFYAntiAddiction.FYANTimeOutCallback { get; set;}

		FYANLimitPayCallback IFYAntiAddiction.FYANLimitPayCallback { get; set;}

		FYANRealNameCallback IFYAntiAddiction.FYANRealNameCallback { get; set;}


		// 初始化
		void IFYAntiAddiction.DoInit ()
		{
			PlatformUtil.CallFunc_Init ("FYAntiAddiction", "doInit", null);
			PlatformUtil.RegistModule ("FYAntiAddiction_Bridge_Version", "FYAntiAddiction", "registVersion", "antiaddiction");
		}

		/// <summary>
		/// 实名认证.
		/// </summary>
		void IFYAntiAddiction.RealName (string unionId, string openId, string identityBirthday, string identityAge, string scene)
		{
			FYSDKJsonData data = new FYSDKJsonData ();
			data ["unionId"] = unionId;
			data ["openId"] = openId;
			data ["identityBirthday"] = identityBirthday;
			data ["identityAge"] = identityAge;
			data ["scene"] = scene; 

			PlatformUtil.CallFunc ("FYAntiAddiction", "realName", data);
		}


		/// <summary>
		/// 防沉迷.
		/// </summary>
		void IFYAntiAddiction.AntiAddiction (string scene)
		{
			FYSDKJsonData data = new FYSDKJsonData ();
			data ["scene"] = scene; 

			PlatformUtil.CallFunc ("FYAntiAddiction", "antiAddiction", data);
		}

		/// <summary>
		/// 是否超时.
		/// </summary>
		void IFYAntiAddiction.IsTimeOut ()
		{
			// No arguments are sent, so null is passed in place of a data object.
			PlatformUtil.CallFunc ("FYAntiAddiction", "isTimeOut", null);
		}


		/// <summary>
		/// 限额.
		/// </summary>
		void IFYAntiAddiction.LimitPay (string playerId, string serverId, string openId, string amount, string extra)
		{
			FYSDKJsonData data = new FYSDKJsonData ();
			data ["playerId"] = playerId;
			data ["serverId"] = serverId;
			data ["openId"] = openId;
			data ["amount"] = amount;
			// This implementation has no default for extra; the interface's empty-string default
			// applies when callers omit it through IFYAntiAddiction.
			data ["extra"] = extra;

			PlatformUtil.CallFunc ("FYAntiAddiction", "limitPay", data);
		}
	}
}
