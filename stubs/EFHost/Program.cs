/*
 * Stand-in for the EF host program (not to be had here): opens the form of CA.exe whose class
 * name is given on the command line, e.g. `mono EFHost.exe FormCAHY01`.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Assembly ca = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CA.exe"));
        Application.Run((Form)Activator.CreateInstance(ca.GetType("CA." + args[0], true)));
    }
}
