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
        var rom = new FileInfo(args[0]);
        var window = new Form { Text = "Nestopia" };
        window.Controls.Add(new Label { Text = rom.Name + ": " + rom.Length + " bytes", Dock = DockStyle.Fill });
        Application.Run(window);
    }
}
