/*
 * Turns JSON replies into typed results and hands them to the callbacks stored on
 * FYAntiAddictionBridge.Instance. It is a MonoBehaviour that FYAntiAddictionBridge attaches to its
 * persistent GameObject, and each of its four private handlers takes one JSON string. Each handler
 * parses the string, reads status as text and picks one of two callbacks: one for "0" and one for
 * everything else. When the callback holder or the chosen delegate is null, the result is dropped
 * and nothing is invoked.
 */
using System;
using FYBase;
using UnityEngine;

namespace FYAntiAddiction
{
	internal class FYAntiAddictionBridgeCallback : MonoBehaviour
	{
		/// <summary>
		/// 防沉迷-回调.
		/// 
		/// infoJson 示例：
		/// {
		///     "status":"0"
		/// }
		/// </summary>
		private void FYANAntiAddictionCallback (string infoJson)
		{
			var json = FYSDKJsonMapper.ToObject (infoJson);
			var status = json ["status"].ToString ();

			// Only a status whose text is "0" counts as a pass; any other value reports false.
			if ("0".Equals (status)) {
				// The property is read through Instance at each check, so whatever game code
				// assigned most recently is used.
				if (FYAntiAddictionBridge.Instance.FYANAntiAddictionCallback != null)
					FYAntiAddictionBridge.Instance.FYANAntiAddictionCallback (true);
			} else {
				if (FYAntiAddictionBridge.Instance.FYANAntiAddictionCallback != null)
					FYAntiAddictionBridge.Instance.FYANAntiAddictionCallback (false);
			}
		}

		/// <summary>
		/// 是否超时-回调.
		/// 
		/// infoJson 示例：
		/// {
		///     "status":"0",
		///     "message":"",
		///     "data":{
		///                "total_time":"1.00",
		///                "remain_time":"2.00"
		///           }
		/// }
		/// </summary>
		private void FYANTimeOutCallback (string infoJson)
		{
			var json = FYSDKJsonMapper.ToObject (infoJson);
			var status = json ["status"].ToString ();

			// total_time and remain_time come from the nested data object and are passed on as
			// strings, for example "1.00" and "2.00", with no numeric parsing.
			var data = json ["data"];
			TimeOutInfo info = new TimeOutInfo {
				status = status,
				message = json ["message"].ToString (),

				totalTime = data ["total_time"].ToString (),
				remainTime = data ["remain_time"].ToString ()
			};

		
			// Both branches receive the same TimeOutInfo; only the choice between timeOutCallback
			// and timeNotUpCallback depends on status.
			if ("0".Equals (status)) {
				if (FYAntiAddictionBridge.Instance.FYANTimeOutCallback != null) 
					FYAntiAddictionBridge.Instance.FYANTimeOutCallback.timeOutCallback?.Invoke (info);
			} else {
				if (FYAntiAddictionBridge.Instance.FYANTimeOutCallback != null)
					FYAntiAddictionBridge.Instance.FYANTimeOutCallback.timeNotUpCallback?.Invoke (info);
			}
		}
			

		/// <summary>
		/// 限额-回调.
		///
		/// infoJson 示例：
		/// {
		///     "status":"1",
		///     "message":"",
		///     "data":{
		///                "player_id":"",
		///                "server_id":"",
		///                "open_id":"",
		///                "amount":"",
		///                "extra":""
		///           }
		/// }
		/// </summary>
		private void FYANLimitPayCallback (string infoJson)
		{
			var json = FYSDKJsonMapper.ToObject (infoJson);
			var status = json ["status"].ToString ();

			var data = json ["data"];
			// Reply keys are snake_case, such as player_id, while LimitPay sends camelCase, such
			// as playerId; each key is mapped to the matching LimitPayInfo field.
			LimitPayInfo info = new LimitPayInfo {
				status = status,
				message = json ["message"].ToString (),

				playerId = data ["player_id"].ToString (),
				serverId = data ["server_id"].ToString (),
				openId = data ["open_id"].ToString (),
				amount = data ["amount"].ToString (),
				extra = data ["extra"].ToString ()
			};

		
			// Status "0" calls successCallback; any other value, such as the sample's "1", calls
			// limitedCallback with the same info.
			if ("0".Equals (status)) {
				if (FYAntiAddictionBridge.Instance.FYANLimitPayCallback != null) 
					FYAntiAddictionBridge.Instance.FYANLimitPayCallback.successCallback?.Invoke (info);
			} else {
				if (FYAntiAddictionBridge.Instance.FYANLimitPayCallback != null)
					FYAntiAddictionBridge.Instance.FYANLimitPayCallback.limitedCallback?.Invoke (info);
			}
		}

		/// <summary>
		/// 实名认证-回调.
		/// 
		/// infoJson 示例：
		/// {
		///     "status":"0",
		///     "message":""
		/// }
		/// </summary>
		private void FYANRealNameCallback (string infoJson)
		{
			var json = FYSDKJsonMapper.ToObject (infoJson);
			var status = json ["status"].ToString ();
			// message is read before branching, so both outcomes get a CommonInfo built from the
			// same status and message.
			var message = json ["message"].ToString ();

		
			if ("0".Equals (status)) {
				if (FYAntiAddictionBridge.Instance.FYANRealNameCallback != null)
					FYAntiAddictionBridge.Instance.FYANRealNameCallback.successCallback?.Invoke (new CommonInfo {
						status = status,
						message = message
					});
			} else {
				if (FYAntiAddictionBridge.Instance.FYANRealNameCallback != null)
					FYAntiAddictionBridge.Instance.FYANRealNameCallback.failureCallback?.Invoke (new CommonInfo {
						status = status,
						message = message
					});
			}
		}
	}
}
