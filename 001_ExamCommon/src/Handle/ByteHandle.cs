/*
 * Builds outgoing frames in the format PackageData parses. Each frame is a 4-byte length equal to
 * the payload size plus one for the type byte, then the type byte, then the payload. Strings are
 * encoded as UTF-16 (Encoding.Unicode), the same encoding the receivers decode with. Files are
 * read whole into memory.
 */
using ExamCommon.Communication;
using System;
using System.IO;
using System.Text;

namespace ExamCommon.Handle
{
    public class ByteHandle
    {
        const int headLength = 5;

        public static byte[] GetSendBytesByString(String message)
        {
            byte[] content = Encoding.Unicode.GetBytes(message);
            // Example: "ab" encodes to 4 bytes, so the length field holds 5 and the frame is 9
            // bytes long.
            byte[] lengthInfo = BitConverter.GetBytes(1 + content.Length);
            byte[] SendInfo = new byte[headLength + content.Length];
            Buffer.BlockCopy(lengthInfo, 0, SendInfo, 0, 4);
            SendInfo[4] = (byte)DataType.XML;
            Buffer.BlockCopy(content, 0, SendInfo, headLength, content.Length);
            return SendInfo;
        }
        public static byte[] GetSendBytesByFile(String path)
        {
            // A missing file or any read error gives null, which SendMesage treats as nothing to
            // send.
            if (!File.Exists(path)) return null;

            try
            {
                byte[] content;
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    content = new Byte[fs.Length];
                    fs.Read(content, 0, content.Length);
                }
                byte[] lengthInfo = BitConverter.GetBytes(1 + content.Length);
                byte[] SendInfo = new byte[headLength + content.Length];
                Buffer.BlockCopy(lengthInfo, 0, SendInfo, 0, 4);
                SendInfo[4] = (byte)DataType.File;
                Buffer.BlockCopy(content, 0, SendInfo, headLength, content.Length);
                return SendInfo;
            }
            catch
            {
                return null;
            }
        }
    }
}
