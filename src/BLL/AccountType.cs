namespace ZalbeRio.BLL
{
	/// <summary>
	/// 帐户类别
	/// </summary>
	public enum AccountType
	{
		/// <summary>
		/// 虚拟帐户
		/// </summary>
		[ZalbeRio.Common.ListItem(1, "虚拟帐户")]
		VirtualAccount = 1,

		/// <summary>
		/// 银行转帐
		/// </summary>
		[ZalbeRio.Common.ListItem(2, "银行转帐")]
		Brank = 2,
		/// <summary>
		/// 邮局汇款
		/// </summary>
		[ZalbeRio.Common.ListItem(3, "邮局汇款")]
		PostOffice = 3,

	}
}
