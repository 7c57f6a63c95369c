using System.Diagnostics;

namespace StackAppBridge
{
	/// <summary>
	/// Trace source "Main"; it passes every level unless the app config sets its switch and listeners.
	/// </summary>
	public static class Traces
	{
		static readonly TraceSource Main = new TraceSource("Main", SourceLevels.All);

		public static void Main_TraceEvent(TraceEventType eventType, int id, string format, params object[] args)
		{
			Main.TraceEvent(eventType, id, format, args);
		}
	}
}
