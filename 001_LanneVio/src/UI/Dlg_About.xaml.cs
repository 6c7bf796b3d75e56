/*
 * Runs the About dialog. It binds to the view model it is given, closes on the action button,
 * opens clicked hyperlinks in the shell and hides two key-combination animations on its canvas.
 * Left Shift with Up and Right slides ImgEasterEgg1 across the canvas on a 20 ms timer. Left Shift
 * with Down and Right cycles three resource pictures through ImgEasterEgg2 every 3 s, each with a
 * scale, spin and fade storyboard. Both animations share the eePlaying flag, so either key
 * combination stops whichever one is running.
 */
using LanneVio.Core;

using System;

using System.Collections.Generic;

using System.Windows;

using System.Windows.Controls;

using System.Windows.Documents;

using System.Windows.Navigation;

using System.Windows.Input;

using System.Windows.Media;

using System.Windows.Media.Animation; 

using System.Windows.Media.Imaging;

using System.Diagnostics;

using System.Windows.Threading;

namespace LanneVio.UI

{

    /// <summary>
    ///     Interaction logic for Dlg_About.xaml
    /// </summary>
    public partial class Dlg_About : Window

    {

        #region "Easter Egg Multiple Images"

        /// <summary>
        /// Drives the sliding image and is replaced with a fresh timer on each start.
        /// </summary>
        private DispatcherTimer eeTimer = new DispatcherTimer();

        private bool eePlaying = false;

        /// <summary>
        /// Pixels moved per tick; EeSetDefaults resets it to 10 before each slide starts.
        /// </summary>
        private double eeSpeed = 16;
        private double eeStopCnt = 0;
        private double eeImg1Moved = 0;
        private double eeImg2Moved = 0;
        private List<string> eeImgList;
        private Image eeImage;
        private int eeImgCnt = 0;

        /// <summary>
        /// Pictures for the cycling animation, rebuilt by EeImageDefaults; ImageNumber indexes into
        /// it and wraps with its count.
        /// </summary>
        List<BitmapImage> Images = new List<BitmapImage>();
        int ImageNumber = 0;
        /// <summary>
        /// Created once with the dialog and reused across runs, unlike eeTimer.
        /// </summary>
        private DispatcherTimer PictureTimer = new DispatcherTimer();

        #endregion "Easter Egg Multiple Images"

        public Dlg_About(VmAbout vm)

        {

            InitializeComponent();

            // Hyperlink_RequestNavigate casts DataContext back to VmAbout for the error box title,
            // so it must stay a VmAbout.
            DataContext = vm;

        }

        private void MelmevexActionButton_Click(object sender, RoutedEventArgs e)

        {

            this.Close();

        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)

        {

            try

            {

                Process process = new Process();

                // UseShellExecute hands the absolute URI to the system's default handler, such as
                // a browser, instead of running it as a program.
                process.StartInfo = new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true };

                process.Start();

            }

            catch

            {

                // Stops the extension from crashing

                VmAbout vm = (VmAbout)DataContext;

                // Any failure to start the process ends here, shown as an error with the link text
                // instead of escaping the event handler.
                MelmevexMessageBox.Show(vm.Software.LongTitle, Localization.Translation.Error_OpeningLink,

                                    e.Uri.AbsoluteUri, MelmevexMessageBox.MelmevexMessageBoxImages.Error);

            }

        }

        private void EasterEggCanvas_OnKeyDown(object sender, KeyEventArgs e)

        {

            // Keyboard.IsKeyDown reads the current key state, so the combination fires on
            // whichever key press completes it, in any order.
            if (Keyboard.IsKeyDown(Key.LeftShift) && Keyboard.IsKeyDown(Key.Up) &&

                Keyboard.IsKeyDown(Key.Right))
            {

                // EeSetDefaults clears eePlaying, so the state from before it decides between start
                // and stop.
                bool eeWasPlaying = eePlaying;
                EeSetDefaults();

                if (!eeWasPlaying)

                {

                    eePlaying = true;

                    eeTimer.Stop();
                    // A new timer starts with no handlers, so repeated starts do not stack extra
                    // EeTimerEvent1 calls on the same ticks.
                    eeTimer = new DispatcherTimer();

                    eeTimer.Tick += new EventHandler(EeTimerEvent1);

                    eeTimer.Interval = TimeSpan.FromMilliseconds(20);

                    eeTimer.Start();
                }

                else

                {

                    eeTimer.Stop();
                }
            }

            if (Keyboard.IsKeyDown(Key.LeftShift) && Keyboard.IsKeyDown(Key.Down) &&

                Keyboard.IsKeyDown(Key.Right))
            {

                bool eeWasPlaying = eePlaying;
                // Reloads the three pictures into Images before the branch below reads Images[0].
                EeImageDefaults();

                if (!eeWasPlaying)
                {

                    eePlaying = true;

                    // Set the first bitmap

                    this.ImgEasterEgg2.Source = Images[0];

                    PictureTimer.Interval = TimeSpan.FromSeconds(3);

                    // PictureTimer is created once with the dialog, so the handler from an earlier
                    // pass is removed before it is added again.
                    PictureTimer.Tick -= new EventHandler(Tick);
                    PictureTimer.Tick += new EventHandler(Tick);

                    // The first Tick comes after 3 s, so Images[0] shows alone until then.
                    PictureTimer.Start();

                }

                else

                {

                    // Stops both timers because the shared eePlaying may have been set by the
                    // slide rather than by the picture cycle.
                    eeTimer.Stop();

                    PictureTimer.Stop();

                }

            }
        }

        private void EeTimerEvent1(object sender, EventArgs e)

        {

            // Trace: starting at -2500 and moving 10 px a tick, 310 ticks reach exactly 600, which
            // is not beyond it. The 311th tick moves the image to 610, and the next tick detaches
            // the handler, about 6.2 s at 20 ms per tick.
            if (Canvas.GetLeft(ImgEasterEgg1) > 600)

            {

                // Only the handler is removed here; the timer object itself is stopped by the key
                // combination.
                eeTimer.Tick -= new EventHandler(EeTimerEvent1);

            }

            else

            {

                eeImg1Moved = Canvas.GetLeft(ImgEasterEgg1) + eeSpeed;

                Canvas.SetLeft(ImgEasterEgg1, Canvas.GetLeft(ImgEasterEgg1) + eeSpeed);
            }

        }

        private void EeTimerEvent2(object sender, EventArgs e)

        {

        }

        private void EeSetDefaults()

        {

            eePlaying = false;

            eeSpeed = 10;

            eeStopCnt = 0;

            eeImg1Moved = 0;

            eeImg2Moved = 0;

            this.EasterEggCanvas1.Visibility = Visibility.Visible;

            // Parks the image far to the left of the canvas so it slides in from outside view.
            Canvas.SetTop(this.ImgEasterEgg1, 25);

            Canvas.SetLeft(this.ImgEasterEgg1, -2500);

            Canvas.SetRight(this.ImgEasterEgg1, 600);

        }

        private void EeImageDefaults()

        {

            eePlaying = false;

            eeSpeed = 1000;

            eeStopCnt = 0;

            eeImgList = new List<string>();

            eeImgList.Add("pack://application:,,,/LanneVio;component/Resources/Easter-Egg-3.jpg");

            eeImgList.Add("pack://application:,,,/LanneVio;component/Resources/Easter-Egg-4.jpg");

            eeImgList.Add("pack://application:,,,/LanneVio;component/Resources/Easter-Egg-5.jpg");

            Images.Clear();

            for (int i = 0; i < eeImgList.Count; i++)

            {

                Images.Add(new BitmapImage(new Uri(eeImgList[i])));

            }

            eeImgCnt = 0;
        }

        private void Tick(object sender, EventArgs e)
        {
            // Wraps the index, so with three pictures it goes 0, 1, 2, 0. The value carries over
            // between runs because EeImageDefaults does not reset it.
            ImageNumber = (ImageNumber + 1) % Images.Count;
            this.ImgEasterEgg2.Source = Images[ImageNumber];
            this.ShowNextImage(ImgEasterEgg2);
        }

        private void ShowNextImage(Image img)
        {

            Storyboard sb = new Storyboard();
            // Opacity goes from 1 to 0 over the first 10 s, and the animation at the end brings it
            // back from 0 to 1 over the next 10 s, so one storyboard spans 20 s.
            DoubleAnimation fadeInAnimation = new DoubleAnimation(1, 0, TimeSpan.FromSeconds(10));
            fadeInAnimation.BeginTime = TimeSpan.FromSeconds(0);
            Storyboard.SetTarget(fadeInAnimation, img);
            Storyboard.SetTargetProperty(fadeInAnimation, new PropertyPath(UIElement.OpacityProperty));
            sb.Children.Add(fadeInAnimation);

            ScaleTransform scale = new ScaleTransform(1.0, 1.0);
            // An origin of (0.1, 0.1) puts the centre for both scaling and spinning near the
            // top-left corner of the image.
            img.RenderTransformOrigin = new Point(0.1, 0.1);
            img.RenderTransform = scale;

            DoubleAnimation scaleanim = new DoubleAnimation();
            scaleanim.Duration = TimeSpan.FromSeconds(10);
            scaleanim.From = 0.1;
            scaleanim.To = 1.2;
            sb.Children.Add(scaleanim);
            Storyboard.SetTargetProperty(scaleanim, new PropertyPath("RenderTransform.Children[0].ScaleX"));
            Storyboard.SetTargetProperty(scaleanim, new PropertyPath("RenderTransform.Children[0].ScaleY"));
            Storyboard.SetTarget(scaleanim, img);

            RotateTransform rtm = new RotateTransform();
            img.RenderTransformOrigin = new Point(0.1, 0.1);
            // The rotation joins the scale in one group, so both animation paths resolve.
            img.RenderTransform = new TransformGroup { Children = { scale, rtm } };
            DoubleAnimation rotateAnim = new DoubleAnimation();
            rotateAnim.Duration = TimeSpan.FromSeconds(10);
            rotateAnim.From = 0;
            rotateAnim.To = 720;
            sb.Children.Add(rotateAnim);
            Storyboard.SetTargetProperty(rotateAnim, new PropertyPath("RenderTransform.Children[1].Angle"));
            Storyboard.SetTarget(rotateAnim, img);

            DoubleAnimation fadeOutAnimation = new DoubleAnimation(0, 1, TimeSpan.FromSeconds(10));
            fadeOutAnimation.BeginTime = TimeSpan.FromSeconds(10);
             Storyboard.SetTarget(fadeOutAnimation, img);
             Storyboard.SetTargetProperty(fadeOutAnimation, new PropertyPath(UIElement.OpacityProperty));
             sb.Children.Add(fadeOutAnimation);

             // Ticks come every 3 s while this storyboard lasts 20 s, so each Begin on the same
             // image takes over the animated properties from the storyboard still running.
             sb.Begin(img);
        }

    }//End class.

}//End namespace.
