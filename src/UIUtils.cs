/*
 * Builds and creates on demand a per-user folder tree under local application data, shows OK-only
 * message boxes, and reads PDF preset names from a COM automation server. Each subfolder getter
 * calls GetAppFolder first, so the root exists before its child is created, and every call checks
 * and creates again rather than caching a path. GetPDFPresetNameList starts the server by ProgID,
 * copies the preset names into a new list, and releases its COM references before returning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SavePasswordPDFCS
{
    public class UIUtils
    {        
        /// <summary>
        /// The root holds nested levels and is combined under the local application data folder, so
        /// each user gets a separate tree.
        /// </summary>
        public const string AppFolder = @"Contoso Labs\SavePasswordPDF\2024";
        public const string AppSettingFolder = @"Setting";
        public const string AppLogFolder = @"Log";
        public const string AppDataFolder = @"Data";
        public const string AppImageFolder = @"Image";

        public static string GetAppFolder()
        {
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string appFolder = Path.Combine(appData, AppFolder);
            // Directory.CreateDirectory builds every missing parent level, so the nested root is
            // made in one call.
            if (!Directory.Exists(appFolder))
            {
                Directory.CreateDirectory(appFolder);
            }

            return appFolder;
        }

        public static string GetSettingFolder()
        {
            string appFolder = GetAppFolder();
            // The same pattern is used for the log, data and image folders, each a direct child of
            // the root.
            string settingFolder = Path.Combine(appFolder, AppSettingFolder);
            if (!Directory.Exists(settingFolder))
            {
                Directory.CreateDirectory(settingFolder);
            }
            return settingFolder;
        }

        public static string GetLogFolder()
        {
            string appFolder = GetAppFolder();
            string logFolder = Path.Combine(appFolder, AppLogFolder);
            if (!Directory.Exists(logFolder))
            {
                Directory.CreateDirectory(logFolder);
            }
            return logFolder;
        }

        public static string GetDataFolder()
        {
            string appFolder = GetAppFolder();
            string dataFolder = Path.Combine(appFolder, AppDataFolder);
            if (!Directory.Exists(dataFolder))
            {
                Directory.CreateDirectory(dataFolder);
            }
            return dataFolder;
        }

        public static string GetImageFolder()
        {
            string appFolder = GetAppFolder();
            string imageFolder = Path.Combine(appFolder, AppImageFolder);
            if (!Directory.Exists(imageFolder))
            {
                Directory.CreateDirectory(imageFolder);
            }
            return imageFolder;
        }

        public static DialogResult ShowMsg(string msg, MessageBoxIcon icon)
        {            
            // This overload has no owner window, so the caption is the product name.
            string title = Application.ProductName;
            return MessageBox.Show(msg, title, MessageBoxButtons.OK, icon);
        }

        public static DialogResult ShowMsg(Form frm, string msg, MessageBoxIcon icon)
        {
            // For a minimized form, the ownerless overload is used instead of showing a box tied
            // to that form.
            if(frm.WindowState == FormWindowState.Minimized)
            {
                return ShowMsg(msg, icon);
            }
            // The caption here is the form's own title text.
            return MsgBoxEx.Show(frm, msg, frm.Text, MessageBoxButtons.OK, icon);
        }

        public static void GetPDFPresetNameList(out List<string> nameList)
        {
            dynamic app = null;
            // nameList is assigned before anything can fail, so callers get an empty list when the
            // ProgID is unregistered or the collection is null.
            nameList = new List<string>();

            // Only this exact ProgID is looked up; no other version is tried.
            Type type = Type.GetTypeFromProgID("Illustrator.Application.28");
            if (type != null)
            {
                app = Activator.CreateInstance(type);
                if (app != null)
                {
                    dynamic nameColl = null;
                    try
                    {
                        nameColl = app.PDFPresetsList;
                        if (nameColl != null)
                        {
                            foreach (dynamic item in nameColl)
                            {
                                // Names are added in the order the collection enumerates them,
                                // with duplicates kept.
                                nameList.Add(item.ToString());
                            }
                        }
                    }
                    finally
                    {
                        // The COM references are released at once, even when reading the list throws,
                        // so the design application is not held until garbage collection.
                        if (nameColl != null && Marshal.IsComObject(nameColl))
                        {
                            Marshal.ReleaseComObject(nameColl);
                        }
                        nameColl = null;

                        Marshal.ReleaseComObject(app);
                        app = null;
                    }
                }
                type = null;
            }
        }
    }
}
