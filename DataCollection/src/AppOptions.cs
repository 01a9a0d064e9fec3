/*
 * Holds the application's settings as static properties backed by the executable's appSettings
 * section. The static constructor loads them the first time the class is used, and Load can be
 * called again to reread the file. save writes edited values back but skips the port and device
 * type when their lock flags are set. The lock flags and ISO11784Formatter are read but never
 * written.
 */
using System;
using System.Configuration;

namespace DataCollection
{
    public class AppOptions
    {
        static AppOptions()
        {
            Load();
        }

        public static void Load()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            //port
            CommPort = config.AppSettings.Settings["CommPort"].Value.ToUpper();

            //language
            if (config.AppSettings.Settings["Language"] == null)
            {
                // Language is the only key created when it is absent: it is added with the value
                // "default" and the file is saved at once. Every other key read here must already
                // exist in the file.
                config.AppSettings.Settings.Add("Language", "default");
                config.Save();
            }

            Language = config.AppSettings.Settings["Language"].Value;

            //device type
            DeviceType = UInt32.Parse(config.AppSettings.Settings["DeviceType"].Value);

            //isRemoveAllAfterRead
            EnableClear = Boolean.Parse(config.AppSettings.Settings["EnableClear"].Value);

            //port locked
            PortLocked = Boolean.Parse(config.AppSettings.Settings["PortLocked"].Value);

            //device type locked
            DeviceLocked = Boolean.Parse(config.AppSettings.Settings["DeviceLocked"].Value);

            //11784 formator
            ISO11784Formatter = UInt32.Parse(config.AppSettings.Settings["ISO11784Formatter"].Value);

        }

        public static void save()
        {
            // The file is opened afresh, so any key this method does not assign keeps whatever
            // value is on disk.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            //port
            if (!PortLocked)
            {
                config.AppSettings.Settings["CommPort"].Value = CommPort;
            }
           
            //device type
            if (!DeviceLocked)
            {
                config.AppSettings.Settings["DeviceType"].Value = DeviceType.ToString();
            }
            //delete all records after read
            config.AppSettings.Settings["EnableClear"].Value = EnableClear.ToString();
            //language
            config.AppSettings.Settings["Language"].Value = Language;
            //save
            config.Save();

        }

        public static String Language { get; set; }

        public static string CommPort { get; set; }

        public static UInt32 DeviceType { get; set; }

        public static Boolean EnableClear { get; set; }

        /// <summary>
        /// This flag is only read from the file; save never writes it, and code outside this
        /// assembly cannot set it.
        /// </summary>
        public static Boolean PortLocked { get; internal set; }

        public static Boolean DeviceLocked { get; set; }

        public static UInt32 ISO11784Formatter { get; set; }

        public static String CommParams
        {
            get
            {
                return "";
            }
        }
    }
}
