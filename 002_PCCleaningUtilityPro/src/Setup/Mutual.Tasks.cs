using System;
using System.Reflection;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;

namespace Setup
{
    public static partial class Mutual
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        private const string DiscountTaskValue = "PCCleanerRun";

        public static void EnableDisableOnStartup(bool enable, string exePath)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RunKey))
                {
                    if (enable)
                    {
                        key.SetValue(LabelSetup.LabelNameNoSpace, "\"" + exePath + "\"");
                    }
                    else
                    {
                        key.DeleteValue(LabelSetup.LabelNameNoSpace, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        public static void SchedulePopup(string exePath, int hour, bool showSplash, bool regged)
        {
            ScheduleTask(LabelSetup.LabelNameNoSpace + "Popup", showSplash && !regged, DateTime.Today.AddHours(hour), true,
                exePath, StringTable.Get(1015283502), null);
        }

        public static void SchedulePopup4Before(string exePath, int hour, bool showSplash, bool regged)
        {
            ScheduleTask(LabelSetup.LabelNameNoSpace + "Popup4Before", showSplash && !regged, DateTime.Today.AddHours(hour - 4), true,
                exePath, StringTable.Get(1015283502), null);
        }

        public static void DiscountTask(DateTime installDate, bool showOffer, bool regged)
        {
            ScheduleTask(LabelSetup.LabelNameNoSpace + "Discount", showOffer && !regged, installDate.AddDays(7), false,
                Assembly.GetExecutingAssembly().Location, StringTable.Get(1015283490), null);
            try
            {
                Registry.SetValue(ProductKey, DiscountTaskValue, (showOffer && !regged).ToString());
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }

        public static void CreatePushPopupTask(DateTime time, string guid, string image, string link)
        {
            ScheduleTask(LabelSetup.LabelNameNoSpace + "Push" + guid, true, time, false,
                "rundll32.exe", "url.dll,FileProtocolHandler " + link, image);
        }

        private static void ScheduleTask(string name, bool create, DateTime start, bool daily, string program, string arguments, string documentation)
        {
            try
            {
                if (!IsWindowsNt)
                {
                    throw new PlatformNotSupportedException("Windows Task Scheduler is not available: " + name);
                }
                using (TaskService service = new TaskService())
                {
                    service.RootFolder.DeleteTask(name, false);
                    if (!create)
                    {
                        return;
                    }
                    TaskDefinition task = service.NewTask();
                    task.RegistrationInfo.Description = LabelSetup.LabelName;
                    task.RegistrationInfo.Documentation = documentation;
                    task.Triggers.Add(daily ? (Trigger)new DailyTrigger { StartBoundary = start } : new TimeTrigger(start));
                    task.Actions.Add(new ExecAction(program, arguments));
                    service.RootFolder.RegisterTaskDefinition(name, task);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex.Message);
            }
        }
    }
}
