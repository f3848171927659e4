namespace QuanoVio.CephNex.Common.Enumeration
{
	/// <summary>
	/// 文件业务类型
	/// </summary>
	public enum FileBusinessType
	{
		/// <summary>
		/// 原始文件
		/// </summary>
		Original = 1,

		/// <summary>
		/// 打点文件
		/// </summary>
		Edit = 2,

		/// <summary>
		/// 马赛克文件
		/// </summary>
		Mosaic = 3,

		OriginalFile = Original,
	}
}
