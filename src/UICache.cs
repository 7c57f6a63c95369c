/*
 * Saves a cache of newsgroup answers to an XML file with XmlSerializer and reads it back; only the
 * public NewsgroupAnswers property is written. Save creates the target directory if it is missing.
 * Save and Load both trace any exception at Critical level instead of throwing, so callers must
 * expect a null from Load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Documents;
using System.Xml.Serialization;

namespace StackAppBridge
{
	public class UICache
	{
		NewsgroupAnswersCollection _newsgroupAnswers = new NewsgroupAnswersCollection();
		public NewsgroupAnswersCollection NewsgroupAnswers
		{
			get { return _newsgroupAnswers; }
			set { _newsgroupAnswers = value; }
		}

		/// <summary>
		/// Any existing file is overwritten; a failed write is only traced, so the caller gets no
		/// signal.
		/// </summary>
		public void Save(string filename)
		{
			try
			{
				string dir = Path.GetDirectoryName(filename);
				if (!Directory.Exists(dir))
					Directory.CreateDirectory(dir);

				XmlSerializer dataSerializer = new XmlSerializer(typeof(UICache));
				using (var writer = new StreamWriter(filename))
					dataSerializer.Serialize(writer, this);
			}
			catch (Exception ex)
			{
				Traces.Main_TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "Error while serializing UICache: {0}", NNTPServer.Traces.ExceptionToString (ex));
			}
		}
		/// <summary>
		/// Returns null when the directory or file is missing, when reading or parsing fails, or
		/// when the XML root does not cast to UICache.
		/// </summary>
		public static UICache Load(string fileName)
		{
			UICache cache = null;
			try
			{
				if (!Directory.Exists(Path.GetDirectoryName(fileName)))
					return null;
				if (!File.Exists(fileName))
					return null;

				XmlSerializer dataSerializer = new XmlSerializer(typeof(UICache));
				using (var reader = new StreamReader(fileName))
					cache = dataSerializer.Deserialize(reader) as UICache;
			}
			catch (Exception ex)
			{
				Traces.Main_TraceEvent(System.Diagnostics.TraceEventType.Critical, 1, "Error while deserializing UICache: {0}\r\n{1}", fileName, NNTPServer.Traces.ExceptionToString (ex));
			}
			return cache;
		}
	}

	public class NewsgroupAnswersCollection : List<NewsgroupAnswers>
	{
	}
}
