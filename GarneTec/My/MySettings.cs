using System.Configuration;

namespace GarneTec.My
{
    /// <summary>
    /// The VB My.Settings of the GarneTec dialogs: the CSV export settings, per user, with their
    /// defaults; Save writes them to the user's user.config.
    /// </summary>
    internal sealed class MySettings : ApplicationSettingsBase
    {
        public static MySettings Default { get; } = (MySettings)Synchronized(new MySettings());

        /// <summary>"Tab", "Semicolon", "Comma" or "Space".</summary>
        [UserScopedSetting]
        [DefaultSettingValue("Semicolon")]
        public string ExportCSVColumnDelimiter
        {
            get { return (string)this["ExportCSVColumnDelimiter"]; }
            set { this["ExportCSVColumnDelimiter"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("/")]
        public string ExportCSVDateDelimiter
        {
            get { return (string)this["ExportCSVDateDelimiter"]; }
            set { this["ExportCSVDateDelimiter"] = value; }
        }

        /// <summary>A .NET date format.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("dd/MM/yyyy HH:mm")]
        public string ExportCSVDateNotation
        {
            get { return (string)this["ExportCSVDateNotation"]; }
            set { this["ExportCSVDateNotation"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(",")]
        public string ExportCSVDecimalDelimiter
        {
            get { return (string)this["ExportCSVDecimalDelimiter"]; }
            set { this["ExportCSVDecimalDelimiter"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ExportCSVUseDefaultSettings
        {
            get { return (bool)this["ExportCSVUseDefaultSettings"]; }
            set { this["ExportCSVUseDefaultSettings"] = value; }
        }

        /// <summary>
        /// Mono's settings provider writes every setting not set since loading as an empty value,
        /// so each is set again first.
        /// </summary>
        public override void Save()
        {
            foreach (SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
