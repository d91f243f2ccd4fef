using UnityEngine;
using Xunit;

public class Jobs
{
	[Fact]
	public void Start_LoadsTheMenu()
	{
		Play.Start();
		Assert.Equal(0, Engine.scene);
		Play.Do("wait 0.1");
		Assert.Equal(1, Engine.scene);
		Assert.NotNull(GameObject.Find("Menu"));
	}
}
