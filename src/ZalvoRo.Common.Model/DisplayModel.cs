namespace ZalvoRo.Common.Model
{
	/// <summary>
	/// A choice shown by its name, such as a rebar bar type.
	/// </summary>
	public class DisplayModel
	{
		public string Name { get; set; }
	}
}
