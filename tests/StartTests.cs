/*
 * Checks the two splash scripts against the host clock. With a 3 s timer the splash shows its
 * fader about a second before loading its scene, and the bike splash loads the menu after about 4
 * s.
 */
using UnityEngine;
using Xunit;

public class StartTests : EngineTest
{
	[Fact]
	public void T1_SplashShowsFaderASecondBeforeLoadingItsScene()
	{
		GameObject fader = Hidden("faderBlack");
		var splash = Make<SplashLoadScene>();
		splash.loadTimer = 3f;
		splash.SceneName = "mainmenu1";
		splash.faderBlackGO = fader;

		// The fader is expected off at 1.9 s and on by 2.1 s. The scene is expected unloaded at
		// 2.9 s and loaded by 3.1 s.
		EngineHost.Run(1.9f);
		Assert.False(fader.activeSelf);
		EngineHost.Run(0.2f);
		Assert.True(fader.activeSelf);
		EngineHost.Run(0.8f);
		Assert.Empty(loaded);
		EngineHost.Run(0.2f);
		Assert.Equal(new[] { "mainmenu1" }, loaded);
		NoErrors();
	}

	[Fact]
	public void BikeSplashLoadsTheMenuAfterFourSeconds()
	{
		Make<moveToMenu>();
		EngineHost.Run(3.9f);
		Assert.Empty(loaded);
		EngineHost.Run(0.2f);
		Assert.Equal(new[] { "menu" }, loaded);
	}
}
