// Replaces SharpSSH's Scp (not served): uploads over SSH.NET's SCP client.
using System;
using System.IO;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace Tamir.SharpSsh
{
    /// <summary>
    /// Uploads a local file over SSH.NET's SCP client, passing each upload step to Progress.
    /// </summary>
    public class Scp : SshTransfer<ScpClient>
    {
        public Scp(string host, string user, string password) : base(new ScpClient(host, 22, user, password))
        {
            client.RemotePathTransformation = RemotePathTransformation.ShellQuote;
        }

        public void Put(string fromFilePath, string toFilePath)
        {
            EventHandler<ScpUploadEventArgs> uploading = (sender, e) => Progress(fromFilePath, toFilePath, (ulong)e.Uploaded, e.Size);
            client.Uploading += uploading;
            try
            {
                client.Upload(new FileInfo(fromFilePath), toFilePath);
            }
            finally
            {
                client.Uploading -= uploading;
            }
        }
    }
}
