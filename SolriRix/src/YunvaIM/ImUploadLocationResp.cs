/*
 * Parses an upload-location response: the constructor unboxes the parser handle, reads result from
 * field 1 and msg from field 2, logs both, then queues itself as IM_UPLOAD_LOCATION_RESP.
 */
namespace YunvaIM
{
    public class ImUploadLocationResp : YunvaMsgBase
    {
        public int result;
        public string msg;

        public ImUploadLocationResp(object Parser)
        {

            uint self = (uint)Parser;
            
            result = YunVaImInterface.parser_get_integer(self, 1, 0);
            msg = YunVaImInterface.IntPtrToString(YunVaImInterface.parser_get_string(self, 2, 0), false);

            YunvaLogPrint.YvDebugLog("ImUploadLocationResp", string.Format("result:{0},msg:{1}", result, msg));
            YunVaImInterface.eventQueue.Enqueue(new InvokeEventClass(ProtocolEnum.IM_UPLOAD_LOCATION_RESP, this));
        }
    }
}
