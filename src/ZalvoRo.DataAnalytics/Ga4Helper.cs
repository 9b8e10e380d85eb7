using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;

namespace ZalvoRo.DataAnalytics.GoogleAnalytics
{
	/// <summary>
	/// Sends command events to Google Analytics 4 through its measurement protocol: events are
	/// queued while a command runs and posted together afterwards. Analytics never stops a command,
	/// so a failure to send is swallowed.
	/// </summary>
	public static class Ga4Helper
	{
		#region Properties
		/// <summary>
		/// The collect endpoint; a setting, so tests and tries point it at a listener on this machine.
		/// </summary>
		public static string Endpoint { get; set; } = "https://www.google-analytics.com/mp/collect";
		#endregion Properties

		#region Variables
		static readonly List<TelemetryEvent> _events = new List<TelemetryEvent>();
		static string _userId;
		static string _measurementId;
		static string _apiSecret;
		static string _appVersion;
		static string _sourcePlatform;
		static string _packageVersion;
		#endregion Variables

		#region Methods
		public static void InitializeGA4Tracking(string userId, string measurementId, string apiSecret, string appVersion, string sourcePlatform, string packageVersion)
		{
			_userId = userId;
			_measurementId = measurementId;
			_apiSecret = apiSecret;
			_appVersion = appVersion;
			_sourcePlatform = sourcePlatform;
			_packageVersion = packageVersion;
		}

		public static void SendCommandEventToGa(string commandName, string result, string details)
		{
			var telemetryEvent = TelemetryEvent.Create(commandName, result, 1);
			telemetryEvent.Params["details"] = details;
			_events.Add(telemetryEvent);
		}

		/// <summary>
		/// Posts the queued events as one JSON body and empties the queue, whether or not the post
		/// reached the endpoint.
		/// </summary>
		public static void SendEvents()
		{
			if (_events.Count == 0)
			{
				return;
			}
			var body = new
			{
				client_id = _userId,
				user_id = _userId,
				events = _events.Select(e => new
				{
					name = e.Name,
					@params = new Dictionary<string, object>(e.Params)
					{
						["app_version"] = _appVersion,
						["source_platform"] = _sourcePlatform,
						["package_version"] = _packageVersion
					}
				}).ToList()
			};
			_events.Clear();
			try
			{
				using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
				{
					string url = Endpoint + "?measurement_id=" + Uri.EscapeDataString(_measurementId ?? "") + "&api_secret=" + Uri.EscapeDataString(_apiSecret ?? "");
					var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
					client.PostAsync(url, content).GetAwaiter().GetResult().Dispose();
				}
			}
			catch
			{
			}
		}
		#endregion Methods
	}
}
