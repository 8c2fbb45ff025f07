/*
 * Two response types parse themselves from a parser handle inside their constructors. Each reads a
 * signed result from field 1 and a message string from field 2, and the contact removal response
 * also reads userId from field 3. Each then logs what it read and enqueues itself under its own
 * protocol value.
 */
namespace YunvaIM
{
    public class ImRemoveContactesResp : YunvaMsgBase
    {
        public int result;
        public string msg;
        public int userId;

        public ImRemoveContactesResp(object Parser)
        {
            // Field numbers follow the read order 1, 2, 3; result and userId come back as signed
            // ints, and msg is converted from the returned pointer.
            uint self = (uint)Parser;
            result = YunVaImInterface.parser_get_integer(self, 1, 0);
            msg = YunVaImInterface.IntPtrToString(YunVaImInterface.parser_get_string(self, 2, 0), false);
            userId = YunVaImInterface.parser_get_integer(self, 3, 0);

            YunvaLogPrint.YvDebugLog("ImRemoveContactesResp", string.Format("result:{0},msg:{1},userId:{2}", result, msg, userId));

            YunVaImInterface.eventQueue.Enqueue(new InvokeEventClass(ProtocolEnum.IM_REMOVE_CONTACTES_RESP, this));
        }
    }
    
    public class ImShareLocationResp : YunvaMsgBase
    {
        public int result;
        public string msg;
        public ImShareLocationResp(object Parser)
        {
            uint self = (uint)Parser;

            result = YunVaImInterface.parser_get_integer(self, 1, 0);
            msg = YunVaImInterface.IntPtrToString(YunVaImInterface.parser_get_string(self, 2, 0), false);

            YunvaLogPrint.YvDebugLog("ImShareLocationResp", string.Format("result:{0},msg:{1}", result, msg));
            YunVaImInterface.eventQueue.Enqueue(new InvokeEventClass(ProtocolEnum.IM_SHARE_LOCATION_RESP, this));
        }
    }
}
