namespace ManagedInterfaces
{
    /// <summary>
    /// convenience methods for the occasional damn lazy needs for
    /// opening the options dialog
    /// </summary>
    public class TormeraOptionsDialogOpener
    {
        /// <summary>
        /// establish contact
        /// </summary>
        /// <param name="dlg">the only place should be the main window</param>
        public static void setTormeraOptionsDialog(ITormeraOptionsDialog dlg)
        {
            // A later call replaces the earlier dialog; this one static reference serves the whole
            // process.
            tormeraOptionsDialog = dlg;
        }

        /// <summary>
        /// Open Options Dialog.
        /// There was no real demand for doing it otherwise.
        /// </summary>
        /// <param name="page">enum value EOptionsPages</param>
        public static void OpenOptionsDialog(EOptionsPages page)
        {
            // It's enough that the function call does nothing
            // if the dialog is not (yet) set to prevent falling dead.
            if (null != tormeraOptionsDialog )
            {
                tormeraOptionsDialog.ShowDlg(page);
            }
        }

        /// <summary>
        /// Null until setTormeraOptionsDialog is called, so OpenOptionsDialog does nothing before
        /// then.
        /// </summary>
        static ITormeraOptionsDialog tormeraOptionsDialog = null;

    }
}
