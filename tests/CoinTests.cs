/*
 * Checks that coins start at 100, that a deduction above the balance is refused and that a covered
 * one is saved.
 */
using Xunit;

public class CoinTests : EngineTest
{
	[Fact]
	public void CoinsStartAt100AndDeductOnlyWhenCovered()
	{
		Assert.Equal(100, CoinManager.GetTotalCoins());
		CoinManager.AddCoins(50);
		CoinManager.DeductCoins(500);
		Assert.Equal(150, CoinManager.GetTotalCoins());
		CoinManager.DeductCoins(120);
		Assert.Equal(30, UnityEngine.PlayerPrefs.GetInt("TargetArcheryCoins"));
	}
}
