/*
 * Prints the application folder and its setting, log, data and image subfolders, then shows the
 * command-line arguments as a message three times: with no owner, owned by a minimized form, and
 * owned by that form once restored and shown. Last, it prints the PDF preset names one per line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SavePasswordPDFCS
{
    public class Program
    {
        public static void Main(string[] args)
        {
            string msg = string.Join(" ", args);
            Console.WriteLine(UIUtils.GetAppFolder());
            Console.WriteLine(UIUtils.GetSettingFolder());
            Console.WriteLine(UIUtils.GetLogFolder());
            Console.WriteLine(UIUtils.GetDataFolder());
            Console.WriteLine(UIUtils.GetImageFolder());
            Console.WriteLine(UIUtils.ShowMsg(msg, MessageBoxIcon.Information));

            // The form starts minimized: under Mono a window manager minimizes a shown form only
            // some time after the call, and without one not at all.
            using (var frm = new Form { Text = "Example form", WindowState = FormWindowState.Minimized })
            {
                Console.WriteLine(UIUtils.ShowMsg(frm, msg, MessageBoxIcon.Error));
                // The form is restored before Show so the last box has a visible, normal-state
                // owner.
                frm.WindowState = FormWindowState.Normal;
                frm.Show();
                Console.WriteLine(UIUtils.ShowMsg(frm, msg, MessageBoxIcon.Warning));
            }

            // Any exception here, including a null list passed to string.Join, prints only its
            // message, and Main then returns normally.
            try
            {
                List<string> nameList;
                UIUtils.GetPDFPresetNameList(out nameList);
                Console.WriteLine(string.Join(Environment.NewLine, nameList));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
