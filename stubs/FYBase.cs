// Stand-in for FYBase, the maker's base module, which can't be had. The JSON work is handed on
// to LitJson; PlatformUtil stands in for the native SDK, a host, and writes each call it gets
// to standard output as one line: module.function, a space, then the data as JSON.
using System;
using LitJson;

namespace FYBase
{
	public struct CommonInfo
	{
		public string status;
		public string message;
	}

	public class FYSDKJsonData : JsonData
	{
	}

	public static class FYSDKJsonMapper
	{
		public static JsonData ToObject (string json)
		{
			return JsonMapper.ToObject (json);
		}
	}

	public static class PlatformUtil
	{
		public static void CallFunc (string module, string function, JsonData data)
		{
			Console.WriteLine (module + "." + function + " " + (data == null ? "" : data.ToJson ()));
		}

		public static void CallFunc_Init (string module, string function, JsonData data)
		{
			CallFunc (module, function, data);
		}

		public static void RegistModule (string versionKey, string module, string function, string name)
		{
			var data = new FYSDKJsonData ();
			data [versionKey] = name;
			CallFunc (module, function, data);
		}
	}
}
