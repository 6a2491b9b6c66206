/*
 * Static file helpers. InitFile deletes any earlier file so that the Write calls that follow, each
 * opening the file in append mode, build it up from empty one chunk at a time. PackageData uses
 * this pair for incoming file frames. Read loads a whole file and returns null when it is missing
 * or cannot be opened.
 */
using System;
using System.Linq;
using System.IO;

namespace ExamCommon.Handle
{
    public class FileHandle
    {
        /// <summary>
        /// 创建文件目录
        /// </summary>
        /// <param name="DirectoryPath"></param>
        public static void CreateDirectory(string DirectoryPath)
        {
            // Directory.CreateDirectory also creates any missing parent directories.
            if (!Directory.Exists(DirectoryPath))
            {
                Directory.CreateDirectory(DirectoryPath);
            }
        }

        /// <summary>
        /// 初始化文件
        /// </summary>
        /// <param name="FilePath"></param>
        public static void InitFile(string FilePath)
        {
            // Called once per incoming file frame, so a file left by an earlier upload under the
            // same name is replaced rather than extended.
            if (File.Exists(FilePath))
            {
                File.Delete(FilePath);
            }
        }

        /// <summary>
        /// 写一段Byte
        /// </summary>
        /// <param name="FilePath"></param>
        /// <param name="msg"></param>
        /// <param name="offset"></param>
        /// <param name="readLength"></param>
        public static void Write(string FilePath, byte[] msg, Int32 offset, Int32 readLength)
        {
            // FileMode.Append creates the file if it is missing; each call opens and closes it, so
            // nothing stays open between chunks.
            using (FileStream fs = new FileStream(FilePath, FileMode.Append))
            {
                fs.Write(msg, offset, readLength);
            }
        }

        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        public static Byte[] Read(string FileName)
        {
            // The existence check and the catch both lead to null, so callers cannot tell a
            // missing file from a failed read.
            if (!File.Exists(FileName)) return null;
            try
            {
                using (FileStream fs = new FileStream(FileName, FileMode.Open))
                {
                    byte[] content = new Byte[fs.Length];
                    fs.Read(content, 0, content.Length);
                    return content;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
