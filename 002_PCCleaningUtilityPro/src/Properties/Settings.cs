namespace BRIVOTO.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0001-01-01")]
        public global::System.DateTime FirstRunDate
        {
            get
            {
                return ((global::System.DateTime)(this["FirstRunDate"]));
            }
            set
            {
                this["FirstRunDate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0001-01-01")]
        public global::System.DateTime LastScan
        {
            get
            {
                return ((global::System.DateTime)(this["LastScan"]));
            }
            set
            {
                this["LastScan"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0001-01-01")]
        public global::System.DateTime LastClean
        {
            get
            {
                return ((global::System.DateTime)(this["LastClean"]));
            }
            set
            {
                this["LastClean"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0001-01-01")]
        public global::System.DateTime LastRun
        {
            get
            {
                return ((global::System.DateTime)(this["LastRun"]));
            }
            set
            {
                this["LastRun"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0001-01-01")]
        public global::System.DateTime PushUpdate
        {
            get
            {
                return ((global::System.DateTime)(this["PushUpdate"]));
            }
            set
            {
                this["PushUpdate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0001-01-01")]
        public global::System.DateTime InstallDate
        {
            get
            {
                return ((global::System.DateTime)(this["InstallDate"]));
            }
            set
            {
                this["InstallDate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ExclusionList
        {
            get
            {
                return ((string)(this["ExclusionList"]));
            }
            set
            {
                this["ExclusionList"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowOffer
        {
            get
            {
                return ((bool)(this["ShowOffer"]));
            }
            set
            {
                this["ShowOffer"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Recycle
        {
            get
            {
                return ((bool)(this["Recycle"]));
            }
            set
            {
                this["Recycle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CreateRestore
        {
            get
            {
                return ((bool)(this["CreateRestore"]));
            }
            set
            {
                this["CreateRestore"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool VirtualDevices
        {
            get
            {
                return ((bool)(this["VirtualDevices"]));
            }
            set
            {
                this["VirtualDevices"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DeepSystem
        {
            get
            {
                return ((bool)(this["DeepSystem"]));
            }
            set
            {
                this["DeepSystem"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SystemFonts
        {
            get
            {
                return ((bool)(this["SystemFonts"]));
            }
            set
            {
                this["SystemFonts"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SystemHelp
        {
            get
            {
                return ((bool)(this["SystemHelp"]));
            }
            set
            {
                this["SystemHelp"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ControlScan
        {
            get
            {
                return ((bool)(this["ControlScan"]));
            }
            set
            {
                this["ControlScan"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HistoryStart
        {
            get
            {
                return ((bool)(this["HistoryStart"]));
            }
            set
            {
                this["HistoryStart"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool InstallationStrings
        {
            get
            {
                return ((bool)(this["InstallationStrings"]));
            }
            set
            {
                this["InstallationStrings"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UserScan
        {
            get
            {
                return ((bool)(this["UserScan"]));
            }
            set
            {
                this["UserScan"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SystemSoft
        {
            get
            {
                return ((bool)(this["SystemSoft"]));
            }
            set
            {
                this["SystemSoft"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool StartupEnt
        {
            get
            {
                return ((bool)(this["StartupEnt"]));
            }
            set
            {
                this["StartupEnt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MRU
        {
            get
            {
                return ((bool)(this["MRU"]));
            }
            set
            {
                this["MRU"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TemporaryFiles
        {
            get
            {
                return ((bool)(this["TemporaryFiles"]));
            }
            set
            {
                this["TemporaryFiles"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TemporaryInternetFiles
        {
            get
            {
                return ((bool)(this["TemporaryInternetFiles"]));
            }
            set
            {
                this["TemporaryInternetFiles"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool WindowsLogFiles
        {
            get
            {
                return ((bool)(this["WindowsLogFiles"]));
            }
            set
            {
                this["WindowsLogFiles"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MemoryDumps
        {
            get
            {
                return ((bool)(this["MemoryDumps"]));
            }
            set
            {
                this["MemoryDumps"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool MSSearch
        {
            get
            {
                return ((bool)(this["MSSearch"]));
            }
            set
            {
                this["MSSearch"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ThumbnailCaches
        {
            get
            {
                return ((bool)(this["ThumbnailCaches"]));
            }
            set
            {
                this["ThumbnailCaches"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CookiesChrome
        {
            get
            {
                return ((bool)(this["CookiesChrome"]));
            }
            set
            {
                this["CookiesChrome"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CookiesFirefox
        {
            get
            {
                return ((bool)(this["CookiesFirefox"]));
            }
            set
            {
                this["CookiesFirefox"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CookiesEdgeIe
        {
            get
            {
                return ((bool)(this["CookiesEdgeIe"]));
            }
            set
            {
                this["CookiesEdgeIe"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplicationInfo
        {
            get
            {
                return ((bool)(this["ApplicationInfo"]));
            }
            set
            {
                this["ApplicationInfo"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ApplicationPaths
        {
            get
            {
                return ((bool)(this["ApplicationPaths"]));
            }
            set
            {
                this["ApplicationPaths"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ActiveX
        {
            get
            {
                return ((bool)(this["ActiveX"]));
            }
            set
            {
                this["ActiveX"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Drivers
        {
            get
            {
                return ((bool)(this["Drivers"]));
            }
            set
            {
                this["Drivers"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Sounds
        {
            get
            {
                return ((bool)(this["Sounds"]));
            }
            set
            {
                this["Sounds"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AppSettings
        {
            get
            {
                return ((bool)(this["AppSettings"]));
            }
            set
            {
                this["AppSettings"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool PlaySound
        {
            get
            {
                return ((bool)(this["PlaySound"]));
            }
            set
            {
                this["PlaySound"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstRun
        {
            get
            {
                return ((bool)(this["FirstRun"]));
            }
            set
            {
                this["FirstRun"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowSplash
        {
            get
            {
                return ((bool)(this["ShowSplash"]));
            }
            set
            {
                this["ShowSplash"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FirstClean
        {
            get
            {
                return ((bool)(this["FirstClean"]));
            }
            set
            {
                this["FirstClean"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool WriteLog
        {
            get
            {
                return ((bool)(this["WriteLog"]));
            }
            set
            {
                this["WriteLog"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Regged
        {
            get
            {
                return ((bool)(this["Regged"]));
            }
            set
            {
                this["Regged"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CloseButtonExit
        {
            get
            {
                return ((bool)(this["CloseButtonExit"]));
            }
            set
            {
                this["CloseButtonExit"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LaunchAtStartup
        {
            get
            {
                return ((bool)(this["LaunchAtStartup"]));
            }
            set
            {
                this["LaunchAtStartup"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ScanRemovableMedia
        {
            get
            {
                return ((bool)(this["ScanRemovableMedia"]));
            }
            set
            {
                this["ScanRemovableMedia"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SkipEmpty
        {
            get
            {
                return ((bool)(this["SkipEmpty"]));
            }
            set
            {
                this["SkipEmpty"] = value;
            }
        }
    }
}
