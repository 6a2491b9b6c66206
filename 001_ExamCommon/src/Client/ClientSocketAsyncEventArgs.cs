/*
 * Extends SocketAsyncEventArgs with connect and last-communication timestamps and an in-use flag.
 */
using System;
using System.Net.Sockets;

namespace ExamCommon.Client
{
    public class ClientSocketAsyncEventArgs : SocketAsyncEventArgs
    {
        public DateTime ConnectTime { get; set; }
        public DateTime LastComTime { get; set; }
        public bool IsUsing { get; set; }
    }
}
