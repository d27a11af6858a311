// Stand-in for the Nestopia emulator, a host program that is not rebuilt here: it opens a
// window titled Nestopia that shows the name and byte size of the ROM given as its argument,
// and stays open until closed.
using System;
using System.IO;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        // The program passes the ROM path unquoted, so a path with spaces arrives in pieces.
        var rom = new FileInfo(string.Join(" ", args));
        var window = new Form { Text = "Nestopia" };
        window.Controls.Add(new Label { Text = rom.Name + ": " + rom.Length + " bytes", Dock = DockStyle.Fill });
        Application.Run(window);
    }
}
