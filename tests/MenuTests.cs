using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void FirstRunStoresDefaultsPlaysTheSwipeAndStartsTheMusic()
	{
		Assert.Equal(new[] { 4, 1, 1, 1 }, new[] { "playerteam", "oppentsteam", "sound", "Music" }.Select(PlayerPrefs.GetInt));
		Assert.Contains(Get<AudioSource>("btn_target").oneShots, s => s.clip.name == "swipe");
		Assert.True(Get<AudioSource>("Music").isPlaying);
		Assert.DoesNotContain("no receiver", log.ToString());
	}
}
