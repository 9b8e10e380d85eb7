namespace ZalvoRo.HelpWindow.ToolTipModlessWindow
{
	/// <summary>
	/// Created by Preloader only to load this library early; holds no state.
	/// </summary>
	public class HelpItem
	{
	}
}
