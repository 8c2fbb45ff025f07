/// <summary>
/// Maps a numeric command id to a message object. GetMsg switches on the id, builds the matching
/// message class from the opaque parser handle, and returns it typed as this base class. Each
/// subclass constructor does the parsing, so choosing a case is the whole dispatch step. Ids with
/// no case yield null.
/// </summary>
public class YunvaMsgBase
{ 
    /// <summary>
    /// Parameterless and empty; every message subclass constructor runs it implicitly before
    /// reading its own fields from the parser handle.
    /// </summary>
    public YunvaMsgBase()
    {

    }

    /// <summary>
    /// CmdId selects one concrete message type, and Parser is passed unchanged to that type's
    /// constructor. Callers get the subclass instance, or null when CmdId is not listed, so they
    /// must null-check the result before use. For the subclasses shown here, construction itself
    /// logs the fields and enqueues an event. Calling GetMsg twice for one payload would therefore
    /// queue the event twice.
    /// </summary>
    public static YunvaMsgBase GetMsg(uint CmdId, object Parser)
    {
        // Ids are matched exactly and C# rejects duplicate case labels, so each id maps to one
        // class, and the order of cases has no effect on the result.
        switch (CmdId)
        {
            // Each case declares its own t inside a braced block, which is what lets every case
            // reuse the same variable name.
            case 69635:
                {
                    YunvaMsgBase t = new ImThirdLoginResp(Parser);
                    return t;
                }
            case 73729:
                {
                    YunvaMsgBase t = new YunvaIM.ImFriendAddResp(Parser);
                    return t;
                }
            case 73730:
                {
                    YunvaMsgBase t = new YunvaIM.ImFriendAddNotify(Parser);
                    return t;
                }
            case 73732:
                {
                    YunvaMsgBase t = new YunvaIM.ImFriendAcceptResp(Parser);
                    return t;
                }
            case 73734:
                {
                    YunvaMsgBase t = new YunvaIM.ImFriendDelResp(Parser);
                    return t;
                }
            // ImFriendSearchResp serves two ids; the second constructor argument sets which
            // protocol value it reports, here the recommend response.
            case 73737:
                {
                    YunvaMsgBase t = new YunvaIM.ImFriendSearchResp(Parser, YunvaIM.ProtocolEnum.IM_FRIEND_RECOMMAND_RESP);
                    return t;
                }
            // Same class as the recommend case, but tagged with the search response protocol
            // value, so the two results carry different protocol values.
            case 73753:
                {
                    YunvaMsgBase t = new YunvaIM.ImFriendSearchResp(Parser, YunvaIM.ProtocolEnum.IM_FRIEND_SEARCH_RESP);
                    return t;
                }
            case 73745:
                {
                    YunvaMsgBase t = new YunvaIM.ImFriendOperResp(Parser);
                    return t;
                }
            case 73761:
                {
                    YunvaMsgBase t = new YunvaIM.ImUserGetInfoResp(Parser);
                    return t;
                }
            case 86018:
                {
                    YunvaMsgBase t = new YunvaIM.ImCloudMsgNotify(Parser);
                    return t;
                }
            case 73735:
                {
                    YunvaMsgBase t = new YunvaIM.ImFriendDelNotify(Parser);
                    return t;
                }
            case 73746:
                {
                    YunvaMsgBase t = new YunvaIM.ImFriendListNotify(Parser);
                    return t;
                }
            case 73747:
                {
                    YunvaMsgBase t = new YunvaIM.ImFriendBlackListNotify(Parser);
                    return t;
                }
            case 81923:
                {
                    YunvaMsgBase t = new YunvaIM.ImChatFriendNotify(Parser);
                    return t;
                }
            case 86020:
                {
                    YunvaMsgBase t = new YunvaIM.ImCloudMsgLimitResp(Parser);
                    return t;
                }
            case 86021:
                {
                    YunvaMsgBase t = new YunvaIM.ImCloudmsgLimitNotify(Parser);
                    return t;
                }
            case 81924:
                {
                    YunvaMsgBase t = new YunvaIM.ImChatFriendResp(Parser);
                    return t;
                }
            case 90116:
                {
                    YunvaMsgBase t = new YunvaIM.ImChannelMessageNotify(Parser);
                    return t;
                }
            case 90113:
                {
                    YunvaMsgBase t = new YunvaIM.ImChannelGetInfoResp(Parser);
                    return t;
                }
            case 90128:
                {
                    YunvaMsgBase t = new YunvaIM.ImChannelSendMsgResp(Parser);
                    return t;
                }
            case 90118:
                {
                    YunvaMsgBase t = new YunvaIM.ImChannelHistoryMsgResp(Parser);
                    return t;
                }
            case 102402:
                {
                    YunvaMsgBase t = new YunvaIM.ImRecordStopResp(Parser);
                    return t;
                }
            case 102409:
                {
                    YunvaMsgBase t = new YunvaIM.ImSpeechStopResp(Parser);
                    return t;
                }
            // ImRecordFinishPlayResp reads result, describe and ext from fields 1 to 3 and queues
            // IM_RECORD_FINISHPLAY_RESP.
            case 102404:
                {
                    YunvaMsgBase t = new YunvaIM.ImRecordFinishPlayResp(Parser);
                    return t;
                }
            // ImNetStateNotify reads netState from field 1 and queues IM_NET_STATE_NOTIFY.
            case 69654:
                {
                    YunvaMsgBase t = new YunvaIM.ImNetStateNotify(Parser);
                    return t;
                }
            case 102421:
                {
                    YunvaMsgBase t = new YunvaIM.ImRecordVolumeNotify(Parser);
                    return t;
                }
            case 69651:
                {
                    YunvaMsgBase t = new YunvaIM.ImReconnectionNotify(Parser);
                    return t;
                }
            case 102417:
                {
                    YunvaMsgBase t = new YunvaIM.ImUploadFileResp(Parser);
                    return t;
                }
            case 102419:
                {
                    YunvaMsgBase t = new YunvaIM.ImDownLoadFileResp(Parser);
                    return t;
                }
            case 73748:
                {
                    YunvaMsgBase t = new YunvaIM.ImFriendNearListNotify(Parser);
                    return t;
                }
            case 102422:
                {
                    YunvaMsgBase t = new YunvaIM.ImPlayPercentNotify(Parser);
                    return t;
                }
            case 69653:
                {
                    YunvaMsgBase t = new YunvaIM.ImGetThirdBindInfoResp(Parser);
                    return t;
                }
            // ImRemoveContactesResp reads result, msg and userId from fields 1 to 3 and queues
            // IM_REMOVE_CONTACTES_RESP.
            case 73767:
                {
                    YunvaMsgBase t = new YunvaIM.ImRemoveContactesResp(Parser);
                    return t;
                }
            case 90130:
                {
                    YunvaMsgBase t = new YunvaIM.ImChannelMotifyResp(Parser);
                    return t;
                }
            case 90131:
                {
                    YunvaMsgBase t = new YunvaIM.ImChannelPushMsgNotify(Parser);
                    return t;
                }
            // ImUploadLocationResp reads result and msg and queues IM_UPLOAD_LOCATION_RESP.
            case 98305:
                {
                    YunvaMsgBase t = new YunvaIM.ImUploadLocationResp(Parser);
                    return t;
                }
            case 98307:
                {
                    YunvaMsgBase t = new YunvaIM.ImGetLocationResp(Parser);
                    return t;
                }
            case 98309:
                {
                    YunvaMsgBase t = new YunvaIM.ImSearchAroundResp(Parser);
                    return t;
                }
            // ImShareLocationResp reads result and msg and queues IM_SHARE_LOCATION_RESP.
            case 98311:
                {
                    YunvaMsgBase t = new YunvaIM.ImShareLocationResp(Parser);
                    return t;
                }
            case 98323:
                {
                    YunvaMsgBase t = new YunvaIM.ImLBSSetLocatingTypeResp(Parser);
                    return t;
                }
            case 98313:
                {
                    YunvaMsgBase t = new YunvaIM.ImLBSGetSpportLangResp(Parser);
                    return t;
                }
            case 98321:
                {
                    YunvaMsgBase t = new YunvaIM.ImLBSSetLocalLangResp(Parser);
                    return t;
                }
            case 90133:
                {
                    YunvaMsgBase t = new YunvaIM.ImChannelGetParamResp(Parser);
                    return t;
                }
            case 90120:
                {
                    YunvaMsgBase t = new YunvaIM.ImChannelLoginResp(Parser);
                    return t;
                }
        
        }
        // Reached only for ids that no case handles; nothing is built or queued, and the caller
        // receives null.
        return null;
    }
}
