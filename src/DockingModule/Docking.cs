/*
 * Connects the game to a native library named Docking: DockingPlugin declares its three exports,
 * and DockingService wraps them in static calls. InitFromUrl parses the page URL's query into
 * webData, creates the native context and sends a logined event. Native replies arrive through
 * OnResponse, which only queues a CMessage, so DockingService.Update must be called each frame to
 * pass the queue to OnMessage, which sets isReady on response 0. Each outgoing request refills the
 * one shared m_jsonValue, serializes it and hands it to Request, and is dropped with an error
 * while isReady is false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LitJson;
using System;
using System.IO;

namespace DockingModule
{
    public class DockingPlugin
    {
        /// <summary>
        /// Cdecl matches the DllImport declarations below. The native side reports a response ID, a
        /// return code, a request ID, a response type, a byte pointer with its length, and a second
        /// string.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void ResponseFunc(int nRespID, int retCode, int nReqID, int nResponseType, IntPtr szInfo, uint len, string szInfo2);
        private const string PluginPath = "Docking";

        /// <summary>
        /// Returns an opaque context pointer, which every later Request and DestroyDocking call
        /// must pass back.
        /// </summary>
        [DllImport(PluginPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr CreateDocking(ResponseFunc callback, string szInfo);
        [DllImport(PluginPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Request(IntPtr pContext, int reqID, string szInfo1, string szInfo2, string szInfo3);
        [DllImport(PluginPath, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DestroyDocking(IntPtr pContext);
    }

    public class DockingService
    {
        #region 请求操作
        private const string LogOpenGame = "OpenGame";
        private const string LogOpenLoginView = "OpenLoginView";
        private const string LogLogin = "Login";
        private const string LogCreateRole = "CreateRole";
        private const string LogSelectServer = "SelectServer";
        private const string LogLevelUp = "LevelUp";
        private const string LogOnline = "Online";

        /// <summary>
        /// Once this is non-null, further InitFromUrl calls return at once, even when the earlier
        /// parse found too few parameters.
        /// </summary>
        public static JsonData webData = null;       // web 分享中对应的接口给出的数据
        /// <summary>
        /// Set only by OnMessage on response ID 0. RequestDocking refuses to send while it is
        /// false.
        /// </summary>
        public static bool isReady = false;
        /// <summary>
        /// Zero means no native context exists yet; Initialize and Request both test for it.
        /// </summary>
        protected static IntPtr m_pContext = IntPtr.Zero;
        /// <summary>
        /// Filled by OnResponse and emptied by Update.
        /// </summary>
        private static MessageQueue sMessageQueue = new MessageQueue();
        /// <summary>
        /// Shared scratch object for every outgoing request. Each sender clears and refills it, so
        /// two senders must not run at the same time.
        /// </summary>
        private static JsonData m_jsonValue = new JsonData();
        /// <summary>
        /// Kept in a static field so the delegate handed to native code stays reachable and is not
        /// garbage-collected while the library can still call it.
        /// </summary>
        private static DockingPlugin.ResponseFunc s_responseFunc = OnResponse;

        /// <summary>
        /// Reads the query after '?' into webData as string pairs. For a URL ending in
        /// '?uid=7&amp;server=3', webData becomes {uid:"7", server:"3"}; the two entries pass the
        /// length check, and Initialize and then SendLoginedLog run. A URL with no '?', or with
        /// more than one, only logs a warning.
        /// </summary>
        public static void InitFromUrl()
        {
            string gameURL = Application.srcValue;

            Debug.Log("==========================  DockingService  InitFromUrl  srcValue  ========" + gameURL);
            Debug.Log("==========================  DockingService  InitFromUrl  absoluteURL  ========" + Application.absoluteURL);
           
            if(webData != null){
                Debug.Log("==========================  DockingService  InitFromUrl  不能重复初始化 web  data  ========");
                return;
            }

            webData = new JsonData();

            string [] strTemp = gameURL.Split(new char[]{'?'});
            string [] strArry = null;
            if(2 == strTemp.Length){
                strArry = strTemp[1].Split(new char []{'&'});
                
                string[] jsonArr = null;
               
                // A part that does not contain exactly one '=' is skipped. A repeated key keeps
                // its last value.
                for (int i = 0; i < strArry.Length; i++) {
                    jsonArr = strArry[i].Split(new char[] {'='});

                    if(2 == jsonArr.Length){
                        webData[jsonArr[0]] =  jsonArr[1];
                    }
                }

                // This counts '&'-separated parts, including parts skipped above, so a query with
                // a single entry stops here and never creates the native context.
                if (null == webData || strArry.Length < 2)
                {
                    Debug.LogWarning("==========================  DockingService  GetWebParam   1   还没有初始化 web  data  ========");
                    return;
                }

                // SendLoginedLog reads uid and server from webData, so the query is expected to
                // contain both keys.
                Initialize(webData.ToJson());
                SendLoginedLog();

            }
            else{
                Debug.LogWarning("==========================  DockingService  GetWebParam   0   还没有初始化 web  data  ========");
            }
        }

        public static JsonData GetWebParam()
        {
            return webData;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public static bool Initialize(string loginData)
        {
            // The context is created at most once; a later call returns true without calling
            // native code. The loginData argument only reaches the log line.
            if (IntPtr.Zero != m_pContext)
                return true;

            // The second argument is a fixed path string passed to the library. The result is
            // stored as returned, so a zero result leaves the service uninitialised.
            m_pContext = DockingPlugin.CreateDocking(s_responseFunc, "D:\\pellador\\qjphs\\game");

            Debug.Log("        DockingService      Intialize success!!!" + loginData);

            return true;
        }

        public static bool Request(int nReqID, string szInfo1, string szInfo2, string szInfo3)
        {
            // Returns false without calling native code when no context exists; otherwise it
            // returns the library's own result.
            if (IntPtr.Zero == m_pContext)
            {
                Debug.Log("        DockingService     not init");
                return false;
            }
            Debug.Log("        DockingService   Request   " + szInfo1 + "," + szInfo2);
            return DockingPlugin.Request(m_pContext, nReqID, szInfo1, szInfo2, szInfo3);
        }

        public static void Destroy()
        {
            // m_pContext keeps its value after this call, so a later Initialize still sees a
            // non-zero pointer and returns early.
            DockingPlugin.DestroyDocking(m_pContext);
        }

        /// <summary>
        /// Only copies the native data into a CMessage and queues it. The handling waits until
        /// Update, so game code runs in the caller of Update rather than inside the callback.
        /// </summary>
        public static void OnResponse(int nRespID, int nRetCode, int nReqID, int nResponseType, IntPtr szInfo, uint len, string szInfo2)
        {
            CMessage msg = new CMessage();
            msg.nResponseID = nRespID;
            msg.nRequestID = nReqID;
            msg.nRetCode = nRetCode;
            msg.nResponseType = nResponseType;
            string strInfo = Marshal.PtrToStringAnsi(szInfo);


            // len bytes are copied into a managed array. When len is 0, a one-byte zero array is
            // used so that strInfo is never null.
            if (len > 0)
            {
                byte[] strByte = new byte[len];
                Marshal.Copy(szInfo, strByte, 0, (int)len);
                msg.strInfo = strByte;
            }
            else
            {
                msg.strInfo = new byte[1];
            }
            msg.nLength = len;
            msg.strInfo2 = szInfo2;

            sMessageQueue.AppendMessage(msg);
        }


        public static void Update()
        {
            // The count is read without the lock as a cheap check, and RunMessages then takes
            // messages off under the lock.
            if (sMessageQueue.m_dqMessageQueue.Count > 0)
            {
                sMessageQueue.RunMessages();
            }
        }
        public static void ExecuteMessage(CMessage pMsg)
        {
            OnMessage(pMsg);
        }
        private static void OnMessage(CMessage pMsg)
        {
            // Response 0 marks the service ready, and response 1 carries a reply to an earlier
            // request; any other ID is ignored.
            if (pMsg.nResponseID == 0)
            {
                // 初始化成功后的消息返回。

                isReady = true;
            }
            else if (pMsg.nResponseID == 1)
            {
                // A non-zero return code is only logged, and the payload is still handled below.
                if (pMsg.nRetCode != 0)
                {
                    Debug.Log("  DockingService    返回信息有误，错误码为：" + pMsg.nRetCode);
                }

                // 获取图片验证
                if (pMsg.strInfo2 == "GetCaptcha"
                    && pMsg.nResponseType == 1)
                {
                    // A GetCaptcha reply of type 1 is taken as image bytes and written to a fixed
                    // file path, replacing any earlier file.
                    FileStream fs = new FileStream("D://test.png", FileMode.Create);
                    fs.Write(pMsg.strInfo, 0, pMsg.strInfo.Length);
                    fs.Close();

                    Debug.Log("Write picture");
                }
                else
                {
                    // Other replies are decoded with the platform default encoding. An empty reply
                    // decodes to one NUL character from the placeholder byte.
                    string content = System.Text.Encoding.Default.GetString(pMsg.strInfo);
                    Debug.Log("  DockingService    ResponseID_Request callback:, id = " + pMsg.nRequestID + ", strInfo = " + content);
                }


            }
        }

        #region 日志发送接口
        public static void SendOpenGameLog()
        {
            // Each log sender clears the shared JSON and sets the same six keys; SendLog then uses
            // eventname as the event name of request 4.
            ClearJson();
            SetJsonValue("eventname", "open_game");
            SetJsonValue("eventkey", string.Empty);
            SetJsonValue("eventval", string.Empty);
            SetJsonValue("uid", string.Empty);
            SetJsonValue("server", string.Empty);
            SetJsonValue("screen", string.Empty);
            SendLog();
        }

        public static void SendOpenLoginViewLog()
        {
            ClearJson();
            SetJsonValue("eventname", "open_login");
            SetJsonValue("eventkey", string.Empty);
            SetJsonValue("eventval", string.Empty);
            SetJsonValue("uid", string.Empty);
            SetJsonValue("server", string.Empty);
            SetJsonValue("screen", string.Empty);
            SendLog();
        }

        public static void SendLoginedLog()
        {
            ClearJson();
            SetJsonValue("eventname", "logined");
            SetJsonValue("eventkey", string.Empty);
            SetJsonValue("eventval", string.Empty);
            // uid and server come from the page query, so InitFromUrl must have filled webData
            // first.
            SetJsonValue("uid", (string)webData["uid"]);
            SetJsonValue("server", (string)webData["server"]);
            SetJsonValue("screen", string.Empty);
            SendLog();
        }

        public static void SendSelectServerLog()
        {
            ClearJson();
            SetJsonValue("eventname", "select_server");
            SetJsonValue("eventkey", string.Empty);
            SetJsonValue("eventval", string.Empty);
            SetJsonValue("uid", (string)webData["uid"]);
            SetJsonValue("server", (string)webData["server"]);
            SetJsonValue("screen", string.Empty);
            SendLog();
        }

        public static void SendCreateRoleLog(string eventVal)
        {
            ClearJson();
            SetJsonValue("eventname", "create_role");
            SetJsonValue("eventkey", "role");
            // eventVal is the only value supplied by the caller, and eventkey names what it holds.
            SetJsonValue("eventval", eventVal);
            SetJsonValue("uid", (string)webData["uid"]);
            SetJsonValue("server", (string)webData["server"]);
            SetJsonValue("screen", string.Empty);
            SendLog();
        }

        public static void SendRoleLevelChangeLog(string eventVal)
        {
            ClearJson();
            SetJsonValue("eventname", "role_level_change");
            SetJsonValue("eventkey", "level");
            SetJsonValue("eventval", eventVal);
            SetJsonValue("uid", (string)webData["uid"]);
            SetJsonValue("server", (string)webData["server"]);
            SetJsonValue("screen", string.Empty);
            SendLog();
        }

        public static void SendOnlineLog(string eventVal)
        {
            ClearJson();
            SetJsonValue("eventname", "send_online");
            SetJsonValue("eventkey", "onlne_status");
            SetJsonValue("eventval", eventVal);
            SetJsonValue("uid", (string)webData["uid"]);
            SetJsonValue("server", (string)webData["server"]);
            SetJsonValue("screen", string.Empty);
            SendLog();
        }
        #endregion

        /// <summary>
        /// web 分享，获取数据并回调
        /// </summary>
        public static void GetShareData(string roleId, string roleName, string uid, string serverName, string serverId,
                                        string appversion = "", string sdkVersion = "", string device = "", string osVersion = "",
                                        string nm = "", string mno = "", string areaId = "", string screen = "", string deviceType = "")
        {
            // Builds the share payload from the arguments and sends it as request 1 under the
            // event name Share. The reply comes back through OnMessage as response 1.
            ClearJson();
            SetJsonValue("roleId", roleId);
            SetJsonValue("roleName", roleName);
            SetJsonValue("uid", uid);
            SetJsonValue("serverName", serverName);
            SetJsonValue("serverId", serverId);
            SetJsonValue("callback_info", String.Empty);
            SetJsonValue("client_id", "YOUR_CLIENT_ID");
            SetJsonValue("appVersion", appversion);
            SetJsonValue("sdkVersion", sdkVersion);
            SetJsonValue("device", device);
            SetJsonValue("osVersion", osVersion);
            SetJsonValue("nm", nm);
            SetJsonValue("mno", mno);
            SetJsonValue("areaId", areaId);
            SetJsonValue("screen", screen);
            SetJsonValue("deviceType", deviceType);

            RequestDocking(1, "Share");
        }

        public static void SendShareEnterLog(string roleId, string roleName, string uid, string serverName, string serverId, string roleLevel, string did,
                                             string appversion = "", string sdkVersion = "", string device = "", string osVersion = "",
                                             string nm = "", string mno = "", string areaId = "", string screen = "", string deviceType = "")
        {
            // Uses the same keys plus roleLevel and did, with gameId in place of client_id, and
            // goes out as a request 4 log named ShareEnterGameLog.
            ClearJson();
            SetJsonValue("roleId", roleId);
            SetJsonValue("roleName", roleName);
            SetJsonValue("uid", uid);
            SetJsonValue("serverName", serverName);
            SetJsonValue("serverId", serverId);
            SetJsonValue("roleLevel", roleLevel);
            SetJsonValue("did", did);

            SetJsonValue("gameId", "YOUR_CLIENT_ID");
            SetJsonValue("appVersion", appversion);
            SetJsonValue("sdkVersion", sdkVersion);
            SetJsonValue("device", device);
            SetJsonValue("osVersion", osVersion);
            SetJsonValue("nm", nm);
            SetJsonValue("mno", mno);
            SetJsonValue("areaId", areaId);
            SetJsonValue("screen", screen);
            SetJsonValue("deviceType", deviceType);
            SendLogByEventName("ShareEnterGameLog");
        }

        public static void PostPicData(string imageData, string use_type, string upload_type, string image_type)
        {
            // imageData travels as the third string, separate from the JSON of upload options,
            // under request 5.
            ClearJson();
            SetJsonValue("client_id", "YOUR_CLIENT_ID");
            SetJsonValue("use_type", use_type);
            SetJsonValue("upload_type", upload_type);
            SetJsonValue("image_type", image_type);

            RequestDocking(5, string.Empty, imageData);
        }

        public static void CheckPicData(string picUrl)
        {
            // The picture URL goes inside the JSON, and the third string is empty for request 6.
            ClearJson();
            SetJsonValue("url", picUrl);
            RequestDocking(6, string.Empty, string.Empty);
        }

        private static void ClearJson()
        {
            m_jsonValue.Clear();
        }

        private static void SetJsonValue(string key, string value)
        {
            m_jsonValue[key] = value;
        }

        private static void SendLog()
        {
            // Expects eventname to have been set on m_jsonValue since the last ClearJson.
            SendLogByEventName(m_jsonValue["eventname"].ToString());
        }

        private static void SendLogByEventName(string eventName)
        {
            RequestDocking(4, eventName);
        }

        /// <summary>
        /// Common path for all outgoing requests: eventname becomes szInfo1, the JSON built so far
        /// becomes szInfo2, and szInfo becomes szInfo3.
        /// </summary>
        private static void RequestDocking(int reqID, string eventname, string szInfo="")
        {
            if (!isReady)
            {
                Debug.LogError("  DockingService   还没有准备好,不能发送  " + reqID + ",eventname..." + eventname);
                return;
            }
            Debug.Log("  DockingService     reqID..." + reqID + ",eventname..." + eventname);
            string jsonData = LitJson.JsonMapper.ToJson(m_jsonValue);
            Request(reqID, eventname, jsonData, szInfo);
        }
        #endregion
    }

    /// <summary>
    /// Hands messages between threads: AppendMessage can run from the native callback while
    /// RunMessages runs from DockingService.Update, so both touch the queue only under its lock.
    /// </summary>
    public class MessageQueue
    {
        public Queue<CMessage> m_dqMessageQueue = new Queue<CMessage>();
        /// <summary>
        /// A run stops once the counter passes this value, so at most 1001 messages are handled per
        /// call and the rest wait for the next Update.
        /// </summary>
        private const int MAX_MSG_PER_FRAME = 1000;
        public void AppendMessage(CMessage pMsg)
        {
            lock (m_dqMessageQueue)
            {
                m_dqMessageQueue.Enqueue(pMsg);
            }
        }

        public void RunMessages()
        {
            int nMsgIndex = 0;
            while (true)
            {
                CMessage pMsg = new CMessage();
                bool bPop = false;
                // The lock covers only the dequeue, so ExecuteMessage runs unlocked and new
                // messages can be appended while it works.
                lock (m_dqMessageQueue)
                {
                    if (m_dqMessageQueue.Count > 0)
                    {
                        pMsg = m_dqMessageQueue.Dequeue();
                        bPop = true;
                    }
                }
                if (bPop)
                {
                    DockingService.ExecuteMessage(pMsg);
                    if (++nMsgIndex > MAX_MSG_PER_FRAME)
                        break;
                }
                else
                    break;
            }
        }
    }
}
