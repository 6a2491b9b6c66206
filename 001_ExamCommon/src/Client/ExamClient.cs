/*
 * Keeps one TCP connection to an exam server, sends framed strings or files, and parses incoming
 * packages, all through SocketAsyncEventArgs. The constructor sets up one receive arg and one send
 * arg over regions of a shared buffer. Connect blocks until OnConnected signals, and a successful
 * connect posts the first receive. Receive completions loop through ProcessReceive, which parses
 * headers and bodies into the receive token and raises events for each package. Sends larger than
 * the buffer size are split, with ProcessSend copying the next chunk each time one completes; a
 * socket error runs ProcessError, which resets state, disconnects and calls Connect again.
 */
using ExamCommon.Common;
using ExamCommon.Communication;
using ExamCommon.Handle;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ExamCommon.Client
{
    /// <summary>
    /// 考试客户端
    /// </summary>
    public class ExamClient
    {
        #region 变量
        /// <summary>
        /// OnConnected replaces this after each failed connect, and every send and receive goes
        /// through this field.
        /// </summary>
        private Socket clientSocket;
        private IPEndPoint hostEndPoint;
        /// <summary>
        /// Largest number of bytes put into one send; longer messages are sent in chunks of this
        /// size.
        /// </summary>
        private int m_readwriteBufferSize;
        private BufferManager m_bufferManager;
        /// <summary>
        /// Single receive arg reused for every receive; its PackageData token holds the package
        /// being parsed across receives.
        /// </summary>
        private ClientSocketAsyncEventArgs receiveEventArg;
        /// <summary>
        /// Single send arg; its IsUsing flag lets only one message be in flight at a time.
        /// </summary>
        private ClientSocketAsyncEventArgs sendEventArg;
        /// <summary>
        /// OnConnected sets this so that Connect can stop waiting.
        /// </summary>
        private AutoResetEvent autoConnectEvent;
        #endregion
        #region 属性
        /// <summary>
        /// 连接正常
        /// </summary>
        public bool IsConnected => clientSocket != null && clientSocket.Connected;
        /// <summary>
        /// 需要发送的文件地址
        /// </summary>
        public string SendFilePath { get; set; }
        /// <summary>
        /// 接收到文件的地址
        /// </summary>
        public string ReceiveFilePath { get; set; }
        /// <summary>
        /// 用户信息
        /// </summary>
        public ClientUserInfo ClientUserInfo { get; set; }
        #endregion
        #region 委托
        /// <summary>
        /// 状态变更委托
        /// </summary>
        public delegate void OnConnectChange();
        /// <summary>
        /// 连接变更 这个事件会改变界面
        /// </summary>
        public event OnConnectChange ConnectStateChange;
        /// <summary>
        /// Handlers get the receive token itself, and Init resets it right after they return, so
        /// they must take what they need before returning.
        /// </summary>
        public delegate void OnReceiveComplited(PackageData token);
        public event OnReceiveComplited ReceiveComplete;
        /// <summary>
        /// Raised when the last chunk of a message has gone out, before the token is cleared.
        /// </summary>
        public delegate void OnSendComplited(PackageData token);
        public event OnSendComplited SendComplete;
        /// <summary>
        /// 错误信息
        /// </summary>
        /// <param name="errormsg"></param>
        public delegate void OnError(string errormsg);
        public event OnError ErrorEvent;
        /// <summary>
        /// 用来更新进度界面
        /// </summary>
        /// <param name="current"></param>
        /// <param name="count"></param>
        public delegate void OnProgress(int current, int count);
        /// <summary>
        /// For receives, it reports the bytes read so far of a package; for sends, the offset
        /// before the chunk about to go out.
        /// </summary>
        public event OnProgress ProgressEvent;
        #endregion
        #region 构造函数
        public ExamClient(string ip, int port, int BufferSize)
        {
            // IPAddress.Parse takes only an IP literal, not a host name; the socket is IPv4 TCP.
            hostEndPoint = new IPEndPoint(IPAddress.Parse(ip), port);
            clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            m_readwriteBufferSize = BufferSize;
            //初始化缓冲区
            m_bufferManager = new BufferManager(m_readwriteBufferSize, (m_readwriteBufferSize * 2));
            #region
            autoConnectEvent = new AutoResetEvent(false);
            ClientUserInfo = new ClientUserInfo();
            #endregion
            #region
            // The buffer is set up before InitArgs, which calls SetBuffer for both args.
            m_bufferManager.InitBuffer();
            InitArgs();
            #endregion
        }
        #endregion
        #region 外部方法
        /// <summary>
        /// 连接服务器 如果客户端连不上服务器则一直处于连接状态
        /// </summary>
        /// <returns></returns>
        public SocketError Connect()
        {
            // A call while already connected returns at once and makes no new attempt.
            if (IsConnected)
            {
                return SocketError.IsConnected;
            }
            else
            {
                SocketAsyncEventArgs connectArg = new SocketAsyncEventArgs();
                connectArg.RemoteEndPoint = hostEndPoint;
                connectArg.Completed += OnConnected;
                if (!clientSocket.ConnectAsync(connectArg))
                {
                    // Completed at once, so no event follows: OnConnected runs on another thread as
                    // the event would, and the wait below ends.
                    ThreadPool.QueueUserWorkItem(state => OnConnected(clientSocket, connectArg));
                }
                autoConnectEvent.WaitOne();//连接超时返SAEA.SocketError ，成功返回SocketError.Success枚举
                // OnConnected signals before it retries, so a failed attempt returns its error
                // here while the retries go on in the callback.
                return connectArg.SocketError;
            }
        }
        /// <summary>
        /// 连接响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnConnected(object sender, SocketAsyncEventArgs e)
        {
            autoConnectEvent.Set();
            if (e.SocketError == SocketError.Success)
            {
                // Posts the first receive on the new connection; if it completes synchronously, it
                // is handled inline.
                if (!e.ConnectSocket.ReceiveAsync(receiveEventArg))
                {
                    ProcessReceive(receiveEventArg);
                }
                ConnectStateChange?.Invoke();
            }
            else
            {
                ConnectStateChange?.Invoke();
                Thread.Sleep(3000);//这里如果不延时的话会出现死循环 导致界面假死
                // Mono refuses a new connect on a socket whose connect failed, so each retry
                // starts from a fresh socket.
                clientSocket.Close();
                clientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                e.Dispose();
                // Each retry is a new Connect call on this thread, which blocks until that attempt
                // reaches OnConnected.
                Connect();
            }
        }

        /// <summary>
        /// 初始化连接及发送事件
        /// </summary>
        private void InitArgs()
        {
            //异步传输事件指定事件，设置接收、发送事件
            receiveEventArg = new ClientSocketAsyncEventArgs();
            // Each arg carries its own PackageData token, which tracks the package in progress.
            receiveEventArg.UserToken = new PackageData();
            receiveEventArg.Completed += IO_Completed;//注册回调函数
            m_bufferManager.SetBuffer(receiveEventArg);

            //设置发送环境及事件
            sendEventArg = new ClientSocketAsyncEventArgs();
            sendEventArg.UserToken = new PackageData();
            sendEventArg.Completed += IO_Completed;//注册回调函数
            m_bufferManager.SetBuffer(sendEventArg);
        }
        /// <summary>
        /// 是发送还是接收？
        /// 事件完成后判断是发送还是接收，否则报错
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IO_Completed(object sender, SocketAsyncEventArgs e)
        {
            // Only the receive and send args use this handler; connect completions go to
            // OnConnected instead.
            switch (e.LastOperation)
            {
                case SocketAsyncOperation.Receive:
                    ProcessReceive(e);
                    break;
                case SocketAsyncOperation.Send:
                    ProcessSend(e);
                    break;
                default:
                    ErrorEvent?.Invoke("The last operation completed on the socket was not a receive or send.");
                    break;
            }
        }

        #endregion
        #region 数据接收处理
        /// <summary>
        /// 接收数据处理
        /// </summary>
        /// <param name="e"></param>
        private void ProcessReceive(SocketAsyncEventArgs e)
        {
            PackageData dataInfo = (PackageData)e.UserToken;
            ((ClientSocketAsyncEventArgs)e).LastComTime = DateTime.Now;//记录连接活动时间
            // Zero bytes means the peer closed the connection; that case and any socket error go
            // to ProcessError.
            if (e.BytesTransferred > 0 && e.SocketError == SocketError.Success)
            {
                try
                {
                    // Counts the bytes of this transfer consumed so far; readHead and readData
                    // advance it by ref, so one transfer can end one package and start the next.
                    int ProcessIndex = 0;
                    while (ProcessIndex < e.BytesTransferred)
                    {
                        // A finished token means the next bytes begin a new package, so its header
                        // is read first; if the header uses up the transfer, parsing resumes on
                        // the next receive.
                        if (dataInfo.IsFinished)
                        {
                            dataInfo.readHead(e.Buffer, e.Offset + ProcessIndex, e.BytesTransferred - ProcessIndex, ref ProcessIndex);
                            if (ProcessIndex >= e.BytesTransferred)
                            {
                                break;
                            }
                        }
                        if (dataInfo.readData(e.Buffer, e.Offset + ProcessIndex, e.BytesTransferred - ProcessIndex, ref ProcessIndex))
                        {
                            //触发接收事件
                            ReceiveComplete?.Invoke(dataInfo);
                            // Resets the token so that the loop treats the following bytes as a
                            // new header.
                            dataInfo.Init();
                        }
                        else
                        {
                            //进度条更新委托
                            ProgressEvent?.Invoke(dataInfo.CurrentIndex, dataInfo.ContentLength);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorEvent?.Invoke($"接收数据时发生错误。 错误信息：{ex.Message}");
                    // Drops the partial package after a parse error so that the next bytes are
                    // read as a new header; the receive below is still posted.
                    dataInfo.Init();
                }
                //为接收下一段数据，投递接收请求，这个函数有可能导致循环
                if (!clientSocket.ReceiveAsync(e))
                {
                    ProcessReceive(e);
                }
            }
            else
                ProcessError();
        }

        #endregion

        #region 发送函数
        /// <summary>
        /// 发送字符串 增加和Socket的封包解包协议
        /// </summary>
        /// <param name="str"></param>
        public void SendString(string str)
        {
            byte[] bytes = ByteHandle.GetSendBytesByString(str);
            SendMesage(bytes);
        }
        /// <summary>
        /// 发送文件
        /// </summary>
        /// <param name="path"></param>
        public void SendFile(string path)
        {
            byte[] bytes = ByteHandle.GetSendBytesByFile(path);
            SendMesage(bytes);
        }
        private void SendMesage(byte[] msg)
        {
            lock (sendEventArg)
            {
                // Only the check and the claim of IsUsing are under the lock. A call that finds
                // the socket down, a send in progress or an empty message returns without sending
                // and without raising an event.
                if (IsConnected && !sendEventArg.IsUsing && msg != null && msg.Length != 0)
                {
                    sendEventArg.IsUsing = true;
                }
                else
                {
                    return;
                }
            }
            #region 
            PackageData data = (PackageData)sendEventArg.UserToken;
            // With a buffer size of 1024 and a 2500-byte message, the first 1024 bytes go out here
            // and CurrentIndex becomes 1024; ProcessSend then sends 1024 more (index 2048) and
            // finally 452 (index 2500).
            if (msg.Length > m_readwriteBufferSize)
            {
                data.buffer = msg;
                data.ContentLength = msg.Length;
                Buffer.BlockCopy(msg, 0, sendEventArg.Buffer, sendEventArg.Offset, m_readwriteBufferSize);
                data.CurrentIndex = m_readwriteBufferSize;
                sendEventArg.SetBuffer(sendEventArg.Offset, m_readwriteBufferSize);
            }
            else
            {
                // Small messages fit in one send and never set data.buffer, so completion rests on
                // the token's IsFinished state.
                Buffer.BlockCopy(msg, 0, sendEventArg.Buffer, sendEventArg.Offset, msg.Length);
                sendEventArg.SetBuffer(sendEventArg.Offset, msg.Length);
            }
            #endregion
            if (!clientSocket.SendAsync(sendEventArg))
            {
                ProcessSend(sendEventArg);
            }
        }
        private void ProcessSend(SocketAsyncEventArgs e)
        {
            if (e.SocketError == SocketError.Success)
            {
                ClientSocketAsyncEventArgs sendArgs = (ClientSocketAsyncEventArgs)e;
                PackageData data = (PackageData)sendArgs.UserToken;
                sendArgs.LastComTime = DateTime.Now;//记录连接活动时间
                if (data.IsFinished)
                {
                    SendComplete?.Invoke(data);
                    data.Clear();
                    sendArgs.IsUsing = false;
                }
                else
                {
                    // The next chunk is the smaller of the buffer size and the bytes still unsent.
                    int size = Math.Min(m_readwriteBufferSize, data.ContentLength - data.CurrentIndex);
                    Buffer.BlockCopy(data.buffer, data.CurrentIndex, e.Buffer, e.Offset, size);
                    ProgressEvent?.Invoke(data.CurrentIndex, data.ContentLength);
                    data.CurrentIndex += size;
                    e.SetBuffer(e.Offset, size);
                    sendArgs.IsUsing = true;
                    if (!clientSocket.SendAsync(e))
                    {
                        ProcessSend(e);
                    }
                }
            }
            else
                ProcessError();
        }
        #endregion
        #region 断开连接
        private void ProcessError()
        {
            try
            {
                try
                {
                    // Shutdown can throw if the socket is already down; the error is reported and
                    // the cleanup in finally still runs.
                    clientSocket.Shutdown(SocketShutdown.Both);//禁用 Socket 上的发送和接收
                }
                catch (Exception e)
                {
                    ErrorEvent?.Invoke($"发生错误。 错误信息：{e.Message}");
                }
            }
            finally
            {
                //循环
                Dispose();
                // Listeners see the change before Connect, which blocks this thread until the
                // reconnect attempt completes.
                ConnectStateChange?.Invoke();
                Connect();
            }
        }
        /// <summary>
        /// 断开连接，就地回收buffer，以便再次接受数据
        /// </summary>
        public void Dispose()
        {
            // Fresh tokens discard any partial receive or unsent chunks.
            receiveEventArg.UserToken = new PackageData();
            sendEventArg.UserToken = new PackageData();
            sendEventArg.IsUsing = false;
            autoConnectEvent.Reset();
            // Passing true keeps the socket reusable for the Connect that follows in ProcessError.
            clientSocket.Disconnect(true);
        }
        #endregion
    }
}
