using System.Windows.Forms;
using Xunit;

namespace HIDSP15.Tests
{
    public class StartTests
    {
        [Fact]
        public void S1_StartsWithTheModule()
        {
            MainForm form = App.Start();
            try
            {
                Assert.Equal("Wellaro SP12_SP15", form.Text);
                Assert.Equal("SP15", App.Get<Label>(form, "labelTitle").Text);
                Assert.Equal(15, App.Get<int>(form, "SPType"));
                Assert.Equal("0x1c4d", App.Get<ListBox>(form, "VID_List").Items[0]);
                Assert.True(App.Get<TabControl>(form, "tabControl1").Enabled);
                Assert.NotEqual("", App.Get<Label>(form, "labelFWVersion").Text);
                Assert.Equal(new System.Drawing.Size(648, 285), form.Size);
                Assert.True(App.Get<NotifyIcon>(form, "notifyIcon1").Visible);
                Assert.True(Module.Commands() > 10);
            }
            finally { App.Stop(form); }
        }

        [Fact]
        public void S2_StartsWithoutTheModule()
        {
            MainForm form = App.Start(device: false);
            try
            {
                Assert.Equal("", App.Get<Label>(form, "labelTitle").Text);
                Assert.False(App.Get<TabControl>(form, "tabControl1").Enabled);
                Assert.Empty(App.Get<ListBox>(form, "VID_List").Items);
                Assert.Equal(new System.Drawing.Size(648, 285), form.Size);
            }
            finally { App.Stop(form); }
        }
    }
}
