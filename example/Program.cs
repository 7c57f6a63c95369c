/*
 * Loads the cache file named by the first argument, or starts an empty cache, and adds one group
 * per further argument. It runs every group's action with console and prefetch handlers attached,
 * then saves and reloads the file to list the saved names.
 */
using System;
using StackAppBridge;

namespace Example
{
	/// <summary>
	/// Usage: Example.exe CACHE-FILE NEWSGROUP...
	/// </summary>
	static class Program
	{
		static void Main(string[] args)
		{
			string file = args[0];
			UICache cache = UICache.Load(file) ?? new UICache();
			for (int i = 1; i < args.Length; i++)
				cache.NewsgroupAnswers.Add(new NewsgroupAnswers { Name = args[i] });

			foreach (NewsgroupAnswers item in cache.NewsgroupAnswers)
			{
				item.PropertyChanged += (s, e) => Console.WriteLine("{0}: {1} changed", ((NewsgroupAnswers)s).Name, e.PropertyName);
				item.OnPrefetch += (s, e) => ((NewsgroupAnswers)s).Info = "Prefetch requested";
				item.Action.Execute(null);
			}

			cache.Save(file);
			Console.WriteLine("Saved:");
			foreach (NewsgroupAnswers item in UICache.Load(file).NewsgroupAnswers)
				Console.WriteLine("  " + item.Name);
		}
	}
}
