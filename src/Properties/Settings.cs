/*
 * User-scoped string settings for language, theme mode and theme colour, with defaults "0", "0"
 * and "4", reached through one shared synchronized instance.
 */
using System.Configuration;

namespace PES_2017_Player_Editor.Properties
{
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        // Mono saves a setting that still holds its default as an empty value.
        public override void Save()
        {
            // Each value is assigned to itself through the indexer setter before base.Save runs. A
            // setting added below needs the same line to get this treatment.
            Language = Language;
            ThemeMode2 = ThemeMode2;
            ThemeColor = ThemeColor;
            base.Save();
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public string ThemeMode2
        {
            get { return (string)this["ThemeMode2"]; }
            set { this["ThemeMode2"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("4")]
        public string ThemeColor
        {
            get { return (string)this["ThemeColor"]; }
            set { this["ThemeColor"] = value; }
        }
    }
}
