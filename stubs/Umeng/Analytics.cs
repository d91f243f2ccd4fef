// Stand-in for the Umeng analytics SDK: analytics is not rebuilt. It records and prints that it started
// for a channel, and sends nothing.
namespace Umeng
{
	public static class Analytics
	{
		public static string channelId;

		public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
		{
			Analytics.channelId = channelId;
			UnityEngine.Engine.Print("analytics started, channel " + channelId);
		}
	}
}
