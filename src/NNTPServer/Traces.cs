using System;

namespace NNTPServer
{
	public static class Traces
	{
		/// <summary>
		/// Full text of the exception: type, message, stack trace and inner exceptions.
		/// </summary>
		public static string ExceptionToString(Exception ex)
		{
			return ex.ToString();
		}
	}
}
