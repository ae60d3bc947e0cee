using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Win32;
using Xunit;

[Collection("Environment")]
public class ToolsJobTests
{
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

    private static Control FrontPage(Form form)
    {
        return form.Controls.Cast<Control>().First(c => c is UserControl && c.Visible);
    }

    private static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", Members).Invoke(control, new object[] { EventArgs.Empty });
        Ui.Pump(300);
    }

    // Answers the folder picker as a user who browsed to the folder and pressed OK.
    private static void AnswerFolder(string folder)
    {
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "DialogForm");
            if (form == null)
                return;
            timer.Stop();
            ((FolderBrowserDialog)form.GetType().GetField("owner", Members).GetValue(form)).SelectedPath = folder;
            form.DialogResult = DialogResult.OK;
        };
        timer.Start();
    }

    [Fact]
    public void BackupListsTheRunEntriesAndRemovesTheSelectedOneAfterConfirmation()
    {
        const string name = "ToolsJobTestEntry";
        using (var run = Registry.CurrentUser.CreateSubKey(RunKey))
            run.SetValue(name, "\"/opt/tools-job/app.exe\" --tray");
        try
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowMainForm();
                Click(FrontPage(form).Controls[StringTable.Get(1015278825)]);
                var page = Assert.IsType<BRIVOTO.Startup>(FrontPage(form));
                var list = (ObjectListView)page.Controls["_itemList"];
                var item = list.Items.Cast<OLVListItem>().Single(i => i.Text == name);
                Assert.Equal(new[] { name, "\"/opt/tools-job/app.exe\" --tray", @"HKCU\" + RunKey }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                item.Selected = true;
                Ui.Answer<ChoiceDialog>(d => d.DialogResult = DialogResult.No);
                Click(page.Controls["_removeButton"]);
                Assert.Contains(list.Items.Cast<OLVListItem>(), i => i.Text == name);

                list.Items.Cast<OLVListItem>().Single(i => i.Text == name).Selected = true;
                Ui.Answer<ChoiceDialog>(d => d.DialogResult = DialogResult.Yes);
                Click(page.Controls["_removeButton"]);
                Assert.DoesNotContain(list.Items.Cast<OLVListItem>(), i => i.Text == name);
                using (var run = Registry.CurrentUser.OpenSubKey(RunKey))
                    Assert.Null(run.GetValue(name));
                form.Dispose();
            });
        }
        finally
        {
            using (var run = Registry.CurrentUser.CreateSubKey(RunKey))
                run.DeleteValue(name, false);
        }
    }

    [Fact]
    public void DuplicatesTabFindsTheCopiesInAFolderAndDeletesTheCheckedOne()
    {
        string folder = Path.Combine(Path.GetTempPath(), "tools-job-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        string original = Path.Combine(folder, "report.txt"), copy = Path.Combine(folder, "sub", "report (copy).txt");
        File.WriteAllText(original, "the same twenty bytes");
        File.WriteAllText(copy, "the same twenty bytes");
        File.WriteAllText(Path.Combine(folder, "other.txt"), "same size, not equal");
        File.WriteAllText(Path.Combine(folder, "unique.txt"), "a file of another size");
        try
        {
            Ui.Run(() =>
            {
                var form = Ui.ShowMainForm();
                Click(FrontPage(form).Controls[StringTable.Get(1015278825)]);
                Click(FrontPage(form).Controls["_duplicatesTabButton"]);
                var page = Assert.IsType<BRIVOTO.Duplicates>(FrontPage(form));
                var list = (ObjectListView)page.Controls["lvFiles"];

                AnswerFolder(folder);
                Click(page.Controls["btnFolder"]);
                Assert.True(Ui.PumpUntil(() => !page.slimBg.IsBusy && list.Items.Count > 0));
                Assert.Equal(new[] { original, copy }, list.Items.Cast<OLVListItem>().Select(i => i.Text));
                Assert.Equal(new[] { false, true }, list.Items.Cast<OLVListItem>().Select(i => i.Checked));

                Ui.Answer<ChoiceDialog>(d => d.DialogResult = DialogResult.Yes);
                Click(page.Controls["btnDelete"]);
                Assert.False(File.Exists(copy));
                Assert.True(File.Exists(original));
                Assert.Empty(list.Items);
                form.Dispose();
            });
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void RestoreTabOpensForATrialUserAndDeleteShowsTheNag()
    {
        Ui.Run(() =>
        {
            var form = Ui.ShowMainForm();
            var restore = form.Controls.OfType<RestorePointView>().Single();
            Click(FrontPage(form).Controls[StringTable.Get(1015278825)]);
            Click(FrontPage(form).Controls["_restoreTabButton"]);
            Assert.Same(restore, FrontPage(form));
            Assert.Empty(restore.RestorePointList.Items);

            Click(restore.Controls[StringTable.ul(1015280641)]);
            Assert.IsType<BRIVOTO.Duplicates>(FrontPage(form));
            Click(FrontPage(form).Controls["btnRestore"]);
            Assert.Same(restore, FrontPage(form));
            Click(restore.Controls[StringTable.ul(1015280696)]);
            Assert.IsType<BRIVOTO.Startup>(FrontPage(form));
            Click(FrontPage(form).Controls["_restoreTabButton"]);

            // Nothing checked: the page asks for a point first; a checked point: the nag, whose Register opens the registration.
            string message = null;
            Ui.Answer<ConfirmDialog>(d => { message = string.Join(" ", d.Controls.Cast<Control>().Select(c => c.Text)); d.Close(); });
            Click(restore.Controls[StringTable.ul(1015280687)]);
            Assert.Contains(TextResources.bsv(), message);

            var point = Activator.CreateInstance(typeof(SystemRestore.RestorePoint), Members, null, new object[] { 7, "Before a driver update", DateTime.Now }, null);
            restore.RestorePointList.AddObject(point);
            restore.RestorePointList.Items[0].Checked = true;
            bool nag = false, registration = false;
            Ui.Answer<SplashDialog>(d =>
            {
                nag = true;
                d.Controls.OfType<Button>().First(b => b.Text == TextResources.RegisterButtonText()).PerformClick();
            });
            Ui.Answer<RegistrationForm>(f => { registration = true; f.Close(); });
            Click(restore.Controls[StringTable.ul(1015280687)]);
            Assert.True(nag);
            Assert.True(registration);
            Assert.False(SettingsStore.GetRegged());
            form.Dispose();
        });
    }
}
