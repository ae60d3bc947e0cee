using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class StartJobTests
{
    private static Control FrontPage(Form form)
    {
        return form.Controls.Cast<Control>().First(c => c is UserControl && c.Visible);
    }

    private static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
    }

    [Fact]
    public void StartsOnHomeAndEachMenuLabelBringsItsPageToTheFront()
    {
        Ui.Run(() =>
        {
            var form = Ui.ShowMainForm();
            Assert.IsType<StatusPanel>(FrontPage(form));
            Assert.Contains("Trial", form.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).Select(c => c.Text).First(t => t.Contains(" · ")));

            var menu = new[]
            {
                Tuple.Create(1015278818, typeof(BRIVOTO.DeepCleaner)),
                Tuple.Create(1015278825, typeof(BRIVOTO.Startup)),
                Tuple.Create(1015278736, typeof(OptionsPanel)),
                Tuple.Create(1015278843, typeof(CleanupPanel)),
                Tuple.Create(1015278796, typeof(StatusPanel)),
            };
            foreach (var item in menu)
            {
                Click(FrontPage(form).Controls[StringTable.Get(item.Item1)]);
                Ui.Pump(300);
                Assert.IsType(item.Item2, FrontPage(form));
            }
            form.Dispose();
        });
    }
}
