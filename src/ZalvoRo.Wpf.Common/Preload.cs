namespace ZalvoRo.Wpf.Common
{
	/// <summary>
	/// Created by Preloader only to load this library early; holds no state.
	/// </summary>
	public class Preload
	{
	}
}
