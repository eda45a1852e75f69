namespace TorlaTec.Properties
{
    /// <summary>
    /// The program's application settings; their values for this machine are in App.config.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        // Folder of temp.ful, temp.dfu and sounder.ful, with a trailing separator.
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string DFU_File_Path
        {
            get
            {
                return ((string)(this["DFU_File_Path"]));
            }
        }

        // Folder of the message and tone .wav files, with a trailing separator.
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string Wav_File_Path
        {
            get
            {
                return ((string)(this["Wav_File_Path"]));
            }
        }

        // OLE DB connection string; its Data Source names the database file.
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        public string Telririo_Main_DatabaseConnectionString
        {
            get
            {
                return ((string)(this["Telririo_Main_DatabaseConnectionString"]));
            }
        }
    }
}
