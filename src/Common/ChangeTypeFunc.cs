namespace ZalbeRio.Common
{
	/// <summary>
	/// 变换的委托
	/// </summary>
	/// <typeparam name="TSource">源类型</typeparam>
	/// <typeparam name="TResult">目标类型</typeparam>
	/// <param name="src">待变换的值</param>
	public delegate TResult ChangeTypeFunc<TSource, TResult>(TSource src);
}
