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
    public void DuplicatesTabFindsTheCopiesInAFolderAndDeletesOnlyTheCheckedOnes()
    {
        string folder = Path.Combine(Path.GetTempPath(), "tools-job-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        string original = Path.Combine(folder, "report.txt"), copy = Path.Combine(folder, "sub", "report (copy).txt"), copy2 = Path.Combine(folder, "report (copy 2).txt"), kept = Path.Combine(folder, "sub", "report (kept).txt");
        foreach (string path in new[] { original, copy, copy2, kept })
            File.WriteAllText(path, "the same twenty bytes");
        File.WriteAllText(Path.Combine(folder, "other.txt"), "same size, not equal!");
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
                Func<OLVListItem[]> items = () => list.Items.Cast<OLVListItem>().ToArray();

                AnswerFolder(folder);
                Click(page.Controls["btnFolder"]);
                Assert.True(Ui.PumpUntil(() => !page.slimBg.IsBusy && list.Items.Count > 0));
                Assert.Equal(original, items()[0].Text);
                Assert.Equal(new[] { copy2, copy, kept }, items().Skip(1).Select(i => i.Text).OrderBy(t => t));
                Assert.Equal(new[] { false, true, true, true }, items().Select(i => i.Checked));

                // The copies the user unticks are kept, and stay unticked in the rebuilt list.
                foreach (OLVListItem item in items().Where(i => i.Text == kept || i.Text == copy2))
                    item.Checked = false;
                Ui.Answer<ChoiceDialog>(d => d.DialogResult = DialogResult.Yes);
                Click(page.Controls["btnDelete"]);
                Assert.False(File.Exists(copy));
                Assert.True(File.Exists(original) && File.Exists(copy2) && File.Exists(kept));
                Assert.Equal(original, items()[0].Text);
                Assert.Equal(new[] { copy2, kept }, items().Skip(1).Select(i => i.Text).OrderBy(t => t));
                Assert.Equal(new[] { false, false, false }, items().Select(i => i.Checked));

                // Both go in one delete.
                items()[1].Checked = items()[2].Checked = true;
                Ui.Answer<ChoiceDialog>(d => d.DialogResult = DialogResult.Yes);
                Click(page.Controls["btnDelete"]);
                Assert.False(File.Exists(copy2) || File.Exists(kept));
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
    public void TempDumpsInNestedFoldersAreListedOnceEach()
    {
        string folder = Path.Combine(Path.GetTempPath(), "tools-dumps-" + Guid.NewGuid().ToString("N"));
        string[] dumps = { Path.Combine(folder, "a.dmp"), Path.Combine(folder, "sub", "deeper", "b.dmp") };
        Directory.CreateDirectory(Path.Combine(folder, "sub", "deeper"));
        foreach (string dump in dumps)
            File.WriteAllText(dump, "dump");
        try
        {
            Assert.Equal(dumps, new DiskFileScanner().GetTempFiles().Select(f => f.FileName).Where(f => f.StartsWith(folder)).OrderBy(f => f));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void RestoreTabShowsATrialUserTheNagInsteadOfThePage()
    {
        Ui.Run(() =>
        {
            var form = Ui.ShowMainForm();
            Click(FrontPage(form).Controls[StringTable.Get(1015278825)]);
            var startup = FrontPage(form);
            bool nag = false, registration = false;
            Ui.Answer<SplashDialog>(d =>
            {
                nag = true;
                d.Controls.OfType<Button>().First(b => b.Text == TextResources.LaterText()).PerformClick();
            });
            Click(startup.Controls["_restoreTabButton"]);
            Assert.True(nag);
            Assert.Same(startup, FrontPage(form));

            Click(startup.Controls["_duplicatesTabButton"]);
            var duplicates = Assert.IsType<BRIVOTO.Duplicates>(FrontPage(form));
            Ui.Answer<SplashDialog>(d => d.Controls.OfType<Button>().First(b => b.Text == TextResources.RegisterButtonText()).PerformClick());
            Ui.Answer<RegistrationForm>(f => { registration = true; f.Close(); });
            Click(duplicates.Controls["btnRestore"]);
            Assert.True(registration);
            Assert.Same(duplicates, FrontPage(form));
            Assert.False(SettingsStore.GetRegged());
            form.Dispose();
        });
    }
}
