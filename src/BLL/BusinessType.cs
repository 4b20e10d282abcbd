namespace ZalbeRio.BLL
{
	/// <summary>
	/// 业务往来类型
	/// </summary>
	public enum BusinessType
	{
		/// <summary>
		/// 收款
		/// </summary>
		[ZalbeRio.Common.ListItem(1, "收款")]
		Income = 1,

		/// <summary>
		/// 付款
		/// </summary>
		[ZalbeRio.Common.ListItem(0, "付款")]
		Expenses = 0,
	}
}
