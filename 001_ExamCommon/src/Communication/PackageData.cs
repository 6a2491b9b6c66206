/*
 * Rebuilds one framed packet from a byte stream that may arrive in pieces of any size. A frame is
 * a 5-byte head, made of a 4-byte length that counts the type byte plus the payload, then the type
 * byte, followed by the payload. readHead collects head bytes across calls and sets ContentLength
 * and DataType. readData then routes payload bytes either into an in-memory buffer or, for files,
 * onto the file at ReceiveFileName. Both advance the caller's readBytes so one receive buffer can
 * be walked in a loop, and Init resets everything for the next frame. The server's send path also
 * uses buffer, ContentLength and CurrentIndex to track an outgoing message.
 */
using ExamCommon.Handle;
using System;

namespace ExamCommon.Communication
{
    public class PackageData
    {
        /// <summary>
        /// Four length bytes plus one type byte, the same value ByteHandle writes.
        /// </summary>
        const int headLength = 5;

        public PackageData()
        {
            buffer = null;
            Head = new byte[headLength];
        }

        /// <summary>
        /// 读取数据包总长度
        /// </summary>
        public int ContentLength { get; set; }
        /// <summary>
        /// 读取数据包类型
        /// </summary>
        public DataType DataType { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 数据包当前读取位置
        /// </summary>
        public int CurrentIndex { get; set; }
        /// <summary>
        /// 序列化后的对象集合
        /// </summary>
        public byte[] buffer { get; set; }
        /// <summary>
        ///数据包头部字节数组
        /// </summary>
        byte[] Head { get; set; }
        /// <summary>
        /// 数据包头部字节数组当前索引
        /// </summary>
        int headIndex { get; set; }

        /// <summary>
        /// Set by the message handlers before a file frame arrives; readFile writes the payload to
        /// this path.
        /// </summary>
        public string ReceiveFileName { get; set; }

        /// <summary>
        /// 判断该读取是否完成
        /// </summary>
        public bool IsFinished
        {
            get
            {
                // True both before any head is read (0 == 0 after Init) and once every payload
                // byte has been taken.
                return ContentLength == CurrentIndex;
            }
        }

        /// <summary>
        /// 读取数据包的头部
        /// </summary>
        public void readHead(byte[] msg, Int32 offset, Int32 count, ref Int32 readBytes)
        {
            // A head can be split across receives; headIndex keeps the position so the next call
            // continues where this one stopped.
            while (headIndex < headLength)
            {
                if (count <= 0) break;

                Head[headIndex++] = msg[offset++];
                readBytes++;
                count--;
            }
            // With the head still incomplete, ContentLength stays 0, so IsFinished stays true and
            // the caller calls readHead again with the next data.
            if (headIndex < headLength)
                return;

            // The sent length includes the type byte, so one is subtracted. For example, a 10-byte
            // payload arrives with length 11, giving ContentLength 10.
            ContentLength = BitConverter.ToInt32(Head, 0) - 1;
            CurrentIndex = 0;
            DataType = (DataType)Head[4];
        }

        public bool readData(byte[] msg, Int32 offset, Int32 count, ref Int32 readBytes)
        {
            switch (DataType)
            {
                case DataType.XML:
                    readXml(msg, offset, count, ref readBytes);
                    break;
                case DataType.File:
                    readFile(msg, offset, count, ref readBytes);
                    break;
            }
            return IsFinished;
        }

        private void readFile(byte[] msg, Int32 offset, Int32 count, ref int readBytes)
        {
            // FileName is empty after Init, so the target file is deleted once at the start of
            // each file frame, and later chunks append to it.
            if (String.IsNullOrEmpty(FileName))
            {
                FileName = ReceiveFileName;
                FileHandle.InitFile(ReceiveFileName);
            }
            // Takes only bytes belonging to this frame. Example: ContentLength 100, CurrentIndex
            // 90 and count 30 read 10 bytes and leave 20 for the next frame's head.
            Int32 readLength = (CurrentIndex + count) > ContentLength ? ContentLength - CurrentIndex : count;
            CurrentIndex += readLength;
            readBytes += readLength;

            FileHandle.Write(ReceiveFileName, msg, offset, readLength);
        }

        public void readXml(byte[] msg, Int32 offset, Int32 count, ref Int32 readBytes)
        {
            if (buffer == null)
            {
                // Sized once per frame to the whole payload; each chunk is copied in at
                // CurrentIndex.
                buffer = new byte[ContentLength];
            }
            Int32 readLength = (CurrentIndex + count) > ContentLength ? ContentLength - CurrentIndex : count;
            Buffer.BlockCopy(msg, offset, buffer, CurrentIndex, readLength);
            CurrentIndex += readLength;
            readBytes += readLength;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Head and headIndex are reset as well, so the next frame's head is read from the
            // start.
            buffer = null;
            Clear();
            Head = new byte[headLength];
            headIndex = 0;
            FileName = "";
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Clear()
        {
            // Unlike Init, this leaves the head state and FileName untouched; the server's send
            // path calls it when an outgoing message is done.
            buffer = null;
            ContentLength = 0;
            CurrentIndex = 0;
        }
    }
}
