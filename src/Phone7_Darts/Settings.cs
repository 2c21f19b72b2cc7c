using System.Windows.Media;

namespace Phone7_Darts
{
    /// <summary>
    /// The user's settings, each stored under the name that SettingsPage passes as settingName.
    /// </summary>
    public static class Settings
    {
        public static readonly Setting<Color> BackgroundColor = new Setting<Color>("BackgroundColor", Color.FromArgb(0xFF, 0x1A, 0x1A, 0x1A));
        public static readonly Setting<Color> IntroPanelColor = new Setting<Color>("IntroPanelColor", Color.FromArgb(0xB0, 0x00, 0x00, 0x00));

        // the dartboard's own colors: green and red rings and bulls, cream and black singles
        public static readonly Setting<Color> DartboardSegmentColor1 = new Setting<Color>("DartboardSegmentColor1", Color.FromArgb(0xFF, 0x00, 0x8A, 0x3E));
        public static readonly Setting<Color> DartboardSegmentColor2 = new Setting<Color>("DartboardSegmentColor2", Color.FromArgb(0xFF, 0xD4, 0x1E, 0x26));
        public static readonly Setting<Color> DartboardSegmentColor3 = new Setting<Color>("DartboardSegmentColor3", Color.FromArgb(0xFF, 0xF3, 0xE5, 0xC4));
        public static readonly Setting<Color> DartboardSegmentColor4 = new Setting<Color>("DartboardSegmentColor4", Color.FromArgb(0xFF, 0x1B, 0x1B, 0x1B));

        public static readonly Setting<int> NumDarts = new Setting<int>("NumDarts", 3);
    }
}
