using System.Collections.Generic;

namespace ZalvoRo.DataAnalytics
{
	/// <summary>
	/// One analytics event: its name and the parameters sent with it.
	/// </summary>
	public class TelemetryEvent
	{
		#region Properties
		public string Name { get; private set; }
		public Dictionary<string, object> Params { get; } = new Dictionary<string, object>();
		#endregion Properties

		#region Methods
		/// <summary>
		/// An event with its result and the engagement time (milliseconds) analytics needs to count
		/// the user as active.
		/// </summary>
		public static TelemetryEvent Create(string name, string result, long engagementTimeMsec)
		{
			var telemetryEvent = new TelemetryEvent { Name = name };
			telemetryEvent.Params["result"] = result;
			telemetryEvent.Params["engagement_time_msec"] = engagementTimeMsec;
			return telemetryEvent;
		}
		#endregion Methods
	}
}
