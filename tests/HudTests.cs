using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HudTests
{
	public HudTests() => Host.Reset();

	[Fact]
	public void HudShowsScoreHealthAndBombs()
	{
		GameObject controller = new GameObject("GameController") { tag = "GameController" };
		PlayerStats stats = controller.AddComponent<PlayerStats>();
		stats.health = 100;
		stats.bombs = 3;
		UIController ui = new GameObject("HUD").AddComponent<UIController>();
		ui.playerStats = stats;
		ui.score = new GameObject("Score").AddComponent<Text>();
		ui.playerHealth = new GameObject("Health").AddComponent<Text>();
		ui.bombs = new GameObject("Bombs").AddComponent<Text>();
		ui.healthSlider = new GameObject("Slider").AddComponent<Slider>();
		Host.Frames(1);
		Assert.Equal("0000000000", ui.score.text);
		Assert.Equal("100/\n100HP", ui.playerHealth.text);
		Assert.Equal("3", ui.bombs.text);
		stats.health = 50;
		Host.Frames(1);
		Assert.Equal(0.5f, ui.healthSlider.value);
	}
}
