/*
 * Per-connection state attached to a SocketAsyncEventArgs as its UserToken. It holds the socket,
 * the student's identity and state, timestamps, and the PackageData that rebuilds incoming frames
 * or tracks an outgoing one. The server links a read token to its connection's write args through
 * writeEventArgs. IsUsing marks a send in flight, so another send on the same args is dropped.
 */
using ExamCommon.Common;
using ExamCommon.Communication;
using System;
using System.Net.Sockets;

namespace ExamCommon.Sever
{
    public class AsyncUserToken
    {
        public AsyncUserToken()
        {
            packageData = new PackageData();
            IsUsing = false;
            LoginTime = DateTime.MinValue;
            LastComTime = DateTime.MinValue;
            clientState = ClientState.OffLine;
            StudentInfo = new StudentInfo();
        }
        /// <summary>
        /// 客户端与服务器交互的SOCKET动态数据
        /// </summary>
        public Socket Socket { get; set; }
        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginTime { get; set; }

        /// <summary>
        /// 最后一次通讯的时间
        /// </summary>
        public DateTime LastComTime { get; set; }

        /// <summary>
        /// 写入数据的ASYNCEVENTARGS
        /// </summary>
        public SocketAsyncEventArgs writeEventArgs { get; set; }
        /// <summary>
        /// 是否处于工作状态
        /// </summary>
        public Boolean IsUsing { get; set; }

        public String clientName
        {
            get
            {
                // Needs Socket to be set; on a token without one, reading RemoteEndPoint throws
                // NullReferenceException.
                return String.Format("{0}({1})", Socket.RemoteEndPoint.ToString(), StudentInfo.SeatNum);
            }
        }

        public PackageData packageData { get; set; }

        public StudentInfo StudentInfo { get; set; }

        public ClientState clientState { get; set; }
    }
}
