using System;
using System.Reflection;
using FYAntiAddiction;
using UnityEngine;

namespace FYAntiAddictionExample
{
	/// <summary>
	/// Plays the game and the native SDK from typed lines: a line that starts with a call of
	/// IFYAntiAddiction makes that call with the words that follow; any other line is a native
	/// reply, the receiver's method name and then the JSON.
	/// </summary>
	internal static class Program
	{
		private static void Main ()
		{
			var bridge = FYAntiAddictionBridge.Instance;
			bridge.FYANAntiAddictionCallback = passed => Console.WriteLine ("FYANAntiAddictionCallback " + passed);
			bridge.FYANRealNameCallback = new FYANRealNameCallback (info => Print ("successCallback", info), info => Print ("failureCallback", info));
			bridge.FYANTimeOutCallback = new FYANTimeOutCallback (info => Print ("timeOutCallback", info), info => Print ("timeNotUpCallback", info));
			bridge.FYANLimitPayCallback = new FYANLimitPayCallback (info => Print ("successCallback", info), info => Print ("limitedCallback", info));

			string line;
			while ((line = Console.ReadLine ()) != null) {
				var words = line.Split (' ');
				switch (words [0]) {
				case "DoInit":
					bridge.DoInit ();
					break;
				case "RealName":
					bridge.RealName (words [1], words [2], words [3], words [4], words [5]);
					break;
				case "AntiAddiction":
					bridge.AntiAddiction (words [1]);
					break;
				case "IsTimeOut":
					bridge.IsTimeOut ();
					break;
				case "LimitPay":
					bridge.LimitPay (words [1], words [2], words [3], words [4], words.Length > 5 ? words [5] : "");
					break;
				default:
					GameObject.Find ("FYAntiAddictionBridgeCallback").SendMessage (words [0], line.Substring (words [0].Length).Trim ());
					break;
				}
			}
		}

		private static void Print (string handler, object info)
		{
			var line = handler;
			foreach (var field in info.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public))
				line += " " + field.Name + "=" + field.GetValue (info);
			Console.WriteLine (line);
		}
	}
}
