// Replaces SharpSSH's SshExec (not served): runs a command on the host over SSH.NET.
using Renci.SshNet;

namespace Tamir.SharpSsh
{
    public class SshExec : SshBase<SshClient>
    {
        public SshExec(string host, string user, string password) : base(new SshClient(host, 22, user, password))
        {
        }

        // Returns what the command printed.
        public string RunCommand(string command)
        {
            return client.RunCommand(command).Result;
        }
    }
}
