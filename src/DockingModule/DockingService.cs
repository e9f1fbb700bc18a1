/*
 * Message and ID types for a request/response channel: CMessage carries request and response IDs,
 * a return code, a payload as bytes or string, and a length; the enums name the request kinds and
 * whether a response is text or a texture.
 */
namespace DockingModule
{
    public struct CMessage
    {
        public int nResponseID;
        public int nRequestID;
        public int nRetCode;
        public int nResponseType;
        public byte[] strInfo;
        public string strInfo2;
        public uint nLength;
    }

    public enum enumRequestID
    {
        RequestID_None = 0,
        RequestID_GetData = 1,
        RequestID_Login = 2,
        RequestID_Charge = 3,
        RequestID_Log = 4,
        RequestID_PostData = 5,
        RequestID_CheckPic = 6,
        RequestID_MAX = 7,
    }

    public enum enumResponseID
    {
        ResponseID_Ready = 0,
        ResponseID_Request = 1,
    }

    public enum enumResponseType
    {
        ResponseType_String = 0,
        ResponseType_Texture = 1,
    }
}
