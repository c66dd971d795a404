using System.Windows.Forms;

namespace Obritix.Platform.Utils.Core.Model
{
	/// <summary>
	/// Plain data holder with no behavior. tag carries any extra object along with the item.
	/// </summary>
	public class ComboItem
	{
		public string value { get; set; }
		public string text { get; set; }
		public object tag { get; set; }
	}

	/// <summary>
	/// 返回结果
	/// </summary>
	public class DoResult
	{
		/// <summary>
		/// 提示信息
		/// </summary>
		public string Msg { get; set; }
		/// <summary>
		/// 状态
		/// </summary>
		public bool Ok { get; set; }
		/// <summary>
		/// 状态码
		/// </summary>
		public int Code { get; set; }
	}
	/// <summary>
	/// 返回结果
	/// </summary>
	public class DoResult<T> : DoResult
	{
		/// <summary>
		/// 结果
		/// </summary>
		public T Data { get; set; }
	}
}
