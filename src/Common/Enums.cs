namespace ZalbeRio.Common
{
	/// <summary>
	/// 方向。(此方向通常用于进行数据库操作时进行的取数据位置的操作)
	/// </summary>
	public enum Direction : int
	{
		/// <summary>
		/// 第一条
		/// </summary>
		First = 1,
		/// <summary>
		/// 前一条
		/// </summary>
		Previous = 2,
		/// <summary>
		/// 后一条
		/// </summary>
		Next = 3,
		/// <summary>
		/// 最后一条
		/// </summary>
		Last = 4
	}

	/// <summary>
	/// 性别枚举 (可通过枚举转换器转换)
	/// </summary>
	public enum Gender : int
	{
		/// <summary>
		/// 未知
		/// </summary>
		[ListItemAttribute(0, "未知")]
		UnKnow = 0,
		/// <summary>
		/// 男
		/// </summary>
		[ListItemAttribute(1, "男")]
		Man = 1,
		/// <summary>
		/// 女
		/// </summary>
		[ListItemAttribute(2, "女")]
		Fmale = 2
	}


	/// <summary>
	/// 操作类别 (可通过枚举转换器转换)
	/// </summary>
	public enum OptType : int
	{
		/// <summary>
		/// 新增
		/// </summary>
		[ListItemAttribute(1, "新增")]
		Add = 1,
		/// <summary>
		/// 修改
		/// </summary>
		[ListItemAttribute(2, "修改")]
		Modify = 2,
		/// <summary>
		/// 删除
		/// </summary>
		[ListItemAttribute(3, "删除")]
		Delete = 3
	}

	/// <summary>
	/// 消息类型
	/// </summary>
	public enum MsgType : int
	{
		/// <summary>
		/// 普通消息
		/// </summary>
		Msg = 0x0001,
		/// <summary>
		/// 询问图标
		/// </summary>
		Ask = 0x0004,
		/// <summary>
		/// 询问是否删除
		/// </summary>
		AskDelete = 0x0005,
		/// <summary>
		/// 警告
		/// </summary>
		Alarm = 0x0008,
		/// <summary>
		/// 错误
		/// </summary>
		Error = 0x0010,
		/// <summary>
		/// 不能为空
		/// </summary>
		NotEmpty = 0x0020,
		/// <summary>
		/// 已存在
		/// </summary>
		Exists = 0x0040
	}

	/// <summary>
	/// 图标枚举 注：此处的图标可以复用重复的项
	/// </summary>
	public enum IcoItem : int
	{
		/// <summary>
		/// 新增或增加
		/// </summary>
		[IcoInfo("新增", "/images/icon/add.gif")]
		Add = 0,
		/// <summary>
		/// 编辑或修改
		/// </summary>
		[IcoInfo("编辑", "/images/icon/edit.gif")]
		Edit = 1,
		/// <summary>
		/// 删除
		/// </summary>
		[IcoInfo("删除", "/images/icon/delete.gif")]
		Delete = 2,
		/// <summary>
		/// 搜索(查询)
		/// </summary>
		[IcoInfo("搜索", "/images/icon/search.gif")]
		Search = 3,
		/// <summary>
		/// 回收
		/// </summary>
		[IcoInfo("回收", "/images/icon/recycle.gif")]
		Recycle = 4,
		/// <summary>
		/// 还原
		/// </summary>
		[IcoInfo("还原", "/images/icon/reback.gif")]
		Reback = 5,
		/// <summary>
		/// 审核通过
		/// </summary>
		[IcoInfo("审核通过", "/images/icon/checkyes.gif")]
		CheckYes = 6,
		/// <summary>
		/// 审核拒绝
		/// </summary>
		[IcoInfo("审核拒绝", "/images/icon/checkno.gif")]
		CheckNo = 7,
		/// <summary>
		/// 提交报价
		/// </summary>
		[IcoInfo("提交报价", "/images/icon/submitquote.gif")]
		SubmitQuote = 8,
		/// <summary>
		/// 生成价格
		/// </summary>
		[IcoInfo("生成价格", "/images/icon/createprice.gif")]
		CreatePrice = 9,
		/// <summary>
		/// 查看历史
		/// </summary>
		[IcoInfo("查看历史", "/images/icon/viewhistory.gif")]
		ViewHistory = 10,
		/// <summary>
		/// 修改角色
		/// </summary>
		[IcoInfo("修改角色", "/images/icon/editrole.gif")]
		EditRole = 11,
		/// <summary>
		/// 修改权限
		/// </summary>
		[IcoInfo("修改权限", "/images/icon/editauthority.gif")]
		EditAuthority = 12,
		/// <summary>
		/// 属性列表
		/// </summary>
		[IcoInfo("属性列表", "/images/icon/propitem.gif")]
		PropItemList = 13,
		/// <summary>
		/// 属性值列表
		/// </summary>
		[IcoInfo("属性值列表", "/images/icon/propvalue.gif")]
		PropValueList = 14,
		/// <summary>
		/// 商品组
		/// </summary>
		[IcoInfo("商品组", "/images/icon/group.gif")]
		Group = 15,
		/// <summary>
		/// 权限
		/// </summary>
		[IcoInfo("权限", "/images/icon/authority.gif")]
		Authority = 16,
		/// <summary>
		/// 启用
		/// </summary>
		[IcoInfo("启用", "/images/icon/yes.gif")]
		Yes = 17,
		/// <summary>
		/// 停用
		/// </summary>
		[IcoInfo("停用", "/images/icon/no.gif")]
		No = 18,
		/// <summary>
		/// 信息
		/// </summary>
		[IcoInfo("信息", "/images/icon/info.gif")]
		Info = 19,
		/// <summary>
		/// 信息（32）
		/// </summary>
		[IcoInfo("提示", "/images/icon/info32.gif")]
		Info32 = 20,
		/// <summary>
		/// 设置
		/// </summary>
		[IcoInfo("设置", "/images/icon/set.gif")]
		Set = 21,
		/// <summary>
		/// 明细
		/// </summary>
		[IcoInfo("明细", "/images/icon/detail.gif")]
		Detail = 22
	}

	/// <summary>
	/// 匹配类型枚举(可通过枚举转换器转换)
	/// </summary>
	public enum MatchType : int
	{
		/// <summary>
		/// 无
		/// </summary>
		[ListItemAttribute(0, "无")]
		Null = 0x0,
		/// <summary>
		/// 等于 ＝
		/// </summary>
		[ListItemAttribute(1, "等于 ＝")]
		Equals = 0x1,
		/// <summary>
		/// 左配
		/// </summary>
		[ListItemAttribute(2, "左配")]
		StartsWith = 0x2,
		/// <summary>
		/// 右配
		/// </summary>
		[ListItemAttribute(3, "右配")]
		EndsWith = 0x3,
		/// <summary>
		/// 包含
		/// </summary>
		[ListItemAttribute(4, "包含")]
		Contains = 0x4,
		/// <summary>
		/// 大于 ＞
		/// </summary>
		[ListItemAttribute(5, "大于 ＞")]
		GreaterThan = 0x5,
		/// <summary>
		/// 大于等于 ≥
		/// </summary>
		[ListItemAttribute(6, "大于等于 ≥")]
		GreaterThanOrEqual = 0x6,
		/// <summary>
		/// 小于 ＜
		/// </summary>
		[ListItemAttribute(7, "小于 ＜")]
		LessThan = 0x7,
		/// <summary>
		/// 小于等于 ≤
		/// </summary>
		[ListItemAttribute(8, "小于等于 ≤")]
		LessThanOrEqual = 0x8,
		/// <summary>
		/// 不等于 ≠
		/// </summary>
		[ListItemAttribute(9, "不等于 ≠")]
		NotEqual = 0x9

	}

	/// <summary>
	/// ZZValidIntItem
	/// </summary>
	public enum ValidIntItem : int
	{
		/// <summary>
		/// ZZValidNumeric1
		/// </summary>
		ZZValidNumeric1 = 0,
		/// <summary>
		/// ZZValidNumeric2
		/// </summary>
		ZZValidNumeric2 = 1,
		/// <summary>
		/// ZZValidInt1
		/// </summary>
		ZZValidInt1 = 2,
		/// <summary>
		/// ZZValidInt2
		/// </summary>
		ZZValidInt2 = 3,
		/// <summary>
		/// ZZValidInt3
		/// </summary>
		ZZValidInt3 = 4,
		/// <summary>
		/// ZZValidInt4
		/// </summary>
		ZZValidInt4 = 5,
		/// <summary>
		/// ZZValidInt5
		/// </summary>
		ZZValidInt5 = 6
	}
}
