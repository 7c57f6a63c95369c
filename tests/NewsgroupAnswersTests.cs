/*
 * Checks NewsgroupAnswers events: its action raises OnPrefetch with the item as sender, and
 * setting Info then ActionText raises PropertyChanged once each, in that order.
 */
using System.Collections.Generic;
using Xunit;

namespace StackAppBridge.Tests
{
	public class NewsgroupAnswersTests
	{
		[Fact]
		public void ActionRaisesOnPrefetchWithItemAsSender()
		{
			var item = new NewsgroupAnswers { Name = "alt.test" };
			// Runs once with no handler attached, so the test also covers executing without
			// subscribers.
			item.Action.Execute(null);

			object sender = null;
			item.OnPrefetch += (s, e) => sender = s;
			item.Action.Execute(null);

			Assert.Same(item, sender);
		}

		[Fact]
		public void SettingInfoAndActionTextRaisesPropertyChanged()
		{
			var item = new NewsgroupAnswers();
			var names = new List<string>();
			item.PropertyChanged += (s, e) => names.Add(e.PropertyName);

			item.Info = "5 answers";
			item.ActionText = "Prefetching";

			Assert.Equal(new[] { "Info", "ActionText" }, names);
		}
	}
}
