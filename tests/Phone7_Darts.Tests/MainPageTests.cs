/*
 * Plays MainPage through the Phone helpers: the start screen, scoring, best and average kept
 * across games and restarts, the back key, and the app bar's delete, spin, sound and instructions
 * items. Every test begins with Phone.Start, which clears the stored settings. Throw and Choose
 * run frames until animations end, so each assertion reads a settled screen. In each game the
 * first flick only starts play, which is why one scored throw leaves two darts.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Xunit;

namespace Phone7_Darts.Tests
{
    public class MainPageTests
    {
        // the board's numbers clockwise from the top
        static readonly int[] Numbers = { 20, 1, 18, 4, 13, 6, 10, 15, 2, 17, 3, 19, 7, 16, 8, 11, 14, 9, 12, 5 };

        [Fact]
        public void AppStartsOnMainPageWithIntroAndStats()
        {
            PhoneApplicationFrame frame = Phone.Start();

            Assert.IsType<MainPage>(frame.Content);
            Assert.Equal(Visibility.Visible, frame.Find<Grid>("IntroPanel").Visibility);
            Assert.Equal("FLICK SCREEN TO START.", frame.Text("Subtitle"));
            // With nothing stored, best and average read 0 and the header carries no game count.
            Assert.Equal("0", frame.Text("BestScoreTextBlock"));
            Assert.Equal("AVG SCORE", frame.Text("AvgScoreHeaderTextBlock"));
            Assert.Equal("0", frame.Text("AvgScoreTextBlock"));
            Assert.True(frame.Content.ApplicationBar.IsVisible);
        }

        [Fact]
        public void GameIsScoredAndBestAndAverageAreKeptBetweenRuns()
        {
            PhoneApplicationFrame frame = Phone.Start();

            frame.Throw(0, -100);
            Assert.Equal("GO!", frame.Text("MessageTextBlock"));
            Assert.Equal("3", frame.Text("DartsRemainingTextBlock"));
            // Inner bull 50, treble 20 for 60 and a miss make 110, which becomes the best and the
            // one-game average.
            frame.Throw(0, -3600);
            frame.Throw(0, -4890);
            frame.Throw(3000, 0);

            Assert.Equal("FINAL SCORE: 110.\nFLICK AGAIN!", frame.Text("Subtitle"));
            Assert.Equal("BEST!", frame.Text("MessageTextBlock"));
            Assert.Equal("110", frame.Text("BestScoreTextBlock"));
            Assert.Equal("AVG SCORE (1 GAME)", frame.Text("AvgScoreHeaderTextBlock"));
            Assert.Equal("110", frame.Text("AvgScoreTextBlock"));
            Assert.Equal(3, frame.Find<Canvas>("HolesCanvas").Children.Count);

            // a lower second game keeps the best and averages the two
            frame.Throw(0, -100);
            // 20 and two misses make the average (110 + 20) / 2 = 65.
            frame.Throw(0, -4300);
            frame.Throw(3000, 0);
            frame.Throw(3000, 0);
            Assert.Equal("110", frame.Text("BestScoreTextBlock"));
            Assert.Equal("AVG SCORE (2 GAMES)", frame.Text("AvgScoreHeaderTextBlock"));
            Assert.Equal("65", frame.Text("AvgScoreTextBlock"));

            // a game left half played goes on after the app is closed and started again
            frame.Throw(0, -100);
            frame.Throw(0, -3600);
            // The first press pauses and the second closes the app, leaving a game with one dart
            // of 50 thrown.
            frame.PressBack();
            frame.PressBack();
            Assert.True(frame.IsClosed);
            // Nulling the static applicationSettings field drops the settings object the closed
            // run held. Open then starts App again without Start's clearing of the stored values.
            typeof(IsolatedStorageSettings).GetField("applicationSettings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            frame = Phone.Open();
            Assert.Equal("110", frame.Text("BestScoreTextBlock"));
            Assert.Equal("AVG SCORE (2 GAMES)", frame.Text("AvgScoreHeaderTextBlock"));
            // This flick resumes the saved game rather than throwing: the 50 and two darts are
            // those left at the close.
            frame.Throw(0, -100);
            Assert.Equal("50", frame.Text("ScoreTextBlock"));
            Assert.Equal("2", frame.Text("DartsRemainingTextBlock"));
        }

        [Theory]
        [InlineData(0, -3600, 50)]    // inner bull
        [InlineData(0, -3750, 25)]    // outer bull
        [InlineData(0, -4300, 20)]    // A segment
        [InlineData(0, -4890, 60)]    // treble
        [InlineData(0, -5300, 20)]    // B segment
        [InlineData(0, -5670, 40)]    // double
        [InlineData(1290, -3600, 18)] // treble 6, right of the centre
        [InlineData(0, -1530, 6)]     // double 3, below the centre
        [InlineData(3000, 0, 0)]      // off the board
        public void DartScoresTheSegmentItHits(double horizontalVelocity, double verticalVelocity, int expected)
        {
            PhoneApplicationFrame frame = Phone.Start();
            frame.Throw(0, -100);

            // Read each row against (0, -3600), which hits the inner bull. -4890 is 1290 above it
            // and scores treble 20, and 1290 to its right scores treble 6. -5670 and -1530 are
            // both 2070 away, giving double 20 above and double 3 below.
            frame.Throw(horizontalVelocity, verticalVelocity);

            Assert.Equal(expected.ToString(), frame.Text("ScoreTextBlock"));
            Assert.Equal("2", frame.Text("DartsRemainingTextBlock"));
        }

        [Fact]
        public void BackKeyPausesAGameThatAFlickResumes()
        {
            PhoneApplicationFrame frame = Phone.Start();
            frame.Throw(0, -100);
            frame.Throw(0, -4890);

            frame.PressBack();
            // Settle runs the pause through before the subtitle is read.
            CompositionTarget.Settle();
            Assert.False(frame.IsClosed);
            Assert.StartsWith("PAUSED.", frame.Text("Subtitle"));
            Assert.True(frame.Content.ApplicationBar.IsVisible);

            // The flick resumes instead of throwing, so the 60 and the two darts of the paused
            // game remain.
            frame.Throw(0, -100);
            Assert.Equal(Visibility.Collapsed, frame.Find<Grid>("IntroPanel").Visibility);
            Assert.Equal("60", frame.Text("ScoreTextBlock"));
            Assert.Equal("2", frame.Text("DartsRemainingTextBlock"));
        }

        [Fact]
        public void BackKeyOnTheIntroPanelClosesTheApp()
        {
            PhoneApplicationFrame frame = Phone.Start();

            frame.PressBack();

            Assert.True(frame.IsClosed);
        }

        [Fact]
        public void DeleteClearsTheScoresOnlyWhenConfirmed()
        {
            PhoneApplicationFrame frame = Phone.Start(("BestScore", 110), ("AvgScore", 110.0), ("NumGames", 1));
            TextReader input = Console.In;
            try
            {
                // Each delete asks once and reads one line: cancel leaves the scores and ok clears
                // them. The finally restores the console input.
                Console.SetIn(new StringReader("cancel\nok\n"));
                frame.Choose("delete");
                Assert.Equal("110", frame.Text("BestScoreTextBlock"));
                Assert.Equal("AVG SCORE (1 GAME)", frame.Text("AvgScoreHeaderTextBlock"));

                frame.Choose("delete");
                Assert.Equal("0", frame.Text("BestScoreTextBlock"));
                Assert.Equal("AVG SCORE", frame.Text("AvgScoreHeaderTextBlock"));
                Assert.Equal("0", frame.Text("AvgScoreTextBlock"));
            }
            finally
            {
                Console.SetIn(input);
            }
        }

        [Fact]
        public void SpinningBoardScoresTheSegmentTurnedUnderTheDartAndMarksNoHole()
        {
            PhoneApplicationFrame frame = Phone.Start();
            frame.Throw(0, -100);
            frame.Throw(0, -4300);
            frame.Throw(3000, 0);
            frame.Throw(3000, 0);
            Assert.Equal(3, frame.Find<Canvas>("HolesCanvas").Children.Count);
            RotateTransform board = frame.Find<RotateTransform>("DartboardGridTransform");

            frame.Choose("spin dartboard");
            Assert.Equal("stop spin", frame.Content.ApplicationBar.MenuItems[0].Text);
            Assert.Empty(frame.Find<Canvas>("HolesCanvas").Children);
            // 75 frames turn the board away from 0 before the throw.
            for (int i = 0; i < 75; i++) CompositionTarget.RaiseFrame();
            double angle = 0;
            // The angle is caught as DartThrowStoryboard completes, so the expected number follows
            // the board as it stood when the throw's storyboard ended.
            frame.Find<Storyboard>("DartThrowStoryboard").Completed += (sender, e) => angle = board.Angle;
            frame.Throw(0, -100);
            frame.Throw(0, -4890);

            // The 20 segments span 18 degrees each. Turning the board clockwise by the angle
            // brings under a dart aimed at 20 the number that sat that far anticlockwise of the
            // top. An angle of 90 gives (360 - 90) / 18 = 15 and Numbers[15] = 11. The % 20 sends
            // a rounding to 20 back to index 0, the 20; an angle of 2 gives 358 / 18, which rounds
            // to 20.
            int underTheDart = Numbers[(int)Math.Round((360 - angle % 360) / 18) % 20];
            Assert.NotEqual(0, angle);
            // The -4890 throw lands on the treble ring, so the expected score is three times that
            // number.
            Assert.Equal((3 * underTheDart).ToString(), frame.Text("ScoreTextBlock"));
            Assert.Empty(frame.Find<Canvas>("HolesCanvas").Children);

            frame.Choose("stop spin");
            Assert.Equal("spin dartboard", frame.Content.ApplicationBar.MenuItems[0].Text);
            Assert.Equal(0, board.Angle);
        }

        [Fact]
        public void SoundMenuItemTurnsSoundsOffAndOn()
        {
            PhoneApplicationFrame frame = Phone.Start();

            frame.Choose("disable sounds");
            // The sound item is the second menu item, and its text names what the next tap does.
            Assert.Equal("enable sounds", frame.Content.ApplicationBar.MenuItems[1].Text);
            frame.Choose("enable sounds");
            Assert.Equal("disable sounds", frame.Content.ApplicationBar.MenuItems[1].Text);
        }

        [Fact]
        public void InstructionsOpenAndTheBackKeyReturns()
        {
            PhoneApplicationFrame frame = Phone.Start();

            frame.Choose("instructions");
            Assert.IsType<InstructionsPage>(frame.Content);

            frame.PressBack();
            Assert.IsType<MainPage>(frame.Content);
            Assert.False(frame.IsClosed);
        }
    }
}
