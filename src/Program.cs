/*
 * Entry point: runs frmStart as the application's main form.
 */
using System;
using System.Windows.Forms;

namespace TowersOfSeldenia
{
    static class Program
    {
        
        [MTAThread]
        static void Main()
        {
            Application.Run(new frmStart());
        }
    }
}
