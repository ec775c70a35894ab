using UnityEngine;
using Xunit;

public class RoundTests : Play
{
	public RoundTests() : base(1)
	{
	}

	[Fact]
	public void IntroWaitsOnSpotOneUntilThePromptIsClicked()
	{
		Assert.Equal("(0.0, 0.4, 0.0)", Find("soccer_ball").transform.position.ToString());
		Assert.True(Playing("Main Camera", "camera movement"));
		Assert.True(throwball.is_game_over);
		Do("click touchtoplay");
		Assert.False(Playing("Main Camera", "camera movement"));
		Assert.Null(Find("touchtoplay"));
		Assert.False(throwball.is_game_over);
	}
}
