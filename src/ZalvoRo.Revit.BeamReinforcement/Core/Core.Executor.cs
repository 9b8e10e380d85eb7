namespace ZalvoRo.Revit.BeamReinforcement.Core
{
	internal partial class Core
	{
		#region Starting and Post Commands

		/// <summary>
		/// Sets the action the switch executes. Every command names its action in Action, which
		/// OnCommandStarting may redirect (to cLoadFamilies); ActionParam is what the command asked
		/// for, so it becomes the action only when none is set.
		/// </summary>
		void SetExecutor()
		{
			if (string.IsNullOrWhiteSpace(this.Action))
			{
				this.Action = this.ActionParam;
			}
		}

		#endregion Starting and Post Commands
	}
}
