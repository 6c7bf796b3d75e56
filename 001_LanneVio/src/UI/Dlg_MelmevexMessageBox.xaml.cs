/*
 * Message box window that shows an icon, a main text, a secondary text and one button per
 * requested result. The constructor builds each button, stores its result value in the button's
 * DataContext and chooses which buttons act as default and cancel. A click copies that value into
 * Result and closes the window. Result starts as None, and the Closing handler refuses to close
 * while it is still None, so the window closes only through one of the buttons.
 */
namespace LanneVio.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media.Imaging;
    using LanneVio.Core;

    /// <summary>
    /// Interaction logic for Window_MelmevexMessageBox.xaml
    /// </summary>
    public partial class Dlg_MelmevexMessageBox
    {
        public Dlg_MelmevexMessageBox(MelmevexMessageBox.MelmevexMessageBoxImages image, string applicationName, string primaryMessage, string secondaryMessage,
            IEnumerable<MelmevexMessageBox.MelmevexMessageBoxResults> resultOptions, MelmevexMessageBox.MelmevexMessageBoxResults defaultResult, MelmevexMessageBox.MelmevexMessageBoxResults cancelResult)
        {
            InitializeComponent();

            // Initial values.
            this.Title = applicationName;
            // None means no choice yet; the Closing handler relies on it to block closing.
            this.Result = MelmevexMessageBox.MelmevexMessageBoxResults.None;

            // Main section.
            this.ImgMain.Source = this.GetImage("MessageBoxIcon_" + image + "_96x96");
            this.TbMainText.Text = primaryMessage;
            this.TbSecondaryText.Text = secondaryMessage;

            // Options section.
            IEnumerable<MelmevexMessageBox.MelmevexMessageBoxResults> resultOptionsList = resultOptions.ToList();
            // These three flags recognise the standard sets used when no explicit default or
            // cancel result is given: exactly OK and Cancel, exactly Yes and No, or a lone OK. Any
            // other list, for example OK, Cancel and Yes, matches none of them, so no button gets
            // a default or cancel role unless one is passed in.
            bool useStandardOptionsOk = resultOptionsList.Count() == 2 && resultOptionsList.Contains(MelmevexMessageBox.MelmevexMessageBoxResults.OK) && resultOptionsList.Contains(MelmevexMessageBox.MelmevexMessageBoxResults.Cancel);
            bool useStandardOptionsYesNo = resultOptionsList.Count() == 2 && resultOptionsList.Contains(MelmevexMessageBox.MelmevexMessageBoxResults.Yes) && resultOptionsList.Contains(MelmevexMessageBox.MelmevexMessageBoxResults.No);
            bool useStandardOptionsJustOk = resultOptionsList.Count() == 1 && resultOptionsList.Contains(MelmevexMessageBox.MelmevexMessageBoxResults.OK);
            foreach (MelmevexMessageBox.MelmevexMessageBoxResults resultOption in resultOptionsList)
            {
                // The result value rides on the button as its DataContext; Btn_Click reads it back
                // from there.
                MelmevexControlButton button = new MelmevexControlButton { DataContext = resultOption };
                switch (resultOption)
                {
                    #region ~~~~~~~~~~~~~~~~~~~~~~ Customize each button based on result option ~~~~~~~~~~~~~~~~~~~~~~

                    case MelmevexMessageBox.MelmevexMessageBoxResults.OK:
                        button.Text = LanneVio.Localization.Translation.Label_Ok;
                        button.IconActive = this.GetImage("ActionButtonIcon_Check_Hover_96x96");
                        button.IconInactive = this.GetImage("ActionButtonIcon_Check_Active_96x96");
                        break;
                    case MelmevexMessageBox.MelmevexMessageBoxResults.Cancel:
                        button.Text = LanneVio.Localization.Translation.Label_Cancel;
                        button.IconActive = this.GetImage("ActionButtonIcon_X_Hover_96x96");
                        button.IconInactive = this.GetImage("ActionButtonIcon_X_Active_96x96");
                        button.IsCancel = true;
                        break;
                    case MelmevexMessageBox.MelmevexMessageBoxResults.Yes:
                        button.Text = LanneVio.Localization.Translation.Label_Yes;
                        button.IconActive = this.GetImage("ActionButtonIcon_Check_Hover_96x96");
                        button.IconInactive = this.GetImage("ActionButtonIcon_Check_Active_96x96");
                        break;
                    case MelmevexMessageBox.MelmevexMessageBoxResults.No:
                        button.Text = LanneVio.Localization.Translation.Label_No;
                        button.IconActive = this.GetImage("ActionButtonIcon_X_Hover_96x96");
                        button.IconInactive = this.GetImage("ActionButtonIcon_X_Active_96x96");
                        break;
                    // Any other value, including None, throws, so the options list may hold only
                    // OK, Cancel, Yes and No.
                    default:
                        throw new ArgumentOutOfRangeException();

                    #endregion
                }

                // An explicit defaultResult wins; otherwise OK is the default in the lone-OK and
                // OK/Cancel sets, and Yes in the Yes/No set. Example: options Yes and No with both
                // results None make Yes the default and not No.
                button.IsDefault = defaultResult != MelmevexMessageBox.MelmevexMessageBoxResults.None ? resultOption == defaultResult : (useStandardOptionsJustOk && resultOption == MelmevexMessageBox.MelmevexMessageBoxResults.OK) || (useStandardOptionsOk && resultOption == MelmevexMessageBox.MelmevexMessageBoxResults.OK) || (useStandardOptionsYesNo && resultOption == MelmevexMessageBox.MelmevexMessageBoxResults.Yes);
                // This replaces the IsCancel value set in the switch. An explicit cancelResult
                // wins; otherwise Cancel is the cancel button in OK/Cancel and No in Yes/No, and a
                // lone OK is both the default and the cancel button.
                button.IsCancel = cancelResult != MelmevexMessageBox.MelmevexMessageBoxResults.None ? resultOption == cancelResult : useStandardOptionsJustOk || (useStandardOptionsOk && resultOption == MelmevexMessageBox.MelmevexMessageBoxResults.Cancel) || (useStandardOptionsYesNo && resultOption == MelmevexMessageBox.MelmevexMessageBoxResults.No);
                button.Style = this.FindResource("StControlButton") as Style;
                button.Click += this.Btn_Click;

                this.GdOptions.Children.Add(button);
            }
        }

        /// <summary>
        /// Gets or sets the selected result.
        /// </summary>
        /// <value>The selected result.</value>
        public MelmevexMessageBox.MelmevexMessageBoxResults Result { get; set; }

        #region ~~~~~~~~~~~~~~~~~~~~~~ Private Methods ~~~~~~~~~~~~~~~~~~~~~~

        /// <summary>
        /// Gives the clicked button's result.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void Btn_Click(object sender, RoutedEventArgs e)
        {
            // A click from anything other than a button carrying a result value is ignored, and
            // the window stays open.
            if (!(sender is MelmevexControlButton btn) || !(btn.DataContext is MelmevexMessageBox.MelmevexMessageBoxResults result)) return;

            // Result is set before Close so that the Closing handler sees a value other than None
            // and lets the window close.
            this.Result = result;
            this.Close();
        }

        /// <summary>
        /// Gets the image.
        /// </summary>
        /// <param name="imageName">Name of the image.</param>
        /// <returns>The <see cref="BitmapImage"/></returns>
        private BitmapImage GetImage([Localizable(false)] string imageName)
        {
            try
            {
                // Builds a pack URI into this assembly's Resources folder; for example,
                // ActionButtonIcon_Check_Hover_96x96 maps to
                // Resources/ActionButtonIcon_Check_Hover_96x96.png, and for the main icon the enum
                // value's name is inserted into the file name.
                return new BitmapImage(new Uri($"pack://application:,,,/{typeof(Dlg_MelmevexMessageBox).Assembly.GetName().Name};component/Resources/{imageName}.png"));
            }
            catch (Exception)
            {
                // Any exception while creating the image yields null instead of reaching the
                // constructor.
                return null;
            }
        }

        /// <summary>
        /// Handles the Closing event of the Window control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Result != MelmevexMessageBox.MelmevexMessageBoxResults.None) return;
            // Cancelling keeps the window open when it is closed without a button choice, for
            // example from the title bar.
            e.Cancel = true;
        }

        #endregion
    }
}
