/*
 * Runs the invigilator's TCP server on preallocated SocketAsyncEventArgs. Each accepted connection
 * takes one args for receiving and one for sending from a pool, each backed by a slice of one
 * shared buffer, so Init must run before Start. A semaphore sized to the connection limit is taken
 * before each accept and released when a client closes or an accept fails, so accepting pauses
 * while all slots are in use. Received bytes pass through PackageData frame by frame, raising
 * ReceiveComplete for each frame. Sends larger than one slice go out in slice-sized chunks through
 * ProcessSend. Stop closes the listener and every client socket, whose pending receives then end
 * and return their args.
 */
using ExamCommon.Common;
using ExamCommon.Communication;
using ExamCommon.Handle;
using ExamCommon.Message;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ExamCommon.Sever
{
    public class InvigilatorServer
    {
        /// <summary>
        /// Two args per connection, one for receiving and one for sending, which sets both the pool
        /// size and the shared buffer size.
        /// </summary>
        private const int opsToPreAlloc = 2; //receive,send
        int m_maxConnectionNum;  //最大连接客户端数
        int m_readwriteBufferSize; //每个读写缓冲取的大小
        BufferManager m_bufferManager;//缓冲池
        /// <summary>
        /// Replaced on each Start; StartAccept copies it into a local before waiting on the
        /// semaphore.
        /// </summary>
        Socket listenSocket;   //监听SOCKET

        /// <summary>
        /// 存储接收、发送使用的SocketAsyncEventArgs
        /// </summary>        
        SocketAsyncEventArgsPool m_readWritePool;

        /// <summary>
        /// 已链接到服务器的客户端数量
        /// </summary>
        int m_ConnectedSocketsNum;

        /// <summary>
        /// 限制链接数信号量
        /// </summary>
        Semaphore m_maxNumberAcceptedClients;

        /// <summary>
        /// Holds the read-side token of each connection; guarded by locking the list itself, which
        /// SignalHandle also does.
        /// </summary>
        public List<AsyncUserToken> m_clients { get; set; }//已连接客户端集合
        public string SendFilePath { get; set; }//试卷文件目录
        public string ReceiveFilePath { get; set; }
        public ExamInfo ExamInfo { get; set; }//考试信息

        public delegate void OnClientNumberChange(Int32 connectionNum, AsyncUserToken token);
        public delegate void OnReceiveComplited(AsyncUserToken token);
        public delegate void OnSendComplited(AsyncUserToken token);
        public delegate void OnError(String errormsg);
        public event OnClientNumberChange ClientNumberChange;
        public event OnReceiveComplited ReceiveComplete;
        public event OnSendComplited SendComplete;
        public event OnError ErrorEvent;

        public InvigilatorServer(Int32 maxConnectNum, Int32 readwriteBufferSize)
        {
            m_maxConnectionNum = maxConnectNum;
            m_readwriteBufferSize = readwriteBufferSize;

            m_ConnectedSocketsNum = 0;//已连接的客户端数
            // Example: 100 connections with 4096-byte slices allocate 100 * 4096 * 2 = 819,200
            // bytes in one array.
            m_bufferManager = new BufferManager(readwriteBufferSize, readwriteBufferSize * maxConnectNum * opsToPreAlloc);
            m_readWritePool = new SocketAsyncEventArgsPool(maxConnectNum * opsToPreAlloc);

            // Initial and maximum count both equal the connection limit, so that many accepts can
            // pass before one must wait.
            m_maxNumberAcceptedClients = new Semaphore(maxConnectNum, maxConnectNum);

            m_clients = new List<AsyncUserToken>();
            ExamInfo = new ExamInfo();
        }

        /// <summary>
        /// 初始化服务器。主要初始化缓冲池，和预先为每一个用户数据分配AsyncUserToken，WriteEventArgs，ReceiveEventArgs.
        /// </summary>
        public void Init()
        {
            try
            {
                m_bufferManager.InitBuffer(); //初始化缓冲池
            }
            catch
            {
                ErrorEvent?.Invoke("缓冲池初始化错误。");
                return;
            }
            //初始化数据缓冲区
            SocketAsyncEventArgs readWriteEventArg;
            // Each pass prepares one connection's pair, and both args share IO_Completed, which
            // dispatches on LastOperation.
            for (Int32 i = 0; i < m_maxConnectionNum; i++)
            {
                readWriteEventArg = new SocketAsyncEventArgs();
                readWriteEventArg.Completed += new EventHandler<SocketAsyncEventArgs>(IO_Completed);
                // Each args carries its own token from the start; CloseClientSocket swaps in fresh
                // tokens before returning args to the pool.
                readWriteEventArg.UserToken = new AsyncUserToken();
                m_bufferManager.SetBuffer(readWriteEventArg);

                SocketAsyncEventArgs sendEventArgs = new SocketAsyncEventArgs();
                sendEventArgs.Completed += new EventHandler<SocketAsyncEventArgs>(IO_Completed);
                sendEventArgs.UserToken = new AsyncUserToken();
                m_bufferManager.SetBuffer(sendEventArgs);
                m_readWritePool.Push(readWriteEventArg);
                m_readWritePool.Push(sendEventArgs);
            }
        }

        /// <summary>
        /// 当nsocket有效很多时，这个会自动通过线程池进行调度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IO_Completed(object sender, SocketAsyncEventArgs e)
        {
            // Runs on an I/O thread only for operations that complete asynchronously; synchronous
            // completions are handled by the caller directly.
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

        /// <summary>
        /// 开启监听
        /// </summary>
        public void Start(IPEndPoint localEndPoint)
        {
            //创建监听socket
            listenSocket = new Socket(localEndPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            listenSocket.Bind(localEndPoint);
            // The backlog equals the connection limit.
            listenSocket.Listen(m_maxConnectionNum);

            // Passing null makes StartAccept create the single accept args that every later accept
            // reuses.
            StartAccept(null);
        }


        /// <summary>
        /// 这个方法用来释放用户进来socket
        /// </summary>
        /// <param name="acceptEventArg"></param>
        private void StartAccept(SocketAsyncEventArgs acceptEventArg)
        {
            // Null only on the first call from Start; later calls come from ProcessAccept with the
            // same args.
            if (acceptEventArg == null)
            {
                acceptEventArg = new SocketAsyncEventArgs();
                acceptEventArg.Completed += new EventHandler<SocketAsyncEventArgs>(AcceptEventArg_Completed);
            }
            else
            {
                acceptEventArg.AcceptSocket = null;//释放对象，以便重用
            }
            // The listener of now: a Start after Stop gives the field a new one while this waits.
            Socket listener = listenSocket;
            //寄给semaphore放行
            m_maxNumberAcceptedClients.WaitOne();
            //TCP有专用用户进来，这个socket才会前面对象作出返回
            bool willRaiseEvent;
            try
            {
                willRaiseEvent = listener.AcceptAsync(acceptEventArg);
            }
            catch (ObjectDisposedException)
            {
                // Stop closed the listener while this accept waited for a free place.
                m_maxNumberAcceptedClients.Release();
                return;
            }
            // AcceptAsync returns false when the accept finished synchronously; Completed is then
            // not raised, so ProcessAccept runs here.
            if (!willRaiseEvent)
            {
                ProcessAccept(acceptEventArg);
            }
        }

        /// <summary>
        /// 有用户接入的时候回调用这个方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AcceptEventArg_Completed(object sender, SocketAsyncEventArgs e)
        {
            // Runs on an I/O thread when an accept completes asynchronously.
            ProcessAccept(e);
        }
        /// <summary>
        /// 有用户进来了
        /// </summary>
        /// <param name="e"></param>
        private void ProcessAccept(SocketAsyncEventArgs e)
        {
            // Stop closes the listener, which ends the pending accept with an error and no client;
            // the place that this accept took is given back.
            if (e.SocketError != SocketError.Success)
            {
                m_maxNumberAcceptedClients.Release();
                return;
            }
            try
            {
                // Counted before the pool is touched; this count is what ClientNumberChange
                // reports.
                Interlocked.Increment(ref m_ConnectedSocketsNum);
                // Takes this connection's pair; the semaphore keeps open connections within the
                // number of pairs Init pushed.
                SocketAsyncEventArgs readEventArgs = m_readWritePool.Pop();
                SocketAsyncEventArgs writeEventArgs = m_readWritePool.Pop();
                ///这个socket表示用户状态信息
                AsyncUserToken readToken = (AsyncUserToken)readEventArgs.UserToken;
                readToken.Socket = e.AcceptSocket;

                AsyncUserToken writeToken = (AsyncUserToken)writeEventArgs.UserToken;
                writeToken.Socket = e.AcceptSocket;

                // Only the read token enters m_clients; it points to the write args so message
                // handlers can reply on the same connection.
                readToken.writeEventArgs = writeEventArgs;
                lock (m_clients) { m_clients.Add(readToken); }
                ClientNumberChange?.Invoke(m_ConnectedSocketsNum, readToken);
                // Receiving starts at once; a synchronous completion is processed on this thread.
                bool willRaiseEvent = e.AcceptSocket.ReceiveAsync(readEventArgs);
                if (!willRaiseEvent)
                {
                    ProcessReceive(readEventArgs);
                }
            }
            catch (Exception ex)
            {
                // The address is read from e.AcceptSocket, which is still set here because
                // StartAccept clears it only afterwards.
                ErrorEvent?.Invoke($"与{((IPEndPoint)e.AcceptSocket.RemoteEndPoint).Address.ToString()}连接时发生错误。错误信息：{ex.Message}");
            }
            //投递接收请求
            StartAccept(e);
        }



        /// <summary>
        /// Read、Write都会回调同一个函数
        /// </summary>
        /// <param name="e"></param>
        private void ProcessReceive(SocketAsyncEventArgs e)
        {
            AsyncUserToken token = (AsyncUserToken)e.UserToken;
            // Updated even for the zero-byte or failed receive that leads to closing.
            token.LastComTime = DateTime.Now;
            //判断所有需接收的数据是否已经完成
            if (e.BytesTransferred > 0 && e.SocketError == SocketError.Success)
            {
                try
                {
                    Int32 index = 0;
                    // One receive may hold the tail of one frame, several whole frames and the
                    // start of another. index counts the bytes taken, and both read methods
                    // advance it through ref.
                    while (index < e.BytesTransferred)
                    {
                        // A finished frame means the next bytes start a new head.
                        if (token.packageData.IsFinished)
                        {
                            token.packageData.readHead(e.Buffer, e.Offset + index, e.BytesTransferred - index, ref index);
                            // Stops when the head used up the remaining bytes, complete or not;
                            // the rest of the head comes with the next receive.
                            if (index >= e.BytesTransferred) break;
                        }
                        if (token.packageData.readData(e.Buffer, e.Offset + index, e.BytesTransferred - index, ref index))
                        {
                            // The handler runs before Init discards the buffer, so it must read
                            // the frame during the call.
                            ReceiveComplete?.Invoke(token);
                            token.packageData.Init();
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorEvent?.Invoke($"{((IPEndPoint)token.Socket.RemoteEndPoint).Address.ToString()}上传数据时发生错误。学生编号：{token.StudentInfo.StudentID} 错误信息：{ex.Message}");
                }
                // Posted again even after a parse error, so the connection stays open; a
                // synchronous completion recurses into ProcessReceive.
                bool willRaiseEvent = token.Socket.ReceiveAsync(e);
                if (!willRaiseEvent)
                {
                    ProcessReceive(e);
                }
            }
            else
            {
                // Zero bytes means the peer closed its side, and either this or a socket error
                // closes the connection.
                CloseClientSocket(e);
            }
        }

        /// <summary>
        /// 发送消息，将object序列化为字符串
        /// </summary>
        /// <param name="message"></param>
        public void SendString(string str, SocketAsyncEventArgs e)
        {
            //将消息格式化
            byte[] data = ByteHandle.GetSendBytesByString(str);
            SendMesage(e, data);//SERVER用e,SEVER接受还是发送,根据MESSAGE
        }

        /// <summary>
        /// 发送文件
        /// </summary>
        /// <param name="path"></param>
        /// <param name="e"></param>
        public void SendFile(string path, SocketAsyncEventArgs e)
        {
            // A missing or unreadable file gives null, which SendMesage ignores.
            byte[] data = ByteHandle.GetSendBytesByFile(path);
            SendMesage(e, data);//SERVER用e,SEVER接受还是发送,根据MESSAGE
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="msg"></param>
        public void SendMesage(SocketAsyncEventArgs e, byte[] msg)
        {
            AsyncUserToken token = (AsyncUserToken)e.UserToken;
            // A send requested while another is in flight on this args is dropped, not queued.
            if (token.Socket == null || !token.Socket.Connected || token.IsUsing)
            {
                return;
            }
            if (msg == null || msg.Length == 0) return;

            // For a large message, the first slice goes now, and packageData keeps the whole
            // message with CurrentIndex marking how much has been copied; ProcessSend sends the
            // rest. Example: 10,000 bytes with 4096-byte slices go out as 4096, 4096 and 1808.
            if (msg.Length > m_readwriteBufferSize)
            {
                token.packageData.buffer = msg;
                token.packageData.ContentLength = msg.Length;
                Buffer.BlockCopy(msg, 0, e.Buffer, e.Offset, m_readwriteBufferSize);
                token.packageData.CurrentIndex = m_readwriteBufferSize;

                // Limits the send to one slice while keeping this args on its own part of the
                // shared array.
                e.SetBuffer(e.Offset, m_readwriteBufferSize);
            }
            else
            {
                Buffer.BlockCopy(msg, 0, e.Buffer, e.Offset, msg.Length);
                e.SetBuffer(e.Offset, msg.Length);
            }

            // Cleared again by ProcessSend when the send completes.
            token.IsUsing = true;
            if (!token.Socket.SendAsync(e))
            {
                ProcessSend(e);
            }
        }

        /// <summary>
        /// 这个方法在异步发送消息完成时会调用（由IO线程调用） 
        /// </summary>
        /// <param name="e"></param>
        private void ProcessSend(SocketAsyncEventArgs e)
        {
            if (e.SocketError == SocketError.Success)
            {
                AsyncUserToken token = (AsyncUserToken)e.UserToken;
                token.LastComTime = DateTime.Now;
                token.IsUsing = false;

                // For a small message, ContentLength and CurrentIndex are both 0 here; for a large
                // one, they meet after the last chunk. Either way the message ends here.
                if (token.packageData.IsFinished)
                {
                    token.packageData.Clear();
                    SendComplete?.Invoke(token);
                    return;
                }

                // The next chunk is the rest of the message, up to one slice; with 10,000 bytes
                // and CurrentIndex 8192, size is 1808.
                int size = Math.Min(m_readwriteBufferSize, token.packageData.ContentLength - token.packageData.CurrentIndex);
                Buffer.BlockCopy(token.packageData.buffer, token.packageData.CurrentIndex, e.Buffer, e.Offset, size);
                token.packageData.CurrentIndex += size;
                e.SetBuffer(e.Offset, size);

                token.IsUsing = true;
                if (!token.Socket.SendAsync(e))
                {
                    ProcessSend(e);
                }
                return;

            }
            else
            {
                // The write token is not the client's: the socket is shut down, and the pending
                // receive then ends and closes the client once, in CloseClientSocket.
                try
                {
                    ((AsyncUserToken)e.UserToken).Socket.Shutdown(SocketShutdown.Both);
                }
                catch { }
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <param name="e"></param>
        private void CloseClientSocket(SocketAsyncEventArgs e)
        {
            // e is the receive args, and its token is the one stored in m_clients.
            AsyncUserToken token = e.UserToken as AsyncUserToken;

            //remove our reference to the client
            lock (m_clients)//ASC队列里面删除这个用户相应的AsyncUserToken对象
            {
                m_clients.Remove(token);
            }
            //归还可重用的SocketAsyncEventArgs对象
            Interlocked.Decrement(ref m_ConnectedSocketsNum);
            // Raised before Shutdown: under Mono a shut-down socket no longer reports its
            // RemoteEndPoint, which the subscribers read.
            ClientNumberChange?.Invoke(m_ConnectedSocketsNum, token);
            try
            {
                //close the socket associated with the client
                token.Socket.Shutdown(SocketShutdown.Both);
            }
            catch { }

            // Close runs whether or not Shutdown succeeded, so the socket is released either way.
            token.Socket.Close();
            if (token.writeEventArgs != null)
            {
                // Both args go back with fresh tokens, so the next connection starts with clean
                // PackageData, student info and state.
                token.writeEventArgs.UserToken = new AsyncUserToken();
                m_readWritePool.Push(token.writeEventArgs);
            }
            e.UserToken = new AsyncUserToken();
            m_readWritePool.Push(e);
            //Release调用让在semaphore类方法WaitOne被Blocked的线程得以继
            m_maxNumberAcceptedClients.Release();

        }

        /// <summary>
        /// Closing each socket makes its pending receive end, and that receive's CloseClientSocket
        /// returns the args pair and the semaphore slot.
        /// </summary>
        public void Stop()
        {
            // The listener closes first, so that no student machine reconnects in the meantime.
            listenSocket.Close();
            // A copy: each closed socket ends its receive, and CloseClientSocket removes the token.
            List<AsyncUserToken> clients;
            lock (m_clients) { clients = m_clients.ToList(); }
            foreach (AsyncUserToken token in clients)
            {
                // A student machine that is leaving at this moment may have shut its socket already.
                try
                {
                    token.Socket.Shutdown(SocketShutdown.Both);
                }
                catch { }
                token.Socket.Close();
            }
            // Empties the list even if some receives have not yet reached CloseClientSocket; their
            // later Remove calls then find nothing.
            lock (m_clients) { m_clients.Clear(); }
        }
    }
}
