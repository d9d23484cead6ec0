/*
 * Gives the player data file's location as the start-up folder joined to a string looked up by
 * number. It also holds byte offsets spaced 4 apart from 12 to 48, plus two small field offsets of
 * 4 and 8.
 */
using System.Windows.Forms;
using App.Holders;

namespace PES_2017_Player_Editor
{
    internal static class DataFilePaths
    {
        public static string PlayerFile => Application.StartupPath + StringResources.Get(9435);
        /// <summary>
        /// Same lookup as PlayerFile, so both properties return the same path.
        /// </summary>
        public static string PlayerDataFile => Application.StartupPath + StringResources.Get(9435);
        public const int BlockOffset1 = 12;
        public const int BlockOffset2 = 16;
        public const int BlockOffset3 = 20;
        public const int BlockOffset4 = 24;
        public const int BlockOffset5 = 28;
        public const int BlockOffset6 = 32;
        public const int BlockOffset7 = 36;
        public const int BlockOffset8 = 40;
        public const int BlockOffset9 = 44;
        public const int BlockOffset10 = 48;
        public const int PrimaryFieldOffset = 4;
        public const int SecondaryFieldOffset = 8;
    }
}
