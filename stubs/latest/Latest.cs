// Stand-in for latest.exe, the installer that the update server hands out. It installs nothing and
// only says that it is the stand-in. stubs/serve.sh builds it with mcs.
using System.Windows.Forms;

static class Latest
{
    static void Main()
    {
        MessageBox.Show("This is the stand-in for the GameOn Developer Toolkit installer. Nothing is installed.", "GameOn Developer Toolkit Installer");
    }
}
