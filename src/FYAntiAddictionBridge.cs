/*
 * Gives lazy, shared access to the anti-addiction implementation, and on first use creates the
 * GameObject that receives its replies.
 */
using System;
using UnityEngine;

namespace FYAntiAddiction
{
	/// <summary>
	/// 防沉迷桥接类. 
	/// </summary>
	public static class FYAntiAddictionBridge
	{
		private static IFYAntiAddiction instance;


		public static IFYAntiAddiction Instance {
			get {
				if (instance == null) {
					instance = new FYAntiAddiction ();
					var bridgeObject = new GameObject ("FYAntiAddictionBridgeCallback");
					// Because the handler object is created only once, DontDestroyOnLoad keeps it
					// alive across scene loads.
					UnityEngine.Object.DontDestroyOnLoad (bridgeObject);
					bridgeObject.AddComponent<FYAntiAddictionBridgeCallback> ();
				}

				return instance;
			}
		}
	}
}
