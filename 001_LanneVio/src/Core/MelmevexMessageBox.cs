/*
 * Static entry points that show the modal message dialog and return the result it reports. Both
 * fill in a lone OK button when no options are given, build the dialog from the same arguments,
 * and block on ShowDialog. ShowWithParent also sets a native window handle as the owner, which
 * suits callers that hold a handle rather than a WPF Window.
 */
using LanneVio.UI;
using System.Collections.Generic;
using System.Windows.Interop;

namespace LanneVio.Core
{
    public class MelmevexMessageBox
    {
        public enum MelmevexMessageBoxImages
        {
            /// <summary>
            /// Explicit values 0 to 3 keep the numbers fixed when these values are cast to or from
            /// int.
            /// </summary>
            Info = 0,
            Question = 1,
            Warning = 2,
            Error = 3
        }

        public enum MelmevexMessageBoxResults
        {
            OK, Cancel, Yes, No, None
        }

        public static MelmevexMessageBoxResults Show(
            string applicationShortName,
            string primaryMessage,
            string secondaryMessage = null,
            MelmevexMessageBoxImages image = MelmevexMessageBoxImages.Info,
            IEnumerable<MelmevexMessageBoxResults> resultOptions = null,
            MelmevexMessageBoxResults defaultResult = MelmevexMessageBoxResults.None,
            MelmevexMessageBoxResults cancelResult = MelmevexMessageBoxResults.None)
        {
            if (resultOptions == null) resultOptions = new[] { MelmevexMessageBoxResults.OK };

            Dlg_MelmevexMessageBox dlg = new Dlg_MelmevexMessageBox(image, applicationShortName, primaryMessage, secondaryMessage, resultOptions, defaultResult, cancelResult);
            dlg.ShowDialog();
            // Result is read only after ShowDialog returns, once the dialog has closed.
            return dlg.Result;
        }

        public static MelmevexMessageBoxResults ShowWithParent(
            System.IntPtr parentWindowHandle,
            string applicationShortName,
            string primaryMessage,
            string secondaryMessage = null,
            MelmevexMessageBoxImages image = MelmevexMessageBoxImages.Info,
            IEnumerable<MelmevexMessageBoxResults> resultOptions = null,
            MelmevexMessageBoxResults defaultResult = MelmevexMessageBoxResults.None,
            MelmevexMessageBoxResults cancelResult = MelmevexMessageBoxResults.None)
        {
            if (resultOptions == null) resultOptions = new[] { MelmevexMessageBoxResults.OK };

            Dlg_MelmevexMessageBox dlg = new Dlg_MelmevexMessageBox(image, applicationShortName, primaryMessage, secondaryMessage, resultOptions, defaultResult, cancelResult);
            WindowInteropHelper helper = new WindowInteropHelper(dlg);
            // The owner must be set before ShowDialog. ShowDialog does not return until the dialog
            // closes, so setting the owner afterward would not affect this display.
            helper.Owner = parentWindowHandle;
            dlg.ShowDialog();
            return dlg.Result;
        }
    }
}
