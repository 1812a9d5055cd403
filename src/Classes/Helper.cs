using System;
using XtremeCommandBars;

namespace SyneRen.Classes
{
    public static class Helper
    {
        /// <summary>
        /// The library ships no translations, so every text is returned as given.
        /// </summary>
        public static String Translate(String Text)
        {
            return Text;
        }

        public static class Codejock
        {
            /// <summary>
            /// The visual theme that every editor's command bars use.
            /// </summary>
            public static XTPVisualTheme GetCommandBarsVisualTheme()
            {
                return XTPVisualTheme.xtpThemeOffice2003;
            }
        }
    }
}
