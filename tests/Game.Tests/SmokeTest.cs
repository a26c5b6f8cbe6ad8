using UnityEngine;
using Xunit;

public class SmokeTest
{
	[Fact]
	public void LoadsLS()
	{
		EngineLoop.Reset();
		Assert.Equal("购买成功", LSCManager.GetLS(LSInfo.购买成功));
	}
}
