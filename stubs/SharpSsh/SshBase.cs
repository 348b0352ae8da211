// Replaces SharpSSH (Tamir.SharpSsh, not served): the connection shared by SshExec, Sftp and Scp,
// handed on to SSH.NET. Port 22; any host key is accepted.
using Renci.SshNet;
using Renci.SshNet.Common;
using Tamir.SharpSsh.jsch;

namespace Tamir.SharpSsh
{
    /// <summary>
    /// Wraps an SSH.NET client's connect and close, turning its authentication failure into
    /// JSchException("Auth fail"), and raises transfer progress as ints.
    /// </summary>
    public delegate void FileTransferEvent(string src, string dst, int transferredBytes, int totalBytes, string message);

    public abstract class SshBase<TClient> where TClient : BaseClient
    {
        protected readonly TClient client;

        protected SshBase(TClient client)
        {
            this.client = client;
        }

        public bool Connected
        {
            get { return client.IsConnected; }
        }

        public void Connect()
        {
            try
            {
                client.Connect();
            }
            catch (SshAuthenticationException)
            {
                throw new JSchException("Auth fail");
            }
        }

        public void Close()
        {
            client.Disconnect();
        }
    }

    public abstract class SshTransfer<TClient> : SshBase<TClient> where TClient : BaseClient
    {
        public event FileTransferEvent OnTransferProgress;

        protected SshTransfer(TClient client) : base(client)
        {
        }

        protected void Progress(string src, string dst, ulong transferred, long total)
        {
            FileTransferEvent handler = OnTransferProgress;
            if (handler != null) handler(src, dst, (int)transferred, (int)total, "");
        }
    }
}
