// Blank placeholders for the missing art and sound: plain backgrounds, single-colour icons and buttons, a silent wave.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;

public static class ImageResources
{
    #region "Private Variables"

    private static readonly Dictionary<string, object> cache = new Dictionary<string, object>();
    private static readonly Color PageColor = Color.WhiteSmoke;
    private static readonly Color BandColor = Color.SteelBlue;
    private static readonly Color DialogColor = Color.White;
    private static readonly Color IconColor = Color.SteelBlue;
    private static readonly Color OkColor = Color.FromArgb(79, 173, 62);
    private static readonly Color OffColor = Color.Silver;
    private static readonly Color WarnColor = Color.DarkOrange;
    private static readonly Color BarColor = Color.Gainsboro;
    private static byte[] silentWave;

    #endregion

    #region "Icons and Sounds"

    public static Icon AppIcon() { return (Icon)Cached(() => Icon.FromHandle(Fill(32, 32, IconColor, 0).GetHicon())); }

    public static Stream ScanCompleteSound()
    {
        if (silentWave == null)
        {
            const int rate = 8000, samples = 800;
            var stream = new MemoryStream();
            using (var writer = new BinaryWriter(stream))
            {
                writer.Write(new[] { 'R', 'I', 'F', 'F' });
                writer.Write(36 + samples);
                writer.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(rate);
                writer.Write(rate);
                writer.Write((short)1);
                writer.Write((short)8);
                writer.Write(new[] { 'd', 'a', 't', 'a' });
                writer.Write(samples);
                for (int i = 0; i < samples; i++)
                {
                    writer.Write((byte)128);
                }
            }
            silentWave = stream.ToArray();
        }
        return new MemoryStream(silentWave, false);
    }

    #endregion

    #region "Page Backgrounds"

    public static Image PanelBackground() { return Page(); }

    #endregion

    #region "Dialog Backgrounds"

    public static Image AboutBackground() { return Blank(750, 450, DialogColor, 30); }
    public static Image SystemInfoDialogBackground() { return Blank(750, 450, DialogColor, 30); }
    public static Image ErrorReviewDialogBackground() { return Blank(750, 450, DialogColor, 30); }
    public static Image RegistrationBackground() { return Dialog(473, 391, new Rectangle(451, 8, 12, 12)); }
    public static Image PromptBackground() { return Dialog(500, 414, new Rectangle(478, 9, 12, 12)); }
    public static Image ActivationBackground() { return Blank(500, 414, DialogColor, 30); }
    public static Image NoticeBackground() { return Dialog(510, 312, new Rectangle(487, 9, 11, 11)); }
    public static Image MessageBoxBackground() { return Blank(380, 190, DialogColor, 30); }

    #endregion

    #region "Check Boxes and Buttons"

    public static Image bfl() { return Blank(16, 16, OkColor); }
    public static Image bfm() { return Blank(16, 16, Color.DarkSeaGreen); }
    public static Image bfn() { return Blank(16, 16, OffColor); }
    public static Image bfo() { return Blank(16, 16, Color.Gainsboro); }
    public static Image EnableCheckBoxOn() { return Blank(16, 16, OkColor); }
    public static Image EnableCheckBoxOnDisabled() { return Blank(16, 16, Color.DarkSeaGreen); }
    public static Image EnableCheckBoxOff() { return Blank(16, 16, OffColor); }
    public static Image EnableCheckBoxOffDisabled() { return Blank(16, 16, Color.Gainsboro); }
    public static Image CheckBoxOn() { return bfl(); }
    public static Image CheckBoxOff() { return bfn(); }
    public static Image SoundButtonOff() { return Blank(46, 70, OffColor); }
    public static Image SoundButtonOn() { return Blank(46, 70, OkColor); }
    public static Image AcceptButtonNormal() { return Blank(90, 25, OkColor); }
    public static Image AcceptButtonPressed() { return Blank(90, 25, Color.ForestGreen); }
    public static Image AcceptButtonTracking() { return Blank(90, 25, Color.LimeGreen); }
    public static Image DeclineButtonNormal() { return Blank(90, 25, Color.Gray); }
    public static Image DeclineButtonPressed() { return Blank(90, 25, Color.DimGray); }
    public static Image DeclineButtonTracking() { return Blank(90, 25, Color.DarkGray); }

    #endregion

    #region "Pictures"

    public static Image WarningMark() { return Blank(16, 16, WarnColor); }
    public static Image GetCleanupImage() { return Blank(16, 16, OkColor); }
    public static Image GetCleanImage() { return Blank(32, 32, OkColor); }
    public static Image StepWarningIcon() { return Blank(20, 20, WarnColor); }
    public static Image FeatureCheckIcon() { return Blank(15, 15, OkColor); }
    public static Image ReportRowIcon() { return Blank(16, 16, IconColor); }
    public static Image StepDoneIcon() { return Blank(16, 16, OkColor); }
    public static Image StepPendingIcon() { return Blank(16, 16, OffColor); }
    public static Image LogoImage() { return Blank(220, 56, IconColor); }
    public static Image NoticeIcon() { return Blank(81, 81, IconColor); }
    public static Image HelpIcon() { return Blank(15, 15, IconColor); }
    public static Image WindowsGroupIcon() { return Blank(50, 50, IconColor); }
    public static Image RecycleGroupIcon() { return Blank(50, 50, IconColor); }
    public static Image SystemGroupIcon() { return Blank(50, 50, IconColor); }
    public static Image TemporaryGroupIcon() { return Blank(50, 50, IconColor); }
    public static Image CookiesGroupIcon() { return Blank(50, 50, IconColor); }
    public static Image CleanupIconC() { return Blank(60, 60, IconColor); }
    public static Image CleanupIconD() { return Blank(60, 60, IconColor); }
    public static Image CleanupIconA() { return Blank(60, 60, IconColor); }
    public static Image CleanupIconB() { return Blank(60, 60, IconColor); }
    public static Image CleanupWarningIcon() { return Blank(60, 60, WarnColor); }
    public static Image OptionsTopIcon() { return Blank(45, 45, IconColor); }
    public static Image OptionsMiddleIcon() { return Blank(45, 45, IconColor); }
    public static Image OptionsBottomIcon() { return Blank(45, 45, IconColor); }
    public static Image MessageBoxIcon() { return Blank(25, 25, IconColor); }
    public static Image Shredding { get { return Blank(180, 235, IconColor); } }
    public static Image InfoImage() { return Blank(16, 16, IconColor); }
    public static Image CalendarImage() { return Blank(22, 22, IconColor); }
    public static Image ArrowImage() { return Blank(16, 12, OkColor); }
    public static Image GlobeImage() { return Blank(15, 15, IconColor); }
    public static Image LinkIcon() { return Blank(15, 15, IconColor); }
    public static Image CheckIcon() { return Blank(15, 15, OkColor); }
    public static Image BulletIcon() { return Blank(13, 13, IconColor); }
    public static Image NailTrue() { return Blank(13, 13, OkColor); }
    public static Image StatusIcon() { return Blank(30, 30, OkColor); }
    public static Image User() { return Blank(30, 30, IconColor); }
    public static Image ComputerIcon() { return Blank(40, 40, IconColor); }
    public static Image DeviceIcon() { return Blank(40, 40, IconColor); }
    public static Image Loupe() { return Blank(40, 40, IconColor); }
    public static Image ServerOn() { return Blank(40, 40, IconColor); }
    public static Image GetSystemImage() { return Blank(40, 40, IconColor); }
    public static Image Desktop10() { return Blank(75, 50, IconColor); }
    public static Image DriveBar() { return Blank(600, 25, BarColor); }
    public static Image GetDiskUsageBar() { return Blank(600, 25, BarColor); }
    public static Image DataBus() { return Blank(600, 25, BarColor); }

    #endregion

    #region "Private Subroutines"

    private static Image Page()
    {
        return (Image)Cached(() =>
        {
            var bitmap = Fill(900, 567, PageColor, 155);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (var brush = new SolidBrush(BandColor))
            {
                graphics.FillRectangle(brush, 0, 0, 240, 567);
                graphics.FillRectangle(brush, 0, 528, 900, 39);
            }
            return bitmap;
        });
    }

    private static Image Blank(int width, int height, Color color, int band = 0, [CallerMemberName] string name = null)
    {
        return (Image)Cached(() => Fill(width, height, color, band), name);
    }

    // a dialog's blank background with the close mark where its mouse-click handler closes the dialog
    private static Image Dialog(int width, int height, Rectangle closeMark, [CallerMemberName] string name = null)
    {
        return (Image)Cached(() =>
        {
            var bitmap = Fill(width, height, DialogColor, 30);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (var pen = new Pen(Color.White, 2))
            {
                graphics.DrawLine(pen, closeMark.Left, closeMark.Top, closeMark.Right, closeMark.Bottom);
                graphics.DrawLine(pen, closeMark.Left, closeMark.Bottom, closeMark.Right, closeMark.Top);
            }
            return bitmap;
        }, name);
    }

    private static object Cached(Func<object> make, [CallerMemberName] string name = null)
    {
        lock (cache)
        {
            object item;
            if (!cache.TryGetValue(name, out item))
            {
                item = make();
                cache[name] = item;
            }
            return item;
        }
    }

    private static Bitmap Fill(int width, int height, Color color, int band)
    {
        var bitmap = new Bitmap(width, height);
        bitmap.SetResolution(96, 96);
        using (Graphics graphics = Graphics.FromImage(bitmap))
        {
            graphics.Clear(color);
            if (band > 0)
            {
                using (var brush = new SolidBrush(BandColor))
                {
                    graphics.FillRectangle(brush, 0, 0, width, band);
                }
            }
        }
        return bitmap;
    }

    #endregion
}
