// Stand-in for iTunnel.exe, the tunnel from a local port to the device's port over USB.
// Here the device's SSH already listens on 127.0.0.1:22: the tunnel only stays up until it is killed.
using System.Threading;

namespace iTunnel
{
    static class Program
    {
        static void Main(string[] args)
        {
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
