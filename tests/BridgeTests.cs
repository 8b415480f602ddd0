using System;
using System.IO;
using FYAntiAddiction;
using UnityEngine;
using Xunit;

namespace FYAntiAddictionTests
{
	/// <summary>
	/// One class, since the bridge is one static instance: xunit runs its tests one at a time.
	/// Each test reads what the native stand-in wrote, then answers as the native SDK would.
	/// </summary>
	public class BridgeTests
	{
		/// <summary>
		/// Typed as the interface, so the tests reach the bridge only through IFYAntiAddiction,
		/// including the callback setters.
		/// </summary>
		private static readonly IFYAntiAddiction bridge = FYAntiAddictionBridge.Instance;

		private readonly StringWriter output = new StringWriter ();

		private readonly StringWriter errors = new StringWriter ();

		/// <summary>
		/// xunit builds a new instance for each test, so this runs before every test. Without it,
		/// earlier output would come first and break the exact Equal checks.
		/// </summary>
		public BridgeTests ()
		{
			Console.SetOut (output);
			Console.SetError (errors);
		}

		/// <summary>
		/// Takes the same path as the default case in Main. If no object of that name exists, Find
		/// returns null and this throws.
		/// </summary>
		private static void Reply (string methodName, string json)
		{
			GameObject.Find ("FYAntiAddictionBridgeCallback").SendMessage (methodName, json);
		}

		[Fact]
		public void DoInitCallsInitThenRegistersTheVersion ()
		{
			bridge.DoInit ();
			// An exact match, so order matters: doInit with no data, which leaves a trailing
			// space, then registVersion with the version key.
			Assert.Equal ("FYAntiAddiction.doInit \nFYAntiAddiction.registVersion {\"FYAntiAddiction_Bridge_Version\":\"antiaddiction\"}\n", output.ToString ());
		}

		[Fact]
		public void RealNameSendsItsKeysAndRoutesTheReplyByStatus ()
		{
			bridge.RealName ("u1", "o1", "2000-01-01", "26", "login");
			// The whole JSON string is compared, so it pins both the key names and their order.
			Assert.Equal ("FYAntiAddiction.realName {\"unionId\":\"u1\",\"openId\":\"o1\",\"identityBirthday\":\"2000-01-01\",\"identityAge\":\"26\",\"scene\":\"login\"}\n", output.ToString ());

			string got = null;
			bridge.FYANRealNameCallback = new FYANRealNameCallback (info => got = "success " + info.status + " " + info.message, info => got = "failure " + info.status + " " + info.message);
			// Status "0" reaches the first handler. Status "2" reaches the second.
			Reply ("FYANRealNameCallback", "{\"status\":\"0\",\"message\":\"ok\"}");
			Assert.Equal ("success 0 ok", got);
			Reply ("FYANRealNameCallback", "{\"status\":\"2\",\"message\":\"minor\"}");
			Assert.Equal ("failure 2 minor", got);
		}

		[Fact]
		public void AntiAddictionSendsTheSceneAndPassesOnlyStatusZero ()
		{
			bridge.AntiAddiction ("pay");
			Assert.Equal ("FYAntiAddiction.antiAddiction {\"scene\":\"pay\"}\n", output.ToString ());

			bool? passed = null;
			bridge.FYANAntiAddictionCallback = result => passed = result;
			// "0" gives true and "1" gives false.
			Reply ("FYANAntiAddictionCallback", "{\"status\":\"0\"}");
			Assert.True (passed);
			Reply ("FYANAntiAddictionCallback", "{\"status\":\"1\"}");
			Assert.False (passed);
		}

		[Fact]
		public void IsTimeOutSendsNoDataAndRoutesTheTimesByStatus ()
		{
			bridge.IsTimeOut ();
			Assert.Equal ("FYAntiAddiction.isTimeOut \n", output.ToString ());

			string got = null;
			bridge.FYANTimeOutCallback = new FYANTimeOutCallback (info => got = "timeOut " + info.status + " " + info.message + " " + info.totalTime + " " + info.remainTime, info => got = "timeNotUp " + info.status + " " + info.message + " " + info.totalTime + " " + info.remainTime);
			// data.total_time and data.remain_time arrive as totalTime and remainTime. Status 0
			// goes to the time-out handler. The empty message at 253 leaves two spaces in the
			// expected text.
			Reply ("FYANTimeOutCallback", "{\"status\":\"0\",\"message\":\"over\",\"data\":{\"total_time\":\"3.00\",\"remain_time\":\"0.00\"}}");
			Assert.Equal ("timeOut 0 over 3.00 0.00", got);
			Reply ("FYANTimeOutCallback", "{\"status\":\"1\",\"message\":\"\",\"data\":{\"total_time\":\"1.00\",\"remain_time\":\"2.00\"}}");
			Assert.Equal ("timeNotUp 1  1.00 2.00", got);
		}

		[Fact]
		public void LimitPaySendsItsKeysAndRoutesTheReplyByStatus ()
		{
			// Only four arguments are passed, yet the JSON still carries "extra" as an empty
			// string.
			bridge.LimitPay ("p1", "s1", "o1", "648");
			Assert.Equal ("FYAntiAddiction.limitPay {\"playerId\":\"p1\",\"serverId\":\"s1\",\"openId\":\"o1\",\"amount\":\"648\",\"extra\":\"\"}\n", output.ToString ());

			string got = null;
			Action<string, LimitPayInfo> show = (handler, info) => got = handler + " " + info.status + " " + info.message + " " + info.playerId + " " + info.serverId + " " + info.openId + " " + info.amount + " " + info.extra;
			bridge.FYANLimitPayCallback = new FYANLimitPayCallback (info => show ("success", info), info => show ("limited", info));
			// The reply's amount (6) differs from the request's (648), which shows the handler's
			// fields come from the reply's data and not from the call.
			Reply ("FYANLimitPayCallback", "{\"status\":\"0\",\"message\":\"\",\"data\":{\"player_id\":\"p1\",\"server_id\":\"s1\",\"open_id\":\"o1\",\"amount\":\"6\",\"extra\":\"x\"}}");
			Assert.Equal ("success 0  p1 s1 o1 6 x", got);
			Reply ("FYANLimitPayCallback", "{\"status\":\"1\",\"message\":\"over\",\"data\":{\"player_id\":\"p1\",\"server_id\":\"s1\",\"open_id\":\"o1\",\"amount\":\"648\",\"extra\":\"\"}}");
			Assert.Equal ("limited 1 over p1 s1 o1 648 ", got);
		}

		[Fact]
		public void ReplyWithoutStatusOrDataReachesNoHandler ()
		{
			var calls = 0;
			bridge.FYANAntiAddictionCallback = result => calls++;
			bridge.FYANRealNameCallback = new FYANRealNameCallback (info => calls++, info => calls++);
			bridge.FYANTimeOutCallback = new FYANTimeOutCallback (info => calls++, info => calls++);
			bridge.FYANLimitPayCallback = new FYANLimitPayCallback (info => calls++, info => calls++);
			// Each reply lacks a key its receiver reads, either status or data.
			Reply ("FYANAntiAddictionCallback", "{}");
			Reply ("FYANRealNameCallback", "{\"message\":\"\"}");
			Reply ("FYANTimeOutCallback", "{\"status\":\"0\",\"message\":\"\"}");
			Reply ("FYANLimitPayCallback", "{\"status\":\"1\",\"message\":\"\"}");
			Assert.Equal (0, calls);
			// SendMessage writes each caught exception to errors, so a count of four means every
			// reply failed once before any handler ran.
			Assert.Equal (4, errors.ToString ().Split ("KeyNotFoundException").Length - 1);
		}

		[Fact]
		public void ReplyForAJobWithoutHandlersIsDroppedQuietly ()
		{
			bridge.FYANAntiAddictionCallback = null;
			bridge.FYANRealNameCallback = null;
			// A wrapper whose handlers are null is covered as well as a null wrapper.
			bridge.FYANTimeOutCallback = new FYANTimeOutCallback (null, null);
			bridge.FYANLimitPayCallback = null;
			Reply ("FYANAntiAddictionCallback", "{\"status\":\"0\"}");
			Reply ("FYANRealNameCallback", "{\"status\":\"1\",\"message\":\"\"}");
			Reply ("FYANTimeOutCallback", "{\"status\":\"0\",\"message\":\"\",\"data\":{\"total_time\":\"1.00\",\"remain_time\":\"2.00\"}}");
			Reply ("FYANLimitPayCallback", "{\"status\":\"1\",\"message\":\"\",\"data\":{\"player_id\":\"\",\"server_id\":\"\",\"open_id\":\"\",\"amount\":\"\",\"extra\":\"\"}}");
			// Empty error text means nothing threw, and every method name found a receiver.
			Assert.Equal ("", errors.ToString ());
		}
	}
}
