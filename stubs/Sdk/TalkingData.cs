// Stand-in for the TalkingData analytics SDK (TalkingDataGA, TDGAAccount, TalkingDataPlugin): the
// members the game's TalkingDataSDK calls, written from that caller. It accepts the calls and keeps
// nothing; there is no analytics service here.
using System.Collections.Generic;

public static class TalkingDataGA
{
    public static void OnStart(string appId, string channelId) { }
    public static void OnEnd() { }
}

public class TDGAAccount
{
    public static TDGAAccount SetAccount(string accountId) => new TDGAAccount();
    public void SetGameServer(string gameServer) { }
    public void SetAccountName(string accountName) { }
    public void SetLevel(int level) { }
}

public static class TalkingDataPlugin
{
    public static void TrackEventWithLabel(string eventId, string eventLabel) { }
    public static void TrackEventWithParameters(string eventId, string eventLabel, Dictionary<string, object> parameters) { }
}
