namespace ZalbeRio.BLL
{
	/// <summary>
	/// 调换状态
	/// </summary>
	public enum ExchangeState
	{
		/// <summary>
		/// 未知
		/// </summary>
		[ZalbeRio.Common.ListItem(0, "未知")]
		Unknow = 0,

		/// <summary>
		/// 厂商返回调换
		/// </summary>
		[ZalbeRio.Common.ListItem(0, "厂商返回调换")]
		Supplier = 2,

		/// <summary>
		/// 调换给客户
		/// </summary>
		[ZalbeRio.Common.ListItem(0, "调换给客户")]
		Customer = 4,
	}
}
