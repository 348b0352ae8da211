// Replaces SharpSSH's Sftp (not served): file transfers over SSH.NET's SFTP client.
using System.Collections.Generic;
using System.IO;
using Renci.SshNet;
using Renci.SshNet.Sftp;

namespace Tamir.SharpSsh
{
    /// <summary>
    /// Gets, puts and lists files and makes directories over SSH.NET's SFTP client, reporting
    /// progress against a size read before each transfer.
    /// </summary>
    public class Sftp : SshTransfer<SftpClient>
    {
        public Sftp(string host, string user, string password) : base(new SftpClient(host, 22, user, password))
        {
        }

        public void Get(string fromFilePath, string toFilePath)
        {
            long total = client.GetAttributes(fromFilePath).Size;
            using (FileStream local = File.Create(toFilePath))
            {
                client.DownloadFile(fromFilePath, local, done => Progress(fromFilePath, toFilePath, done, total));
            }
        }

        public void Put(string fromFilePath, string toFilePath)
        {
            long total = new FileInfo(fromFilePath).Length;
            using (FileStream local = File.OpenRead(fromFilePath))
            {
                client.UploadFile(local, toFilePath, done => Progress(fromFilePath, toFilePath, done, total));
            }
        }

        public List<string> GetFileList(string path)
        {
            List<string> names = new List<string>();
            foreach (ISftpFile file in client.ListDirectory(path)) names.Add(file.Name);
            return names;
        }

        public void Mkdir(string path)
        {
            client.CreateDirectory(path);
        }
    }
}
