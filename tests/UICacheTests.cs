/*
 * Tests UICache persistence in a fresh temporary folder per test: a save-and-load round trip, null
 * from Load on missing or malformed input, and Save tracing instead of throwing when it fails.
 * Failures are detected through critical events that RecordingListener collects from the Main
 * trace source.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace StackAppBridge.Tests
{
	/// <summary>
	/// Listener on the "Main" trace source (see App.config); keeps each event's type and text.
	/// </summary>
	public class RecordingListener : TraceListener
	{
		/// <summary>
		/// Static so the tests can read events from whichever listener instance records them; every
		/// access is locked since xUnit may run test classes in parallel.
		/// </summary>
		public static readonly List<string> Events = new List<string>();

		public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id, string format, params object[] args)
		{
			lock (Events)
				Events.Add(eventType + ": " + string.Format(format, args));
		}

		public override void Write(string message) { }
		public override void WriteLine(string message) { }
	}

	public class UICacheTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance per test, so each test gets its own folder, which Dispose
		/// removes with its contents.
		/// </summary>
		readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

		public void Dispose()
		{
			if (Directory.Exists(_dir))
				Directory.Delete(_dir, true);
		}

		static bool Critical(string text)
		{
			lock (RecordingListener.Events)
				return RecordingListener.Events.Any(e => e.StartsWith("Critical: ") && e.Contains(text));
		}

		[Fact]
		public void SaveMakesFolderAndLoadReadsNamesBack()
		{
			string file = Path.Combine(_dir, "sub", "cache.xml");
			var names = new[] { "comp.lang.csharp", "alt.test", "de.test" };
			var cache = new UICache();
			foreach (var name in names)
				cache.NewsgroupAnswers.Add(new NewsgroupAnswers { Name = name, Info = "3 new", ActionText = "Busy" });

			cache.Save(file);

			Assert.Equal(names, UICache.Load(file).NewsgroupAnswers.Select(n => n.Name));
			var xml = new XmlDocument();
			xml.Load(file);
			// Each group's name is stored as attribute n of a nested NewsgroupAnswers element, in
			// list order.
			Assert.Equal(names, xml.SelectNodes("/UICache/NewsgroupAnswers/NewsgroupAnswers/@n").Cast<XmlNode>().Select(n => n.Value));
			// Info and ActionText are not written to the file.
			Assert.DoesNotContain("3 new", xml.OuterXml);
			Assert.DoesNotContain("Busy", xml.OuterXml);
		}

		[Fact]
		public void LoadOfMissingFolderOrFileGivesNull()
		{
			Assert.Null(UICache.Load(Path.Combine(_dir, "cache.xml")));
			Directory.CreateDirectory(_dir);
			Assert.Null(UICache.Load(Path.Combine(_dir, "cache.xml")));
		}

		[Fact]
		public void LoadOfMalformedFileGivesNullAndTracesCritical()
		{
			string file = Path.Combine(_dir, "bad.xml");
			Directory.CreateDirectory(_dir);
			File.WriteAllText(file, "not xml");

			Assert.Null(UICache.Load(file));
			Assert.True(Critical(file));
		}

		[Fact]
		public void SaveToUnwritableTargetTracesCriticalAndThrowsNothing()
		{
			Directory.CreateDirectory(_dir);
			string blocker = Path.Combine(_dir, "file");
			File.WriteAllText(blocker, "");

			// A file already exists at the blocker path, so it cannot serve as the target's
			// directory.
			new UICache().Save(Path.Combine(blocker, "cache.xml"));

			Assert.True(Critical("Error while serializing UICache"));
		}
	}
}
