/*
 * Runs the amplifier control form in a Windows Forms message loop.
 */
using System;
using System.Windows.Forms;

namespace TestDll.controlInterface
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new emcBenchtopAmplifierForm());
        }
    }
}
