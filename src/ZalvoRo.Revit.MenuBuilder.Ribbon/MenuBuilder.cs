using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.Revit.UI;

namespace ZalvoRo.Revit.MenuBuilder.Ribbon
{
	/// <summary>
	/// Builds a ribbon panel from menu items, in the order they were added. Each item's texts and
	/// images come from its name: text = name, tooltip = name + "Tooltip", large image = name + "32"
	/// for an item on its own, small image = name + "16" inside a stack or pulldown.
	/// </summary>
	public class MenuBuilder
	{
		#region Fields
		private readonly UIControlledApplication _application;
		private readonly string _assemblyPath;
		private readonly Func<string, string> _getString;
		private readonly Func<string, Bitmap> _getBitmap;
		private readonly Func<string> _getHelpLink;
		private readonly List<IMenuItem> _items = new List<IMenuItem>();
		#endregion

		#region Constructor
		public MenuBuilder(UIControlledApplication application, string assemblyPath, Func<string, string> getString, Func<string, Bitmap> getBitmap, Func<string> getHelpLink)
		{
			_application = application;
			_assemblyPath = assemblyPath;
			_getString = getString;
			_getBitmap = getBitmap;
			_getHelpLink = getHelpLink;
		}
		#endregion

		#region Methods
		public void AddMenuItem(IMenuItem menuItem)
		{
			_items.Add(menuItem);
		}

		/// <summary>
		/// Makes the tab when Revit has none of that name, then the panel and its items.
		/// </summary>
		public void BuildMenu(string tabName, string panelName)
		{
			try
			{
				_application.CreateRibbonTab(tabName);
			}
			catch (Autodesk.Revit.Exceptions.ArgumentException)
			{
				// The tab exists already: another add-in of the product made it.
			}
			RibbonPanel panel = _application.CreateRibbonPanel(tabName, panelName);

			foreach (IMenuItem item in _items)
			{
				switch (item)
				{
					case SeparatorMenuItem _:
						panel.AddSeparator();
						break;
					case StackMenuItem stack:
						List<RibbonItemData> data = stack.Items.Select(i => CreateItemData(i, smallImage: true)).ToList();
						IList<RibbonItem> stacked = data.Count == 2 ? panel.AddStackedItems(data[0], data[1]) : panel.AddStackedItems(data[0], data[1], data[2]);
						for (int i = 0; i < stacked.Count; i++)
						{
							AddPulldownItems(stacked[i] as PulldownButton, stack.Items[i] as PulldownMenuItem);
						}
						break;
					default:
						AddPulldownItems(panel.AddItem(CreateItemData(item, smallImage: false)) as PulldownButton, item as PulldownMenuItem);
						break;
				}
			}
		}

		/// <summary>
		/// Shows or hides the item of that name; a name not on the panel changes nothing.
		/// </summary>
		public void UpdateMenuItemVisibility(string tabName, string panelName, string itemName, bool visible)
		{
			RibbonPanel panel = _application.GetRibbonPanels(tabName).FirstOrDefault(p => p.Name == panelName);
			IEnumerable<RibbonItem> items = panel?.GetItems() ?? new List<RibbonItem>();
			RibbonItem found = items.Concat(items.OfType<PulldownButton>().SelectMany(p => p.GetItems()))
				.FirstOrDefault(i => itemName != null && i.Name == itemName);
			if (found != null)
			{
				found.Visible = visible;
			}
		}

		private RibbonItemData CreateItemData(IMenuItem item, bool smallImage)
		{
			RibbonItemData data;
			if (item is PushMenuItem push)
			{
				data = new PushButtonData(push.Name, _getString(push.Name), _assemblyPath, push.CommandType.FullName);
				data.SetContextualHelp(new ContextualHelp(ContextualHelpType.Url, _getHelpLink()));
			}
			else if (item is PulldownMenuItem)
			{
				data = new PulldownButtonData(item.Name, _getString(item.Name));
			}
			else
			{
				throw new ArgumentException("Only push buttons and pulldowns can be placed here: " + item.Name);
			}
			data.ToolTip = _getString(item.Name + "Tooltip");
			if (smallImage)
			{
				data.Image = _getBitmap(item.Name + "16");
			}
			else
			{
				data.LargeImage = _getBitmap(item.Name + "32");
			}
			return data;
		}

		private void AddPulldownItems(PulldownButton button, PulldownMenuItem pulldown)
		{
			if (button == null || pulldown == null)
			{
				return;
			}
			foreach (IMenuItem child in pulldown.Items)
			{
				if (child is SeparatorMenuItem)
				{
					button.AddSeparator();
				}
				else
				{
					button.AddPushButton((PushButtonData)CreateItemData(child, pulldown.UseSmallImagesForChildItems));
				}
			}
		}
		#endregion
	}
}
