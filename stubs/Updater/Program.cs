// Stand-in for Updater.exe, the maker's updater: its update server can't be reached from here,
// so it says so and ends.
using System.Windows.Forms;

namespace Updater
{
    static class Program
    {
        static void Main()
        {
            MessageBox.Show("Aucun serveur de mise à jour n'est joignable.", "Mise à Jour", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
