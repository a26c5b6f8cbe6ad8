using System.Reflection;
using UnityEngine;
using Xunit;

public class ChannelTests
{
	public ChannelTests()
	{
		Scene.Reset();
	}

	[Fact]
	public void GooglePlayPurchaseAsksTheActivityForTheMappedGoods()
	{
		ChannelGooglePlay.PurchaseGoods("10003", "order9");
		Assert.Equal(new[] { "com.unity3d.player.UnityPlayer.currentActivity.PurchaseGood(kr.minoza.mw.10, order9)" }, AndroidJavaObject.callLog);
	}

	[Theory]
	[InlineData(10001, 5)]
	[InlineData(10007, 11)]
	[InlineData(20001, 2)]
	[InlineData(20003, 4)]
	[InlineData(20004, 1)]
	public void UcGoodsMap(int goodsID, int abID)
	{
		Assert.Equal(abID, ChannelUC.TranslateGoodsIdToABs(goodsID));
	}

	[Theory]
	[InlineData("10001", "kr.minoza.mw.01")]
	[InlineData("10007", "kr.minoza.mw.60")]
	[InlineData("20004", "kr.minoza.mw.33m")]
	[InlineData("99999", "99999")]
	public void GooglePlayGoodsMap(string goodsID, string name)
	{
		Assert.Equal(name, ChannelGooglePlay.TranslateGoodIDToGooglePlayGoodsName(goodsID));
	}

	[Fact]
	public void ChecksPassOnAHostThatIsNotAndroid()
	{
		int fetches = GooglePlayDownloader.fetchRequestCount;
		Assert.True(ChannelGooglePlay.CheckDownloadObb());
		Assert.Equal(fetches, GooglePlayDownloader.fetchRequestCount);
		Assert.False(ChannelTWAndroid.CheckAndroid5());
	}

	[Fact]
	public void InitRunsOnce()
	{
		ChannelVIVO.Init();
		ChannelVIVO.Init();
		ChannelHM.Init();
		Assert.True((bool)typeof(ChannelVIVO).GetField("isInit", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
		Assert.True((bool)typeof(ChannelHM).GetField("isInit", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
	}

	[Fact]
	public void MzExitRaisesWaitingExit()
	{
		ChannelMZ.ExitGame();
		Assert.True(ChannelMZ.waitingExit);
	}
}
