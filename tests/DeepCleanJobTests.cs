using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DuplicateScan;
using Xunit;

[Collection("Environment")]
public class DeepCleanJobTests
{
    private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    private static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, Members).Invoke(target, args);
    }

    private static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", Members).Invoke(control, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void TrialAnalyzeShowsTheNagAndTheCheckedOptionsSelectTheirScanners()
    {
        Ui.Run(() =>
        {
            var form = Ui.ShowMainForm();
            var page = form.Controls.OfType<BRIVOTO.DeepCleaner>().Single();
            Click(form.Controls.Cast<Control>().First(c => c is UserControl && c.Visible).Controls[StringTable.Get(1015278818)]);
            Ui.Pump(300);
            Assert.True(form.Controls.GetChildIndex(page) == 0);

            // Trial: Analyze shows the nag with the figures of the last analysis; its Register choice opens the registration.
            Call(page, "WriteErrorLog", 42, new Size(3 << 20));
            string nag = null;
            bool registration = false;
            Ui.Answer<SplashDialog>(d =>
            {
                nag = string.Join(" ", d.Controls.Cast<Control>().Select(c => c.Text));
                d.Controls.OfType<Button>().First(b => b.Text == TextResources.RegisterButtonText()).PerformClick();
            });
            Ui.Answer<RegistrationForm>(f => { registration = true; f.Close(); });
            ((Button)page.Controls["AnalyzeButton"]).PerformClick();
            File.Delete(Setup.Mutual.DeepCleanErrorsPath);
            Assert.Contains(string.Format("42 items ({0})", new Size(3 << 20).Dynamic(1)), nag);
            Assert.True(registration);
            Assert.False(page.AnalysisWorker.IsBusy);
            Assert.Empty(page.ResultList.Items);

            // With no analysis saved the nag names no figures.
            Ui.Answer<SplashDialog>(d => { nag = string.Join(" ", d.Controls.Cast<Control>().Select(c => c.Text)); d.Close(); });
            ((Button)page.Controls["AnalyzeButton"]).PerformClick();
            Assert.Contains("This tool works in the full version only.", nag);

            // Each option checked alone: the states the page reads into FeatureFlags select that option's scanners,
            // the same ones its context menu selects by the box's name; a risky option asks and stays off on "No".
            var answer = DialogResult.No;
            var answering = new Timer { Interval = 50 };
            answering.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.OfType<ChoiceDialog>().Where(d => d.Visible).ToList())
                    dialog.DialogResult = answer;
            };
            answering.Start();
            var boxes = page.ScanPanel.Controls.OfType<KryptonPanel>().SelectMany(p => p.Controls.OfType<KryptonCheckBox>()).ToList();
            Assert.Equal(53, boxes.Count);
            boxes.ForEach(b => b.Checked = false);
            var risky = boxes.First(b => b.Name == StringTable.Get(1015252497));
            risky.Checked = true;
            Assert.False(risky.Checked);

            answer = DialogResult.Yes;
            var active = (List<Scanner>)page.GetType().GetField("ActiveScanners", Members).GetValue(page);
            var selected = new List<Scanner>();
            foreach (var box in boxes)
            {
                box.Checked = true;
                Assert.True(box.Checked);
                Call(page, "SelectScanners", page.ParseOptions(null));
                var byState = active.ToList();
                Call(page, "SelectScanners", page.ParseOptions(box.Name));
                Assert.NotEmpty(byState);
                Assert.All(byState, s => Assert.EndsWith(box.Text, s.Description));
                Assert.Equal(byState, active);
                selected.AddRange(byState);
                box.Checked = false;
            }
            answering.Stop();
            var all = page.GetType().GetFields(Members).Where(f => typeof(Scanner).IsAssignableFrom(f.FieldType)).Select(f => f.GetValue(page)).ToList();
            Assert.Equal(54, all.Count);
            Assert.Equal(all.Count, selected.Distinct().Count());
            Assert.Equal(selected.Count, selected.Distinct().Count());
            form.Dispose();
        });
    }
}
