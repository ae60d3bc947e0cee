using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DuplicateScan;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// J9, the Settings pages as MainForm joins them: the Settings menu label opens tab 4, the column labels lead to the
/// other tabs, and what the tabs save is what the scan, the ignore list and the Run key then hold.
/// </summary>
[Collection("Environment")]
public class SettingsJobTests
{
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    private static T Field<T>(object target, string name)
    {
        return (T)target.GetType().GetField(name, Members).GetValue(target);
    }

    private static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", Members).Invoke(control, new object[] { EventArgs.Empty });
    }

    private static void MouseClick(Control control)
    {
        typeof(Control).GetMethod("OnMouseClick", Members).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
    }

    private static Control FrontPage(Form form)
    {
        return form.Controls.Cast<Control>().First(c => c is UserControl && c.Visible);
    }

    private static OptionsPanel OpenSettings(MainForm form)
    {
        Click(FrontPage(form).Controls[StringTable.Get(1015278736)]);
        Ui.Pump(300);
        return Assert.IsType<OptionsPanel>(FrontPage(form));
    }

    private static bool FirefoxCookiesRead(MainForm form)
    {
        bool read = false;
        Scanner.ScanStartedEventHandler started = s => read = true;
        form.FirefoxCookieScanner.ScanStarted += started;
        form.ScanPage.BeginCleanupScan();
        Assert.True(Ui.PumpUntil(() => !Field<Thread>(form.ScanPage, "ScanThread").IsAlive, 60000));
        form.FirefoxCookieScanner.ScanStarted -= started;
        return read;
    }

    [Fact]
    public void EachTabLeadsToEachTabAndTheCookieCategorySavedOnTabOneIsWhatTheNextScanReads()
    {
        bool before = SettingsStore.GetCookiesFirefox();
        Ui.Run(() =>
        {
            var form = Ui.ShowMainForm();
            var tab4 = OpenSettings(form);
            var tab1 = form.Controls.OfType<OptionsPage>().Single();
            var tab2 = form.Controls.OfType<SettingsPanel>().Single();
            var tab3 = form.Controls.OfType<InfoPanel>().Single();
            var columns = new[]
            {
                new Control[] { null, tab1.ColumnHeader2, tab1.ColumnHeader3, tab1.ColumnHeader4 },
                new Control[] { tab2.zeroOptionLabel, null, tab2.twoOptionLabel, tab2.threeOptionLabel },
                new Control[] { tab3.ColumnOneLabel, tab3.ColumnTwoLabel, null, tab3.ColumnFourLabel },
                new Control[] { tab4.ColumnOneLabel, tab4.ColumnTwoLabel, tab4.ColumnThreeLabel, null },
            };
            var tabs = new Control[] { tab1, tab2, tab3, tab4 };
            for (int from = 0; from < 4; from++)
                for (int to = 0; to < 4; to++)
                {
                    if (to == from)
                        continue;
                    form.ShowPage((NavigationTarget)from);
                    Assert.Same(tabs[from], FrontPage(form));
                    MouseClick(columns[from][to]);
                    Assert.Same(tabs[to], FrontPage(form));
                }

            MouseClick(tab4.ColumnOneLabel);
            var firefox = Field<KryptonCheckBox>(tab1, "FirefoxCookiesCheckBox");
            firefox.Checked = false;
            Click(Field<Control>(tab1, "SaveButton"));
            Assert.False(FirefoxCookiesRead(form));

            firefox.Checked = true;
            Click(Field<Control>(tab1, "SaveButton"));
            Assert.True(FirefoxCookiesRead(form));
            form.Dispose();
        });
        SettingsStore.SetCookiesFirefox(before);
    }

    [Fact]
    public void IgnoreListEntryAddedOnTabTwoIsKeptAndRemoveTakesItOut()
    {
        string before = SettingsStore.GetExclusionList();
        string key = @"Software\SettingsJobTests" + Guid.NewGuid().ToString("N");
        string entry = @"HKEY_CURRENT_USER\" + key;
        Ui.Run(() =>
        {
            var form = Ui.ShowMainForm();
            MouseClick(OpenSettings(form).ColumnTwoLabel);
            var tab2 = Assert.IsType<SettingsPanel>(FrontPage(form));
            var list = Field<KryptonListBox>(tab2, "RulesListBox");

            Ui.Answer<NewEntryForm>(d =>
            {
                Field<KryptonComboBox>(d, "typeComboBox").SelectedIndex = 1;
                Field<KryptonTextBox>(d, "valueTextBox").Text = key;
                Click(Field<Control>(d, "okButton"));
            });
            Click(Field<Control>(tab2, "btnAdd"));
            Assert.Contains(entry, list.Items.Cast<KryptonListItem>().Select(i => i.ShortText));
            Assert.Contains(entry + SettingsStore.ExclusionSeparator(), new BRIVOTO.Properties.Settings().ExclusionList);

            list.SelectedIndex = list.Items.Cast<KryptonListItem>().ToList().FindIndex(i => i.ShortText == entry);
            Ui.Answer<ChoiceDialog>(d => d.DialogResult = DialogResult.Yes);
            Click(Field<Control>(tab2, "btnRemove"));
            Assert.DoesNotContain(entry, list.Items.Cast<KryptonListItem>().Select(i => i.ShortText));
            Assert.DoesNotContain(entry, new BRIVOTO.Properties.Settings().ExclusionList);
            form.Dispose();
        });
        SettingsStore.SetExclusionList(before);
    }

    [Fact]
    public void LaunchAtStartupSavedOnTabFourWritesAndRemovesTheRunValue()
    {
        const string run = @"HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run";
        bool before = SettingsStore.GetLaunchAtStartup();
        Ui.Run(() =>
        {
            var form = Ui.ShowMainForm();
            var tab4 = OpenSettings(form);
            var save = Field<Control>(tab4, "saveButton");

            tab4.StartupCheckBox.Checked = true;
            Click(save);
            Assert.True(SettingsStore.GetLaunchAtStartup());
            Assert.Equal("\"" + typeof(MainForm).Assembly.Location + "\"", Registry.GetValue(run, Setup.LabelSetup.LabelNameNoSpace, null));

            tab4.StartupCheckBox.Checked = false;
            Click(save);
            Assert.False(SettingsStore.GetLaunchAtStartup());
            Assert.Null(Registry.GetValue(run, Setup.LabelSetup.LabelNameNoSpace, null));
            form.Dispose();
        });
        SettingsStore.SetLaunchAtStartup(before);
    }

    [Fact]
    public void TabFourRebuildsTheDiscountTaskFromTheStoredTaskStateItThenSaves()
    {
        string product = @"HKEY_CURRENT_USER\Software\" + Setup.LabelSetup.LabelNameNoSpace;
        bool before = SettingsStore.GetShowOffer();
        SettingsStore.SetShowOffer(false);
        Ui.Run(() =>
        {
            var form = Ui.ShowMainForm();
            Registry.SetValue(product, "PCCleanerRun", "True");
            OpenSettings(form);
            Assert.True(SettingsStore.GetShowOffer());
            Assert.Equal("True", Registry.GetValue(product, "PCCleanerRun", null));
            form.Dispose();
        });
        SettingsStore.SetShowOffer(before);
        Registry.SetValue(product, "PCCleanerRun", before.ToString());
    }
}
