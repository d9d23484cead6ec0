/*
 * Reads two zero-padded UTF-8 name fields from a file whose path is the start-up folder plus a
 * looked-up string. Offsets holds the constants 12 to 60 in steps of 4. Each call reads the whole
 * file again, so it reflects the file's current contents.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using App.Holders;

namespace PES_2017_Player_Editor
{
    internal class PlayerOffsets
    {
        public static string FilePath => Application.StartupPath + StringResources.Get(11323);
        public const int Offset01 = 12;
        public const int Offset02 = 16;
        public const int Offset03 = 20;
        public const int Offset04 = 24;
        public const int Offset05 = 28;
        public const int Offset06 = 32;
        public const int Offset07 = 36;
        public const int Offset08 = 40;
        public const int Offset09 = 44;
        public const int Offset10 = 48;
        public const int Offset11 = 52;
        public const int Offset12 = 56;
        public const int Offset13 = 60;

        /// <summary>
        /// Field at byte 98; GetSecondText reads the one at 144.
        /// </summary>
        public static string GetFirstText() => ReadText(98);

        public static string GetSecondText() => ReadText(144);

        // A name field is 46 bytes, zero-padded.
        private static string ReadText(int offset)
        {
            byte[] bytes = File.ReadAllBytes(FilePath);
            // Only the 46 field bytes are searched. For "Fox" then zeros at 144, end is 147 and 3
            // bytes are decoded; with no zero, all 46 are. A file too short to hold the field
            // makes this throw.
            int end = Array.IndexOf(bytes, (byte)0, offset, 46);
            return Encoding.UTF8.GetString(bytes, offset, (end < 0 ? offset + 46 : end) - offset);
        }
    }
}
