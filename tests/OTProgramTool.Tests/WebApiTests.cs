using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace OTProgramTool.Tests
{
    /// <summary>
    /// The local web API: the server answers with the responder's string and a prefix already
    /// taken throws HttpListenerException (MainForm's fallback depends on it); the program started
    /// with webApi on answers its status texts and selects a model.
    /// </summary>
    public class WebApiTests
    {
        [Fact]
        public void RequestIsAnsweredWithResponderString()
        {
            string prefix = "http://localhost:" + CloudServer.FreePort() + "/";
            new WebServer(request => "Gerät " + request.RawUrl, prefix).Run();

            using (WebClient client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                Assert.Equal("Gerät /combox_status", client.DownloadString(prefix + "combox_status"));
            }
            Assert.Throws<HttpListenerException>(() => new WebServer(request => "", prefix));
        }

        /// <summary>
        /// The answer is made through Invoke on the form's thread, so this thread pumps messages
        /// until the answer is in.
        /// </summary>
        private static string Request(string path)
        {
            using (WebClient client = new WebClient())
            {
                Task<string> answer = client.DownloadStringTaskAsync("http://localhost:8000/" + path);
                while (!answer.Wait(10))
                {
                    Application.DoEvents();
                }
                return answer.Result;
            }
        }

        [Fact]
        public void ProgramAnswersStatusTextsAndSelectsModel()
        {
            Properties.Settings.Default.webApi = true;
            try
            {
                using (MainForm form = MainFormTests.Start())
                {
                    // Invoke needs the window; no detection poll changes the status texts meanwhile
                    System.IntPtr handle = form.Handle;
                    MainFormTests.Get<Timer>(form, "timerDetect").Stop();
                    MainFormTests.Get<ToolStripStatusLabel>(form, "statusLabelComboxStatus").Text = StringRes.Status_ToolReady;
                    MainFormTests.Get<ToolStripStatusLabel>(form, "statusLabelDriverStatus").Text = StringRes.Status_DriverReady;

                    Assert.Equal(StringRes.Status_ToolReady, Request("combox_status"));
                    Assert.Equal(StringRes.Status_DriverReady, Request("driver_status"));
                    Assert.Contains("OK", Request("select_driver/1"));
                    Assert.Equal(1, MainFormTests.Get<ComboBox>(form, "cbboxOTModels").SelectedIndex);
                    form.Profile.Modified = false;
                }
            }
            finally
            {
                // saved, because choosing a model saves the settings (with webApi on)
                Properties.Settings.Default.webApi = false;
                Properties.Settings.Default.Save();
            }
        }
    }
}
