public enum ActionKind
{
    Home = 0,
    Scan,
    Restore,
    Startup,
    Settings,
    DeepClean,
    Duplicates,
    Register,
    Fix,
    ScanResults,
    WaitThenProceed = Fix,
    Congrats = Fix,
    OpenHelpFile = Startup,
    OpenAddOns = Duplicates
}

public enum NavigationTarget
{
    OptionsPage = 0,
    SettingsPanel,
    InfoPanel,
    OptionsPanel,
    Home = OptionsPage,
    SecondTab = SettingsPanel,
    Scan = SettingsPanel,
    ThirdTab = InfoPanel,
    Backup = InfoPanel,
    Tools = InfoPanel,
    FourthTab = OptionsPanel,
    Settings = OptionsPanel
}

public enum CleanCategory
{
    System,
    Temporary,
    Caches,
    Blue,
    Cookies
}

public enum DisplayMode
{
    Registry = 0,
    InternetTemp,
    SystemTemp,
    MemoryDump,
    ThumbCache,
    SystemLog,
    WindowsSearch,
    RecycleBin,
    ChromeCookies,
    FirefoxCookies,
    EdgeCookies
}

public enum ScanCategory
{
    Registry,
    InternetTemp,
    SystemTemp,
    MemoryDump,
    ThumbCache,
    SystemLog,
    WindowsSearch,
    RecycleBin,
    ChromeCookies,
    FirefoxCookies,
    EdgeCookies
}
