namespace MotivateDesktop.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NeedUpdate
        {
            get
            {
                return ((bool)(this["NeedUpdate"]));
            }
            set
            {
                this["NeedUpdate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsFirstRun
        {
            get
            {
                return ((bool)(this["IsFirstRun"]));
            }
            set
            {
                this["IsFirstRun"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DownloadLocation
        {
            get
            {
                return ((string)(this["DownloadLocation"]));
            }
            set
            {
                this["DownloadLocation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DownloadWallpaper
        {
            get
            {
                return ((bool)(this["DownloadWallpaper"]));
            }
            set
            {
                this["DownloadWallpaper"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AutoSetWallpaper
        {
            get
            {
                return ((bool)(this["AutoSetWallpaper"]));
            }
            set
            {
                this["AutoSetWallpaper"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AlertMissedWallpaper
        {
            get
            {
                return ((bool)(this["AlertMissedWallpaper"]));
            }
            set
            {
                this["AlertMissedWallpaper"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool AutoShutdown
        {
            get
            {
                return ((bool)(this["AutoShutdown"]));
            }
            set
            {
                this["AutoShutdown"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SetWallpaperUsingXPMode
        {
            get
            {
                return ((bool)(this["SetWallpaperUsingXPMode"]));
            }
            set
            {
                this["SetWallpaperUsingXPMode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EmbededDotNet
        {
            get
            {
                return ((bool)(this["EmbededDotNet"]));
            }
            set
            {
                this["EmbededDotNet"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime LastCheckUpdate
        {
            get
            {
                return ((global::System.DateTime)(this["LastCheckUpdate"]));
            }
            set
            {
                this["LastCheckUpdate"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastWallpaperDate
        {
            get
            {
                return ((string)(this["LastWallpaperDate"]));
            }
            set
            {
                this["LastWallpaperDate"] = value;
            }
        }
    }
}
