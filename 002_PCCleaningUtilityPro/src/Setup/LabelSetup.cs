using System.Configuration;
using System.Drawing;
using Microsoft.Win32;

namespace Setup
{
    public class LabelSetup
    {
        public const string LabelName = "PC Cleaning Utility Pro";
        public const string LabelNameNoSpace = "PCCleaningUtilityPro";
        public const string CompanyNameNoSpace = "Brivoto";
        public const int LabelId = 1;

        private static readonly Size DesignSize = new Size(900, 567);

        public static string BackofficeUrl = ConfigurationManager.AppSettings["BackOfficeUrl"];

        public static string BackofficeLink => BackofficeUrl + "activate";

        public static string BugReportLink => BackofficeUrl + "bugreport";

        public static string MobileLink => BackofficeUrl + "page/mobile";

        public static string UninstallInstructions => BackofficeUrl + "page/uninstall";

        public static string GetCustom1Key()
        {
            return Registry.GetValue(Mutual.ProductKey, "Custom1", string.Empty) as string ?? string.Empty;
        }

        public LabelSetup(Size current, Size? design = null)
        {
            Size size = design ?? DesignSize;
            RelativeX = (float)current.Width / size.Width;
            RelativeY = (float)current.Height / size.Height;
        }

        public float RelativeX { get; }

        public float RelativeY { get; }

        public Point MinimizeButtonPosTl => Scale(832, 10);
        public Point MinimizeButtonPosBr => Scale(860, 40);
        public Point CloseButtonPosTl => Scale(862, 10);
        public Point CloseButtonPosBr => Scale(890, 40);

        public Point MainTabHomeTl => Scale(40, 76);
        public Point MainTabHomeBr => Scale(225, 113);
        public Point MainTabScanTl => Scale(40, 113);
        public Point MainTabScanBr => Scale(225, 150);
        public Point MainTabDefragTl => Scale(40, 150);
        public Point MainTabDefragBr => Scale(225, 187);
        public Point MainTabBackupTl => Scale(40, 187);
        public Point MainTabBackupBr => Scale(225, 224);
        public Point MainTabSettingsTl => Scale(40, 224);
        public Point MainTabSettingsBr => Scale(225, 261);
        public Point MainTabRegisterTl => Scale(40, 520);
        public Point MainTabRegisterBr => Scale(225, 556);

        private Point Scale(int x, int y)
        {
            return new Point((int)(RelativeX * x), (int)(RelativeY * y));
        }
    }
}
