// The store's callback rules that the shop rests on: one purchase at a time, and a failure clears it.
using System;
using Assets.LogoMania.Components.Scripts.Analytics;
using Assets.LogoMania.Components.Scripts.Store;
using Xunit;

namespace LogoMania.Tests
{
	/// <summary>
	/// Drives UnibillerStore directly, where every purchase fails as unpaid, to check that a
	/// purchase started while one is still running is dropped.
	/// </summary>
	public class StoreTests : IDisposable
	{
		readonly GameRun _run = new GameRun();

		public void Dispose()
		{
			_run.Dispose();
		}

		[Fact]
		public void APurchaseStartedWhileAnotherRunsIsDroppedAndAFailureClearsTheWay()
		{
			var store = new UnibillerStore { Analytics = new FakeEditorAnalytics() };
			int failures = 0, successes = 0;
			store.Purchase("com.peltara.logomania.pack1", () => successes++, () =>
			{
				failures++;
				// Started inside the failure callback while the first purchase is still running,
				// so it is dropped and failures stays at 1.
				store.Purchase("com.peltara.logomania.pack2", () => successes++, () => failures++);
			});
			Assert.Equal(1, failures);

			// Once the first purchase has ended, a new one is handled again and fails as unpaid,
			// giving two failures and no successes.
			store.Purchase("com.peltara.logomania.pack2", () => successes++, () => failures++);
			Assert.Equal((2, 0), (failures, successes));
			Assert.Equal("1,99 €", store.GetPrice("com.peltara.logomania.pack1"));
			Assert.False(store.IsPurchased("com.peltara.logomania.pack1"));
		}
	}
}
