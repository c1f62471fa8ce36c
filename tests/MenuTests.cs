using Xunit;

public class MenuTests
{
	[Fact]
	public void J01_StartsOnMainMenuWithRandomAndContinueDisabled()
	{
		string screen = Play.NewInstall();
		Assert.Contains("menu: 400", screen);
		Assert.Contains("[Button-Campaign] normal", screen);
		Assert.Contains("[Button-Random] disabled", screen);
		Assert.Contains("[Button-ContinueGame] disabled", screen);
	}
}
