using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so these run one at a time, each in a newly loaded level menu.
public class LevelMenuTests {
	readonly levelMenuScript menu = LevelMenuScene.Load();
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// Sound and drawing only print, so capturing the console lets tests assert them as text.
	/// </summary>
	public LevelMenuTests() => Console.SetOut(output);

	void Click(Vector3 point) {
		Input.Click(point.x, point.y);
		// The press lasts this one frame, since RunFrame releases the button at its end.
		MonoBehaviour.RunFrame(0.1f);
	}

	[Fact]
	public void ReachedLevelShownWithoutItsLock() {
		PlayerPrefs.SetInt("sahne3", 1);
		MonoBehaviour.RunFrame(0.1f);
		Assert.True(menu.level3object.renderer.enabled);
		Assert.False(menu.kilit3.renderer.enabled);
		Assert.False(menu.level4object.renderer.enabled);
		Assert.True(menu.kilit4.renderer.enabled);
	}

	[Theory, InlineData(3), InlineData(15)]
	public void LevelButtonPlaysClickShowsLoadingThenLoadsItsScene(int level) {
		Click(LevelMenuScene.ButtonCentre(level));
		// With the 0.3 s clip, this frame is 0.25 s, so the time since the click frame stays short
		// of the clip's length and the scene must not have changed yet.
		MonoBehaviour.RunFrame(menu.click.length - 0.05f);
		Assert.Contains("[audio] play click", output.ToString());
		Assert.Contains("[gui] draw loading over (0, 0, 960, 640)", output.ToString());
		Assert.Equal("levelMenu", Application.loadedLevelName);
		MonoBehaviour.RunFrame(0.1f);
		Assert.Equal("scene" + level, Application.loadedLevelName);
	}

	[Fact]
	public void ClickOnNoButtonStartsNothing() {
		// Buttons span x 130–830 and y 60–440, so y 600 misses every one.
		Click(new Vector3(50, 600, 0));
		MonoBehaviour.RunFrame(3);
		Assert.False(menu.goster);
		Assert.Equal("levelMenu", Application.loadedLevelName);
		Assert.DoesNotContain("[audio]", output.ToString());
	}

	[Fact]
	public void BackButtonScaledToScreenLoadsMainMenu() {
		// Mouse y counts from the bottom: 640 − 132 = 508 lands at GUI y 132.
		Click(new Vector3((400 + 16) * 2, 640 - (50 + 16) * 2, 0));
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}
}
