using System;
using Autodesk.Revit.UI;

namespace ZalvoRo.Revit.MenuBuilder.Ribbon
{
	/// <summary>
	/// Makes the items a MenuBuilder builds.
	/// </summary>
	public class Menu
	{
		#region Fields
		private readonly MenuBuilder _menuBuilder;
		#endregion

		#region Constructor
		public Menu(MenuBuilder menuBuilder)
		{
			_menuBuilder = menuBuilder;
		}
		#endregion

		#region Methods
		public IMenuItem CreatePushItem<T>() where T : IExternalCommand
		{
			return new PushMenuItem(typeof(T));
		}

		public IMenuItem CreateSeparator(string name = null)
		{
			return new SeparatorMenuItem { Name = name };
		}

		/// <summary>
		/// Revit stacks two or three items in a column.
		/// </summary>
		public IMenuItem CreateStackMenuItem(StackMenuItem stackMenuItem)
		{
			if (stackMenuItem.Items.Count < 2 || stackMenuItem.Items.Count > 3)
			{
				throw new ArgumentException("A stack holds two or three items: " + stackMenuItem.Name);
			}
			return stackMenuItem;
		}
		#endregion
	}
}
