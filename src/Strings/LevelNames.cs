namespace Strings
{
    /// <summary>
    /// The names of the levels (scenes) that LevelLoader loads.
    /// </summary>
    public class LevelNames
    {
        public const string Loading = "Loading";
        public const string TitleScreen = "TitleScreen";
        public const string Intro = "Intro";
        public const string HotSpotMap = "HotSpotMap";
        public const string TitleScreen2 = "TitleScreen2";
        public const string Intro2 = "Intro2";
        public const string OfficeMap = "OfficeMap";
    }
}
