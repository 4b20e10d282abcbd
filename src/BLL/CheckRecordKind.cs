namespace ZalbeRio.BLL
{
	/// <summary>
	/// 入出库类别
	/// </summary>
	public enum CheckRecordKind
	{
		/// <summary>
		/// 入库
		/// </summary>
		[ZalbeRio.Common.ListItem(1, "入库")]
		In = 1,

		/// <summary>
		/// 出库
		/// </summary>
		[ZalbeRio.Common.ListItem(2, "出库")]
		Out = 2,
	}
}
