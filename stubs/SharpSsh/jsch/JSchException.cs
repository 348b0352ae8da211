// Replaces SharpSSH's JSchException (not served): thrown with "Auth fail" when the password is refused.
using System;

namespace Tamir.SharpSsh.jsch
{
    public class JSchException : Exception
    {
        public JSchException(string message) : base(message)
        {
        }
    }
}
