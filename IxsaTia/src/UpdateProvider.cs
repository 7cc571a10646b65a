/*
 * Checks a server for changed files and downloads them into an update folder, keeping state in a
 * local Update.xml in the current directory that holds the server base URL, a version tag, a
 * downloaded flag and per-file path and md5 entries. IsAvailable compares version tags and caches
 * the server's Update.xml, GetUpdateFileInfos reuses that cache to list changed files, and
 * Download fetches and verifies each one, then records the server version and sets the flag that
 * IsDownloaded reads.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO; // Stream
using System.Net; // Web classes
using System.Xml;

namespace IxsaTia
{
    /// <summary>
    /// One changed server file; size stays the raw attribute text and is not parsed.
    /// </summary>
    public class UpdateFileInfo
    {
        public string path { get; set; }
        public string size { get; set; }
        public string md5 { get; set; }
    }

    public static class UpdateProvider
    {
        /// <summary>
        /// Server document cached by IsAvailable or GetUpdateFileInfos and never refreshed
        /// afterwards; Download fetches its own copy instead.
        /// </summary>
        private static XmlDocument xdServer;
        /// <summary>
        /// Progress callback given the local target path, the bytes written so far and the content
        /// length the response reported.
        /// </summary>
        public delegate void DownloadDelegate(string filename, long downloadedSize, long totalSize);

        /// <summary>
        /// Sends the request without keep-alive, giving the proxy the current user's default
        /// credentials.
        /// </summary>
        private static System.Net.WebResponse GetWebResponse(string uri)
        {
            HttpWebRequest webRequest = WebRequest.Create(uri) as HttpWebRequest;
            webRequest.KeepAlive = false;
            webRequest.Proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;

            HttpWebResponse webResponse = webRequest.GetResponse() as HttpWebResponse;
            return webResponse;
        }

        /// <summary>
        /// Any difference between the local and server version tags counts as an update, since only
        /// string inequality is tested; fetch or parse failures become one generic exception.
        /// </summary>
        public static bool IsAvailable()
        {
            XmlDocument xd = new XmlDocument();
            xd.Load("Update.xml");

            string sv = xd["root"]["version"].GetAttribute("tag");

            //连接服务器出错时候的错误提示；
            try
            {
                string uriUpdateXml = xd["root"]["connection"].GetAttribute("baseurl") + "/Update.xml";
                Stream stream = UpdateProvider.GetWebResponse(uriUpdateXml).GetResponseStream();

                StreamReader sr = new StreamReader(stream);
                xdServer = new XmlDocument();
                xdServer.LoadXml(sr.ReadToEnd());
            }
            catch
            {
                throw new Exception("Connect to update server failed. You may check your network and restart Hexact to update.");
            }

            string nv = xdServer["root"]["version"].GetAttribute("tag");

            // Example: local tag 1.2 and server tag 1.1 still return true.
            if (sv != nv)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the flag Download sets only after every file is verified; any value but the exact
        /// text true, such as True, means false.
        /// </summary>
        public static bool IsDownloaded()
        {
            XmlDocument xd = new XmlDocument();
            xd.Load("Update.xml");
            string value = xd["root"]["downloaded"].GetAttribute("value");

            if (value != "true")
                return false;

            return true;
        }

        /// <summary>
        /// Lists server files whose path has no local entry or whose md5 differs, ignoring
        /// local-only files; it writes nothing, so it previews what Download will fetch.
        /// </summary>
        public static List<UpdateFileInfo> GetUpdateFileInfos()
        {
            XmlDocument xdLocal = new XmlDocument();
            xdLocal.Load("Update.xml");
            try
            {
                // Reuses the document IsAvailable cached, if it ran first.
                if (xdServer == null)
                {
                    string uriUpdateXml = xdLocal["root"]["connection"].GetAttribute("baseurl") + "/Update.xml";
                    Stream stream = UpdateProvider.GetWebResponse(uriUpdateXml).GetResponseStream();

                    StreamReader sr = new StreamReader(stream);
                    xdServer = new XmlDocument();
                    xdServer.LoadXml(sr.ReadToEnd());
                }
            }
            catch
            {
                throw new Exception("Connect to update server failed.");
            }
            List<UpdateFileInfo> Updatepath = new List<UpdateFileInfo>();

            XmlNodeList FileListServer = xdServer["root"]["files"].ChildNodes;
            XmlNodeList FileListLocal = xdLocal["root"]["files"].ChildNodes;

            for (int si = 0; si < FileListServer.Count; si++)
            {
                string serverfilepath = FileListServer[si].Attributes["path"].Value;
                string servermd5 = FileListServer[si].Attributes["md5"].Value;
                string size = FileListServer[si].Attributes["size"].Value;

                // The server path goes straight into the XPath predicate, so matching is exact and
                // case-sensitive.
                XmlElement eleSame = xdLocal.SelectSingleNode(string.Format("root/files/file[@path='{0}']", serverfilepath)) as XmlElement;

                if (eleSame != null)
                {
                    string md5SameElement = eleSame.Attributes["md5"].Value;

                    if (md5SameElement != servermd5)
                    {
                        Updatepath.Add(new UpdateFileInfo
                        {
                            path = serverfilepath,
                            md5 = servermd5,
                            size = size
                        });
                    }
                }
                else
                {
                    Updatepath.Add(new UpdateFileInfo
                    {
                        path = serverfilepath,
                        md5 = servermd5,
                        size = size
                    });
                }
            }
            return Updatepath;
        }

        public static bool Download(DownloadDelegate ud)
        {
            XmlDocument xdLocal = new XmlDocument();
            xdLocal.Load("Update.xml");
            string baseurl = xdLocal["root"]["connection"].GetAttribute("baseurl") + "/files";

            // A local variable, not the static cache, so Download always uses a freshly fetched
            // server list.
            XmlDocument xdServer = null;
            try
            {
                string uriUpdateXml = xdLocal["root"]["connection"].GetAttribute("baseurl") + "/Update.xml";
                Stream stream = UpdateProvider.GetWebResponse(uriUpdateXml).GetResponseStream();

                StreamReader sr = new StreamReader(stream);
                xdServer = new XmlDocument();
                xdServer.LoadXml(sr.ReadToEnd());
            }
            catch
            {
                throw new Exception("Connect to update server failed.");
            }

            XmlNodeList FileListServer = xdServer["root"]["files"].ChildNodes;
            XmlNodeList FileListLocal = xdLocal["root"]["files"].ChildNodes;

            for (int si = 0; si < FileListServer.Count; si++)
            {
                string serverfilepath = FileListServer[si].Attributes["path"].Value;
                string servermd5 = FileListServer[si].Attributes["md5"].Value;

                XmlElement eleSame = xdLocal.SelectSingleNode(string.Format("root/files/file[@path='{0}']", serverfilepath)) as XmlElement;

                if (eleSame != null)
                {
                    string md5SameElement = eleSame.Attributes["md5"].Value;

                    if (md5SameElement != servermd5)
                    {
                        UpdateProvider.DownloadFile(baseurl + "/" + serverfilepath, UpdateProvider.GetUpdateFilePath(serverfilepath), ud);
                        UpdateProvider.VerifyFileMd5(UpdateProvider.GetUpdateFilePath(serverfilepath), servermd5);

                        // Recording the md5 and saving after each verified file means that if a
                        // later file fails, finished files are skipped on the next run.
                        eleSame.SetAttribute("md5", servermd5);
                        xdLocal.Save("Update.xml");
                    }
                }
                else
                {
                    UpdateProvider.DownloadFile(baseurl + "/" + serverfilepath, UpdateProvider.GetUpdateFilePath(serverfilepath), ud);
                    UpdateProvider.VerifyFileMd5(UpdateProvider.GetUpdateFilePath(serverfilepath), servermd5);

                    XmlElement eleNew = xdLocal.CreateElement("file");
                    eleNew.SetAttribute("path", serverfilepath);
                    eleNew.SetAttribute("md5", servermd5);
                    xdLocal["root"]["files"].AppendChild(eleNew);
                    xdLocal.Save("Update.xml");
                }
            }

            // Reached only if every file succeeded; after any exception the old version tag and
            // flag remain, so IsAvailable still reports an update.
            xdLocal["root"]["version"].SetAttribute("tag", xdServer["root"]["version"].GetAttribute("tag"));
            xdLocal["root"]["mainprogram"].SetAttribute("name", xdServer["root"]["mainprogram"].GetAttribute("name"));

            xdLocal["root"]["downloaded"].SetAttribute("value", "true");

            xdLocal.Save("Update.xml");
            return true;
        }

        /// <summary>
        /// Rejects server paths that resolve outside the update folder, comparing
        /// case-insensitively. Example: bin/a.dll gives update/bin/a.dll, while ../a.dll resolves
        /// to the parent folder, fails the prefix check and throws. The returned path is relative,
        /// not the full path checked.
        /// </summary>
        private static string GetUpdateFilePath(string serverfilepath)
        {
            string baseDir = Path.GetFullPath("update");
            string fullPath = Path.GetFullPath(Path.Combine(baseDir, serverfilepath));
            if (!fullPath.StartsWith(baseDir + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("Invalid update file path: " + serverfilepath);
            }
            return "update/" + serverfilepath;
        }

        private static void VerifyFileMd5(string filename, string expectedMd5)
        {
            string actual;
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            using (FileStream fs = File.OpenRead(filename))
            {
                // Uppercase hex with the dashes removed, compared ignoring case, so a lowercase
                // md5 in the server list still matches.
                actual = BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "");
            }
            if (!string.Equals(actual, expectedMd5, StringComparison.OrdinalIgnoreCase))
            {
                // The bad file is removed, and the throw stops Download before its md5 is
                // recorded.
                File.Delete(filename);
                throw new Exception("Error: " + filename);
            }
        }

        private static void DownloadFile(string url, string filename, DownloadDelegate ud)
        {
            try
            {
                System.Net.WebResponse myWebResponse = UpdateProvider.GetWebResponse(url);

                long contentLength = myWebResponse.ContentLength;
                System.IO.Stream fromStream = myWebResponse.GetResponseStream();

                string path = Path.GetDirectoryName(filename);
                // An empty directory name means a bare file name with no folder part, so nothing
                // is created.
                if (path != "" && !Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                System.IO.Stream toStream = new FileStream(filename, FileMode.Create);
                long totalBytesDownloded = 0;

                byte[] b;
                b = new byte[512];
                int readByteSize = fromStream.Read(b, 0, b.Length);
                while (readByteSize > 0)
                {
                    totalBytesDownloded = readByteSize + totalBytesDownloded;
                    toStream.Write(b, 0, readByteSize);
                    readByteSize = fromStream.Read(b, 0, b.Length);
                    // Runs after the next read, once per chunk of up to 512 bytes, so the last
                    // call reports the full byte count.
                    ud(filename, totalBytesDownloded, contentLength);
                }
                toStream.Flush();
                fromStream.Flush();
                toStream.Close();
                fromStream.Close();
            }
            catch
            {
                // Any failure, including one thrown by the callback, is replaced by an exception
                // naming only the URL.
                throw new Exception("Error: " + url);
            }
        }
    }
}
