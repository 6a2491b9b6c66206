/*
 * Uploads local files over FTP into a remote folder that it creates level by level and then
 * remembers. Only the instance constructor loads the server address, user and password from app
 * settings into static fields, so an FtpHelper must be constructed before the static upload is
 * called. GotoDirectory sets the shared remote path, and each later FtpUploadFile call appends the
 * file name to it.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;

namespace ExamInvigilation.Helper
{
    /// <summary>
    /// FTP上传
    /// </summary>
    public class FtpHelper
    {
        private static string ftpServerIP;
        private static string ftpUserID;
        private static string ftpPassword;
        /// <summary>
        /// 当前上传目录，相对FTP根目录
        /// </summary>
        private static string ftpRemotePath = "";

        public FtpHelper()
        {
            ftpServerIP = ConfigurationManager.AppSettings["FtpAddress"];
            ftpUserID = ConfigurationManager.AppSettings["FtpUser"];
            ftpPassword = ConfigurationManager.AppSettings["FtpPassword"];
        }

        /// <summary>
        /// Each request sends binary data and does not keep its connection alive, so every
        /// directory step and every upload is a separate FTP session.
        /// </summary>
        private static FtpWebRequest CreateRequest(string uri, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(uri));
            request.Credentials = new NetworkCredential(ftpUserID, ftpPassword);
            request.Method = method;
            request.UseBinary = true;
            request.KeepAlive = false;
            return request;
        }

        /// <summary>
        /// 切换当前目录，逐级创建不存在的目录
        /// </summary>
        /// <param name="DirectoryName">目录</param>
        /// <param name="IsRoot">true 从根目录算起，false 从当前目录算起</param>
        public void GotoDirectory(string DirectoryName, bool IsRoot)
        {
            // The path stays empty or ends in '/', so the upload URL can append a file name
            // directly; e.g. from "a/" with "b//c", the empty part is dropped and "a/b/" then
            // "a/b/c/" are created.
            string path = IsRoot ? "" : ftpRemotePath;
            foreach (string name in DirectoryName.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                path += name + "/";
                // Creation errors are ignored so that a level that already exists does not stop
                // the walk down to deeper levels.
                try
                {
                    using (CreateRequest($"ftp://{ftpServerIP}/{path}", WebRequestMethods.Ftp.MakeDirectory).GetResponse()) { }
                }
                catch (WebException)
                {
                    //目录已存在
                }
            }
            ftpRemotePath = path;
        }

        /// <summary>
        /// 上传文件到当前目录
        /// </summary>
        /// <param name="localFile">本地文件</param>
        /// <param name="progress">进度（已上传字节数，总字节数）</param>
        /// <returns>是否上传成功</returns>
        public static bool FtpUploadFile(string localFile, Action<long, long> progress)
        {
            try
            {
                FileInfo fileInfo = new FileInfo(localFile);
                FtpWebRequest request = CreateRequest($"ftp://{ftpServerIP}/{ftpRemotePath}{fileInfo.Name}", WebRequestMethods.Ftp.UploadFile);
                // ContentLength is the file size, and the file goes out in 4096-byte chunks with a
                // progress report after each one; an empty file sends nothing and never reports
                // progress.
                request.ContentLength = fileInfo.Length;
                byte[] buffer = new byte[4096];
                long sent = 0;
                using (FileStream fs = fileInfo.OpenRead())
                using (Stream rs = request.GetRequestStream())
                {
                    int read;
                    while ((read = fs.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        rs.Write(buffer, 0, read);
                        sent += read;
                        progress?.Invoke(sent, fileInfo.Length);
                    }
                }
                // The request stream is closed before the response is read, and that finishes the
                // transfer; any failure along the way returns false.
                using (request.GetResponse()) { }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
