// SCAFFOLD: empty declarations so the tree binds; the owner replaces them and deletes this file.
using System.Windows.Forms;
public static class ImageResources { }
public enum ActionKind { Home, Scan, DeepClean, Startup, Duplicates, Restore, Settings, Register, Fix, ScanResults, Congrats, WaitThenProceed, OpenHelpFile, OpenAddOns }
public enum NavigationTarget { Home, Scan, Backup, Settings, Tools, OptionsPage, SettingsPanel, InfoPanel, OptionsPanel, SecondTab, ThirdTab, FourthTab }
public enum CleanCategory { Blue, Caches, Cookies, System, Temporary }
public enum DisplayMode { Registry, SystemTemp, InternetTemp, SystemLog, MemoryDump, ThumbCache, WindowsSearch, RecycleBin, ChromeCookies, FirefoxCookies, EdgeCookies }
public enum ScanCategory { Registry, SystemTemp, InternetTemp, SystemLog, MemoryDump, ThumbCache, WindowsSearch, RecycleBin, ChromeCookies, FirefoxCookies, EdgeCookies }
public enum DialogChoice { Closed, Primary, Action }
public class FlowPanel : Panel { }
public class PrimaryButton : Control { }
public class ActionButton : Control { }
public class ActionButton2 : Control { }
public class ActionButton3 : Control { }
public class ActionButton4 : Control { }
public class TabButton : Control { }
public class ProgressIndicator : Control { }
