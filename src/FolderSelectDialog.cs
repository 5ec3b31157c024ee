using System;
using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Folder picker with the shape of a file dialog (Title, InitialDirectory, FileName, ShowDialog),
    /// done with the WinForms FolderBrowserDialog
    /// </summary>
    public class FolderSelectDialog
    {
        /// <summary>Text shown above the folder tree</summary>
        public string Title { get; set; }
        /// <summary>Folder selected first when FileName is empty</summary>
        public string InitialDirectory { get; set; }
        /// <summary>The chosen folder (also the folder selected first, when set)</summary>
        public string FileName { get; set; }

        public FolderSelectDialog()
        {
            Title = "";
            InitialDirectory = Environment.CurrentDirectory;
            FileName = "";
        }

        /// <summary>
        /// Shows the dialog without an owner; true when a folder was chosen
        /// </summary>
        public bool ShowDialog()
        {
            return ShowDialog(IntPtr.Zero);
        }

        /// <summary>
        /// Shows the dialog above the window with the given handle; true when a folder was chosen
        /// </summary>
        public bool ShowDialog(IntPtr owner)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = Title ?? "";
                dlg.ShowNewFolderButton = true;
                if (!string.IsNullOrEmpty(FileName))
                    dlg.SelectedPath = FileName;
                else if (!string.IsNullOrEmpty(InitialDirectory))
                    dlg.SelectedPath = InitialDirectory;

                Control ownerCtrl = owner != IntPtr.Zero ? Control.FromHandle(owner) : null;
                DialogResult result = ownerCtrl != null ? dlg.ShowDialog(ownerCtrl.FindForm() ?? (IWin32Window)ownerCtrl) : dlg.ShowDialog();
                if (result != DialogResult.OK || string.IsNullOrEmpty(dlg.SelectedPath))
                    return false;
                FileName = dlg.SelectedPath;
                return true;
            }
        }
    }
}
