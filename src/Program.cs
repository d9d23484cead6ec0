/*
 * Entry point: runs AssemblyLoader.Initialize before any form exists, then runs Form1 on the STA
 * thread until it closes.
 */
using System;
using System.Windows.Forms;
using App.Holders;

namespace PES_2017_Player_Editor
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            AssemblyLoader.Initialize();
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
