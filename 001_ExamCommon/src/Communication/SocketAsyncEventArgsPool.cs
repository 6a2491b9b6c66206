/*
 * Keeps reusable SocketAsyncEventArgs objects on a stack guarded by a lock, so accept and close
 * callbacks on different threads can take and return them. Pop on an empty pool throws
 * InvalidOperationException from Stack.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace ExamCommon.Communication
{
    public class SocketAsyncEventArgsPool
    {
        private Stack<SocketAsyncEventArgs> m_pool;
        public SocketAsyncEventArgsPool(int capacity)
        {
            // capacity only presizes the stack; more items can still be pushed.
            m_pool = new Stack<SocketAsyncEventArgs>(capacity);
        }
        /// <summary>
        /// 添加一个SocketAsyncEventArgs实例到池
        /// </summary>
        /// <param name="item">SocketAsyncEventArgs对象实例</param>
        public void Push(SocketAsyncEventArgs item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("SocketAsyncEventArgsPool对象不能为null");
            }
            lock (m_pool)
            {
                m_pool.Push(item);
            }
        }
        /// <summary>
        /// 从池中移除一个SocketAsyncEventArgs实例
        /// </summary>
        public SocketAsyncEventArgs Pop()
        {
            lock (m_pool)
            {
                // Returns the most recently pushed object.
                return m_pool.Pop();
            }
        }
        /// <summary>
        /// 池中实例的数量
        /// </summary>
        public int Count
        {
            get { return m_pool.Count; }
        }
    }
}
