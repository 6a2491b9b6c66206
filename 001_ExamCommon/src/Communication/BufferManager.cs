/*
 * Divides one large byte array into equal fixed-size slices and hands them to SocketAsyncEventArgs
 * objects as their buffers. InitBuffer must run before SetBuffer, because the array is only
 * allocated there. SetBuffer first reuses offsets given back by FreeBuffer, most recently freed
 * first. Otherwise it moves a cursor forward through untouched space, and it returns false once no
 * whole slice is left.
 */
using System.Collections.Generic;
using System.Net.Sockets;

namespace ExamCommon.Communication
{
    public class BufferManager
    {
        int m_numBytes;
        byte[] m_buffer;
        /// <summary>
        /// Offsets given back by FreeBuffer wait here and are handed out before any fresh space.
        /// </summary>
        Stack<int> m_freeIndexPool; // 未被使用的缓冲区索引
        int m_currentIndex; // 当前缓冲区索引
        int m_bufferSize; //单个缓冲区大小
        public BufferManager(int bufferSize,int totalBytes)
        {
            m_bufferSize = bufferSize;
            m_currentIndex = 0;
            m_freeIndexPool = new Stack<int>();
            m_numBytes = totalBytes;
        }
        // 初始化缓冲区
        public void InitBuffer()
        {
            // 创建最初的大缓冲块
            m_buffer = new byte[m_numBytes];
        }
        /// <summary>
        /// 为SocketAsyncEventArgs对象设置一个buffer
        /// </summary>
        /// <param name="args">SocketAsyncEventArgs对象</param>
        /// <returns></returns>
        public bool SetBuffer(SocketAsyncEventArgs args)
        {
            if (m_freeIndexPool.Count > 0)//此项处理从Stack<int>中弹出的索引,因为有可能以前被弄释放了
            {
                // Reuses the offset pushed last by FreeBuffer, with the fixed slice size.
                args.SetBuffer(m_buffer, m_freeIndexPool.Pop(),m_bufferSize);

            }
            else
            {
                // Example: 4096-byte slices in an 8192-byte array give offsets 0 and 4096. A third
                // call sees 8192 + 4096 > 8192 and returns false.
                if (m_currentIndex + m_bufferSize > m_numBytes) return false;
                args.SetBuffer(m_buffer, m_currentIndex, m_bufferSize);
                m_currentIndex += m_bufferSize;
            }
            return true;
        }
        /// <summary>
        /// 释放指定的缓冲区
        /// </summary>
        /// <param name="args">要释放的缓冲区</param>
        public void FreeBuffer(SocketAsyncEventArgs args)
        {
            // Only the offset is kept. The length handed out again later is always m_bufferSize.
            m_freeIndexPool.Push(args.Offset);
            args.SetBuffer(null, 0, 0);
        }
    }
}
