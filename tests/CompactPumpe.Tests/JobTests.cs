using System;
using System.Windows.Forms;
using Xunit;

namespace CompactPumpe.Tests
{
    public class JobTests
    {
        [Fact]
        public void Start_opens_offline_with_the_tabs_locked()
        {
            using (App app = new App(plugged: false))
            {
                App.Wait(1500);
                Assert.False(app.Get<bool>("deviceOnline"));
                Assert.False(app.Get<StyleButton>("btnParameter").Visible);
                Assert.False(app.Get<StyleButton>("btnService").Visible);
                Assert.False(app.Get<Pabo.Calendar.MonthCalendar>("monthCalendar2").Enabled);
            }
        }

        [Fact]
        public void Connection_reads_and_shows_the_tool_data()
        {
            using (App app = new App())
            {
                Assert.Equal("210345", app.Get<TextBox>("txtSerial").Text);
                Assert.Equal("SIMFW V1.75", app.Get<TextBox>("txtFWVersion").Text);
                Assert.Equal("STILO 300   ", app.Get<TextBox>("PRM_txtDevName").Text);
                Assert.Equal(app.Register(CommandSet.OperatingCounter).ToString(), app.Get<TextBox>("txtOperatingCounter").Text);
            }
        }
    }
}
