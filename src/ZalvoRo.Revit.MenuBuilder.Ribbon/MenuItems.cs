using System;
using System.Collections.Generic;

namespace ZalvoRo.Revit.MenuBuilder.Ribbon
{
	/// <summary>
	/// An item of the ribbon panel; its name is the key of its text, tooltip and images.
	/// </summary>
	public interface IMenuItem
	{
		string Name { get; }
	}

	/// <summary>
	/// A push button that runs an external command; named after the command class.
	/// </summary>
	public class PushMenuItem : IMenuItem
	{
		public PushMenuItem(Type commandType)
		{
			CommandType = commandType;
		}

		public Type CommandType { get; }
		public string Name => CommandType.Name;
	}

	public class SeparatorMenuItem : IMenuItem
	{
		public string Name { get; set; }
	}

	/// <summary>
	/// Two or three items stacked in one column, with small images.
	/// </summary>
	public class StackMenuItem : IMenuItem
	{
		public string Name { get; set; }
		public List<IMenuItem> Items { get; set; } = new List<IMenuItem>();
	}

	/// <summary>
	/// A drop-down button holding push buttons and separators.
	/// </summary>
	public class PulldownMenuItem : IMenuItem
	{
		public string Name { get; set; }
		public List<IMenuItem> Items { get; set; } = new List<IMenuItem>();
		public bool UseSmallImagesForChildItems { get; set; }
	}
}
