using System;
using System.ComponentModel;
using System.Device.Location;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using System.Windows.Resources;
using System.Windows.Shapes;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Advertising.Mobile.UI;
using Microsoft.Xna.Framework.Audio;

namespace Phone7_Darts
{
    public partial class MainPage : PhoneApplicationPage, IDisposable
    {
        //
        // game data
        //

        Setting<int> bestScore = new Setting<int>("BestScore", 0);
        /// <summary>
        /// These values are stored under fixed key names, so renaming a key loses the saved value.
        /// </summary>
        Setting<double> avgScore = new Setting<double>("AvgScore", 0);
        Setting<int> numGames = new Setting<int>("NumGames", 0);
        Setting<int> dartsRemaining = new Setting<int>("DartsRemaining", 0);
        Setting<int> score = new Setting<int>("Score", 0);

        //
        // audio and visual stuff
        //

        SoundEffect dartThrowSound;
        SoundEffect dartHitSound;
        SoundEffect buttonClickSound;
        SoundEffect highScoreSound;

        BitmapImage dartStartImage = new BitmapImage(new Uri("Images/dartStart.png", UriKind.Relative));
        BitmapImage dartBigImage = new BitmapImage(new Uri("Images/dartBig.png", UriKind.Relative));
        BitmapImage dartSmallImage = new BitmapImage(new Uri("Images/dartSmall.png", UriKind.Relative));

        bool enableSound = true;

        bool dartSpin = false;

        //
        // advertising stuff
        //

        AdControl adControl;

        // GPS
        GeoCoordinateWatcher gcw;

        //
        // ctor
        //

        public MainPage()
        {
            InitializeComponent();

            // cache sounds
            StreamResourceInfo sri;
            sri = Application.GetResourceStream(new Uri("Audio/dartThrow.wav", UriKind.Relative));
            dartThrowSound = SoundEffect.FromStream(sri.Stream);
            sri = Application.GetResourceStream(new Uri("Audio/dartHit.wav", UriKind.Relative));
            dartHitSound = SoundEffect.FromStream(sri.Stream);
            sri = Application.GetResourceStream(new Uri("Audio/buttonClick.wav", UriKind.Relative));
            buttonClickSound = SoundEffect.FromStream(sri.Stream);
            sri = Application.GetResourceStream(new Uri("Audio/highScore.wav", UriKind.Relative));
            highScoreSound = SoundEffect.FromStream(sri.Stream);

            // hookup frame update event
            CompositionTarget.Rendering += new EventHandler(CompositionTarget_Rendering);
            // XNA SoundEffect playback from Silverlight needs FrameworkDispatcher.Update to be
            // pumped. It runs once here so sounds work before the first frame, and then on every
            // rendered frame.
            Microsoft.Xna.Framework.FrameworkDispatcher.Update();

            // set default dart on screen
            DartImage.Source = dartStartImage;

            // setup ad control
            adControl = new AdControl(
                "YOUR_APPLICATION_ID",
                "YOUR_AD_UNIT_ID",
                true);

            // This is a fixed 480 by 80 ad size.
            adControl.Width = 480;
            adControl.Height = 80;

            gcw = new GeoCoordinateWatcher();
            gcw.PositionChanged += new EventHandler<GeoPositionChangedEventArgs<GeoCoordinate>>(gcw_PositionChanged);

            // Start data acquisition
            gcw.Start();

            // This depends on the ad grid being the third child of LayoutRoot in the XAML.
            // Reordering the layout breaks this cast or puts the ad in the wrong place.
            Grid adGrid = (Grid)this.LayoutRoot.Children[2];
            adGrid.Children.Add(adControl);
        }

        void gcw_PositionChanged(object sender, GeoPositionChangedEventArgs<GeoCoordinate> e)
        {
            // The watcher stops after the first position, so the ad location is set only once per
            // page instance.
            gcw.Stop();

            adControl.Latitude = e.Position.Location.Latitude;
            adControl.Longitude = e.Position.Location.Longitude;
        }

        //
        // update frame
        //

        void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            // This runs on every frame for as long as the page's Rendering handler stays attached.
            Microsoft.Xna.Framework.FrameworkDispatcher.Update();
        }

        //
        // page state
        //

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // update the background color, dartboard color, and labels
            this.LayoutRoot.Background = new SolidColorBrush(Settings.BackgroundColor.Value);

            IntroPanelColor.Fill = new SolidColorBrush(Settings.IntroPanelColor.Value);

            UpdateDartboardColors();
            UpdateStatsLabels();
        }

        //
        // back key handler
        //

        protected override void OnBackKeyPress(CancelEventArgs e)
        {
            base.OnBackKeyPress(e);

            // if intro panel is hidden
            if (IntroPanel.Visibility == Visibility.Collapsed)
            {
                // change subtitle to ask to resume game or exit game
                Subtitle.Text = "PAUSED.\n\n\n\n\n\nFLICK SCREEN TO RESUME,\nOR PRESS BACK TO EXIT.";

                // show intro panel
                ShowIntroPanel();

                // cancel
                e.Cancel = true;
            }
        }

        //
        // gesture handling
        //

        void GestureListener_Flick(object sender, FlickGestureEventArgs e)
        {
            // if intro panel is visible
            if (IntroPanel.Visibility == Visibility.Visible)
            {
                // if sound is on
                if (enableSound)
                {
                    dartThrowSound.Play();
                }

                // reset score at start of new game
                if (dartsRemaining.Value == 0)
                {
                    // remove any holes in the dart board
                    this.HolesCanvas.Children.Clear();

                    // reset dart counter and score
                    dartsRemaining.Value = Settings.NumDarts.Value;
                    // The score resets here only when a new game starts, never when a paused game
                    // resumes.
                    score.Value = 0;

                    // drop dart back down on screen to start new game
                    DartReturnStoryboard.Begin();

                    // show CSS
                    MessageTextBlock.Text = "GO!";
                    ShowMessageStoryboard.Begin();
                }

                // hide intro panel
                HideIntroPanel();
            }
            else
            {
                // ignore input if current dart throw in motion
                if (DartThrowStoryboard.GetCurrentState() == ClockState.Active ||
                    this.DartDelayStoryboard.GetCurrentState() == ClockState.Active)
                {
                    return;
                }

                // throw dart

                // if sound is on
                if (enableSound)
                {
                    dartThrowSound.Play();
                }

                // reset translate
                DartTransform.TranslateX = 0;
                DartTransform.TranslateY = 0;

                //
                // setup animations
                //

                DartXAnimation.By = e.HorizontalVelocity / 10;
                DartYAnimation.By = e.VerticalVelocity / 10;

                //
                // NOTE: the dart velocities are positive for the correct results in both these cases:
                //

                // if user is in portrait orientation and flicks screen to left to move dart to right
                // if user is in landscape orientation and flicks screen to right to move dart to right

                // show image
                DartImage.Source = dartBigImage;

                // start throw
                DartThrowStoryboard.Begin();
            }
        }

        //
        // called when intro panel has animated off
        //

        void IntroOffStoryboard_Completed(object sender, EventArgs e)
        {
            // hide intro panel
            IntroPanel.Visibility = Visibility.Collapsed;
        }

        //
        // called when dart bounces, after throw
        //

        void DartThrowStoryboard_Completed(object sender, EventArgs e)
        {
            // show image
            DartImage.Source = dartSmallImage;

            // if sound is on
            if (enableSound)
            {
                dartHitSound.Play();
            }

            // the holy grail: determine exactly where dart hits dartboard, calculate score
            Point position = new Point(
                Canvas.GetLeft(DartImage) + DartTransform.TranslateX + DartImage.Width / 2 - 11.5,
                Canvas.GetTop(DartImage) + DartTransform.TranslateY);

            // Holes are only marked while the board is still. Starting the spin clears any
            // existing holes.
            if (this.dartSpin == false)
            {
                // mark hole in dartboard
                Ellipse ellipse = new Ellipse();
                ellipse.Fill = new SolidColorBrush(Colors.Black);
                ellipse.Width = 5;
                ellipse.Height = 5;
                Canvas.SetLeft(ellipse, position.X - ellipse.Width / 2);
                Canvas.SetTop(ellipse, position.Y - ellipse.Height / 2);
                this.HolesCanvas.Children.Add(ellipse);
            }

            // hit testing
            int dartScore = DetermineScoreAtPoint(position);

            // add score
            score.Value += dartScore;

            // decrement dart counter
            dartsRemaining.Value -= 1;

            // update score label
            UpdateScoreLabels(dartScore > 0);

            // start delay storyboard
            DartDelayStoryboard.Begin();

            // if no more darts
            if (dartsRemaining.Value <= 0)
            {
                // calculate new average
                double scoreTotal = avgScore.Value * numGames.Value;
                // This is a running mean, and it must be computed before numGames is incremented.
                // For example, an average of 40 over 2 games followed by a score of 70 gives (80 +
                // 70) / 3 = 50.
                avgScore.Value = (scoreTotal + score.Value) / (numGames.Value + 1);

                // increment games played
                numGames.Value += 1;

                // set subtitle
                Subtitle.Text = "FINAL SCORE: " + score.Value + ".\nFLICK AGAIN!";

                // check for best score
                if (score.Value > bestScore.Value)
                {
                    // if sound is on
                    if (enableSound)
                    {
                        highScoreSound.Play();
                    }

                    // The best score updates only on a strictly higher score, so tying the best
                    // does not play the sound or show BEST!.
                    bestScore.Value = score.Value;

                    // show CSS
                    MessageTextBlock.Text = "BEST!";
                    ShowMessageStoryboard.Begin();
                }

                // show intro panel
                ShowIntroPanel();
            }
            else
            {
                // show CSS
                MessageTextBlock.Text = dartScore.ToString();
                ShowMessageStoryboard.Begin();
            }
        }

        //
        // called when dart bounces back after delay, on screen or off screen
        //

        void DartDelayStoryboard_Completed(object sender, EventArgs e)
        {
            // show image
            DartImage.Source = dartStartImage;

            // if dart is on screen
            if (dartsRemaining.Value > 0)
            {
                DartReturnStoryboard.Begin();
            }
            // if dart is off screen
            else
            {
                // move dart off screen
                DartOffScreenStoryboard.Begin();
            }
        }

        //
        // utility methods
        //

        int DetermineScoreAtPoint(Point p)
        {
            // use VisualTreeHelper to figure which segment corresponds to the dart throw point.

            var segments = VisualTreeHelper.FindElementsInHostCoordinates(p, this.DartboardSegments);

            // get the first one
            foreach (UIElement s in segments)
            {
                // check bull
                if (s == InnerBull)
                {
                    // The bulls are checked before the generic Path branch. If they reached it,
                    // parsing the rest of their names would throw instead of scoring 50 or 25.
                    return 50;
                }

                // check bulls eye
                if (s == OuterBull)
                {
                    return 25;
                }

                // check path, triple, or double
                if (s is Path)
                {
                    String name = (s as FrameworkElement).Name;
                    // The segment's XAML name must be one letter followed by the segment number,
                    // such as "T20" or "A5"; Int32.Parse throws if the rest of the name is not a
                    // number.
                    int segmentScore = Int32.Parse(name.Substring(1));

                    // Only 'D' doubles and 'T' triples the number; any other leading letter scores
                    // the plain number. For example, "T20" scores 60, "D16" scores 32 and "B7"
                    // scores 7.
                    switch (name[0])
                    {
                        case 'D':
                            segmentScore *= 2;
                            break;

                        case 'T':
                            segmentScore *= 3;
                            break;
                    }

                    return segmentScore;
                }
            }

            // A point that hits no segment, or hits only elements that are not Paths, scores zero.
            return 0;
        }

        //
        // methods to manage state
        //

        void ShowIntroPanel()
        {
            // update the labels with the latest score
            this.UpdateStatsLabels();

            // animate intro panel in
            this.IntroOnStoryboard.Begin();

            // show panel
            this.IntroPanel.Visibility = Visibility.Visible;

            // hide score panel
            this.ScorePanel.Visibility = Visibility.Collapsed;

            // show app bar
            this.ApplicationBar.IsVisible = true;
        }

        void HideIntroPanel()
        {
            // clear score labels
            this.UpdateScoreLabels(true);

            // animate intro panel out
            this.IntroOffStoryboard.Begin();

            // show score panel
            this.ScorePanel.Visibility = Visibility.Visible;

            // hide app bar
            this.ApplicationBar.IsVisible = false;
        }

        void UpdateDartboardColors()
        {
            // Every child of DartboardSegments is cast to Path, so adding any other element type
            // there throws InvalidCastException.
            foreach (Path path in this.DartboardSegments.Children)
            {
                // The segments fall into four colour groups: one pair of groups for the
                // alternating double and triple rings plus the outer bull and inner bull, and one
                // pair for the A and B segments. The same numbers always share a colour.
                if (path == this.OuterBull ||
                    path == this.T1 ||
                    path == this.T4 ||
                    path == this.T5 ||
                    path == this.T6 ||
                    path == this.T9 ||
                    path == this.T11 ||
                    path == this.T15 ||
                    path == this.T16 ||
                    path == this.T17 ||
                    path == this.T19 ||
                    path == this.D1 ||
                    path == this.D4 ||
                    path == this.D5 ||
                    path == this.D6 ||
                    path == this.D9 ||
                    path == this.D11 ||
                    path == this.D15 ||
                    path == this.D16 ||
                    path == this.D17 ||
                    path == this.D19)
                {
                    path.Fill = new SolidColorBrush(Settings.DartboardSegmentColor1.Value);
                }
                else if (path == this.InnerBull ||
                    path == this.T20 ||
                    path == this.T18 ||
                    path == this.T12 ||
                    path == this.T13 ||
                    path == this.T14 ||
                    path == this.T8 ||
                    path == this.T10 ||
                    path == this.T7 ||
                    path == this.T2 ||
                    path == this.T3 ||
                    path == this.D20 ||
                    path == this.D18 ||
                    path == this.D12 ||
                    path == this.D13 ||
                    path == this.D14 ||
                    path == this.D8 ||
                    path == this.D10 ||
                    path == this.D7 ||
                    path == this.D2 ||
                    path == this.D3)
                {
                    path.Fill = new SolidColorBrush(Settings.DartboardSegmentColor2.Value);
                }
                else if (path == this.A1 ||
                    path == this.A4 ||
                    path == this.A5 ||
                    path == this.A6 ||
                    path == this.A9 ||
                    path == this.A11 ||
                    path == this.A15 ||
                    path == this.A16 ||
                    path == this.A17 ||
                    path == this.A19 ||
                    path == this.B1 ||
                    path == this.B4 ||
                    path == this.B5 ||
                    path == this.B6 ||
                    path == this.B9 ||
                    path == this.B11 ||
                    path == this.B15 ||
                    path == this.B16 ||
                    path == this.B17 ||
                    path == this.B19)
                {
                    path.Fill = new SolidColorBrush(Settings.DartboardSegmentColor3.Value);
                }
                else if (path == this.A20 ||
                    path == this.A18 ||
                    path == this.A12 ||
                    path == this.A13 ||
                    path == this.A14 ||
                    path == this.A8 ||
                    path == this.A10 ||
                    path == this.A7 ||
                    path == this.A2 ||
                    path == this.A3 ||
                    path == this.B20 ||
                    path == this.B18 ||
                    path == this.B12 ||
                    path == this.B13 ||
                    path == this.B14 ||
                    path == this.B8 ||
                    path == this.B10 ||
                    path == this.B7 ||
                    path == this.B2 ||
                    path == this.B3)
                {
                    path.Fill = new SolidColorBrush(Settings.DartboardSegmentColor4.Value);
                }
            }
        }

        void UpdateStatsLabels()
        {
            // if at least one game has been played
            if (numGames.Value > 0)
            {
                // set labels
                this.BestScoreTextBlock.Text = bestScore.Value.ToString();

                // The average shows at most one decimal place. For example, 47.26 shows as "47.3"
                // and 50.0 shows as "50".
                this.AvgScoreTextBlock.Text = avgScore.Value.ToString("0.#");

                if (numGames.Value == 1)
                {
                    this.AvgScoreHeaderTextBlock.Text = "AVG SCORE (1 GAME)";
                }
                else
                {
                    this.AvgScoreHeaderTextBlock.Text = "AVG SCORE (" + numGames.Value + " GAMES)";
                }
            }
            else
            {
                // just set to zero
                this.BestScoreTextBlock.Text = "0";

                this.AvgScoreTextBlock.Text = "0";

                this.AvgScoreHeaderTextBlock.Text = "AVG SCORE";
            }

            // animate changes
            this.SlideAvgScoreStoryboard.Begin();
            this.SlideBestScoreStoryboard.Begin();
        }

        void UpdateScoreLabels(bool animateScore)
        {
            // set labels
            this.ScoreTextBlock.Text = score.Value.ToString();

            this.DartsRemainingTextBlock.Text = dartsRemaining.Value.ToString();

            // animate changes
            this.SlideDartsRemainingStoryboard.Begin();

            // On a miss the score has not changed, so its slide animation is skipped; the
            // darts-remaining label always animates.
            if (animateScore)
            {
                this.SlideScoreStoryboard.Begin();
            }
        }

        //
        // app bar methods
        //

        void InstructionsButton_Click(object sender, EventArgs e)
        {
            // if sound is on
            if (enableSound)
            {
                this.buttonClickSound.Play();
            }

            // navigate to instructions page
            this.NavigationService.Navigate(new Uri("/InstructionsPage.xaml", UriKind.Relative));
        }

        void DeleteButton_Click(object sender, EventArgs e)
        {
            // if sound is on
            if (enableSound)
            {
                this.buttonClickSound.Play();
            }

            // show prompt, to determine if user really wants to delete stats
            MessageBoxResult result = MessageBox.Show(
                "Are you sure you want to clear your scores?",
                "Delete history",
                MessageBoxButton.OKCancel);

            // if user delete history
            if (result == MessageBoxResult.OK)
            {
                // reset data
                this.numGames.Value = 0;
                this.bestScore.Value = 0;

                this.UpdateStatsLabels();
            }
        }

        void SettingsButton_Click(object sender, EventArgs e)
        {
            // if sound is on
            if (enableSound)
            {
                this.buttonClickSound.Play();
            }

            // navigate to settings page
            this.NavigationService.Navigate(new Uri("/SettingsPage.xaml", UriKind.Relative));
        }

        private void AboutMenuItem_Click(object sender, System.EventArgs e)
        {
            // if sound is on
            if (enableSound)
            {
                this.buttonClickSound.Play();
            }

            // navigate to about page
            this.NavigationService.Navigate(new Uri("/AboutPage.xaml?appName=Phone7_Darts", UriKind.Relative));
        }

        //
        // menu methods
        //

        void SpinMenuItem_Click(object sender, EventArgs e)
        {
            // if sound is on
            if (enableSound)
            {
                this.buttonClickSound.Play();
            }

            IApplicationBarMenuItem menuItem = sender as IApplicationBarMenuItem;

            // The spin flag also controls whether hits leave holes. The menu text is flipped here
            // to match the flag.
            if (this.dartSpin == false)
            {
                this.dartSpin = true;

                menuItem.Text = "stop spin";

                // remove any holes in the dart board
                this.HolesCanvas.Children.Clear();

                // start storyboard
                this.SpinDartboardStoryboard.Begin();
            }
            else
            {
                this.dartSpin = false;

                menuItem.Text = "spin dartboard";

                // stop storyboard
                this.SpinDartboardStoryboard.Stop();
            }
        }

        //
        // menu methods
        //

        void SoundMenuItem_Click(object sender, EventArgs e)
        {
            // play sound
            this.buttonClickSound.Play();

            IApplicationBarMenuItem menuItem = sender as IApplicationBarMenuItem;

            if (this.enableSound == true)
            {
                this.enableSound = false;

                menuItem.Text = "enable sounds";
            }
            else
            {
                this.enableSound = true;

                menuItem.Text = "disable sounds";
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The null check and clearing the field make repeated Dispose calls harmless.
                if (gcw != null)
                {
                    gcw.Dispose();
                    gcw = null;
                }
            }
        }

        #endregion
    }
}
