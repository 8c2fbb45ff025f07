/*
 * Two message types do all their work in their constructors. Each one unboxes the parser handle
 * and reads numbered fields through YunVaImInterface. It then logs those fields and pushes itself
 * onto eventQueue, tagged with a protocol value. Because parsing finishes during construction, an
 * instance is fully filled by the time it is queued.
 */
namespace YunvaIM
{
    public class ImNetStateNotify : YunvaMsgBase
    {
        public YvNet netState;
        public ImNetStateNotify(object Parser)
        {
            // Parser must box a uint; any other boxed type throws InvalidCastException on this
            // unbox.
            uint self = (uint)Parser;

            netState = (YvNet)YunVaImInterface.parser_get_integer(self, 1, 0);

            YunvaLogPrint.YvDebugLog("ImNetStateNotify", string.Format("netState:{0}", netState));
            YunVaImInterface.eventQueue.Enqueue(new InvokeEventClass(ProtocolEnum.IM_NET_STATE_NOTIFY, this));
        }
    }

    public class ImRecordFinishPlayResp : YunvaMsgBase
    {
        public uint result;
        public string describe;
        public string ext;
        public ImRecordFinishPlayResp(object Parser)
        {
            
            uint self = (uint)Parser;

            result = YunVaImInterface.parser_get_uint32(self, 1, 0);
            describe = YunVaImInterface.IntPtrToString(YunVaImInterface.parser_get_string(self, 2, 0), false);
            ext = YunVaImInterface.IntPtrToString(YunVaImInterface.parser_get_string(self, 3, 0), false);

            YunVaImInterface.eventQueue.Enqueue(new InvokeEventClass(ProtocolEnum.IM_RECORD_FINISHPLAY_RESP, this));

            YunvaLogPrint.YvDebugLog("ImRecordFinishPlayResp", string.Format("result:{0},describe:{1},ext:{2}", result, describe, ext));
        }
    }
}
