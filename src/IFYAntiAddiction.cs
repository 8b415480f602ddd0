using System;
namespace FYAntiAddiction
{
	public interface IFYAntiAddiction
	{
		/// <summary>
		/// 初始化
		/// </summary>
		void DoInit ();

		/// <summary>
		/// 实名认证.
		/// </summary>
		void RealName (string unionId, string openId, string identityBirthday, string identityAge, string scene);

		/// <summary>
		/// 防沉迷.
		/// </summary>
		void AntiAddiction (string scene);


		/// <summary>
		/// 限额.
		/// </summary>
		void LimitPay (string playerId, string serverId, string openId, string amount, string extra = "");

		/// <summary>
		/// 是否超时.
		/// </summary>
		void IsTimeOut ();



		/// <summary>
		/// 是否通过检查验证回调
		/// true是通过，false是不通过
		/// </summary>
		Action<bool> FYANAntiAddictionCallback { get; set; }

		/// <summary>
		/// 是否超时
		///	</summary>
		FYANTimeOutCallback FYANTimeOutCallback { get; set; }

		/// <summary>
		/// 限额接口回调
		/// </summary>
		FYANLimitPayCallback FYANLimitPayCallback { get; set; }

		/// <summary>
		/// 实名认证
		/// </summary>
		FYANRealNameCallback FYANRealNameCallback { get; set; }
	}
}
