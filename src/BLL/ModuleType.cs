namespace ZalbeRio.BLL
{
	/// <summary>
	/// 模块类别
	/// </summary>
	public enum ModuleType
	{
		/// <summary>
		/// 基础信息
		/// </summary>
		BaseInfo = 1,
		/// <summary>
		/// 基础分类
		/// </summary>
		BaseCategoryInfo = 2,
		/// <summary>
		/// 员工
		/// </summary>
		Employee = 3,
		/// <summary>
		/// 用户
		/// </summary>
		User = 4,
		/// <summary>
		/// 商品
		/// </summary>
		Product = 5,
		/// <summary>
		/// 供应商
		/// </summary>
		Supplier = 6,
		/// <summary>
		/// 客户
		/// </summary>
		Customer = 7
	}
}
