/*
 * Runs the real entry point, then checks fmMain's closing prompt, which depends on the state of
 * the shared SessionManager singleton.
 */
using System.Linq;
using System.Windows.Forms;
using MITEZA_MSG_001;
using MITEZA_SESSION_002;
using MITEZA_SESSION_002.Database;
using SOLRIBEX.Settings;
using Xunit;

namespace SOLRIBEX.Tests
{
    public class StartTests : RegistryScope
    {
        [Fact]
        public void StartShowsTheMainWindowAfterStartUp()
        {
            fmMain shown = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    shown = Application.OpenForms.OfType<fmMain>().FirstOrDefault(f => f.Visible);
                    if (shown == null)
                        return;
                    timer.Stop();
                    shown.Close();
                };
                timer.Start();
                // Main blocks in Application.Run until fmMain closes. The timer ticks inside that
                // loop every 100 ms and closes the first visible fmMain, which lets Main return.
                typeof(fmMain).Assembly.EntryPoint.Invoke(null, null);
            }

            Assert.NotNull(shown);
            // After startup the configuration uses database.sqlite, the TDS units hold only
            // Temp_1, and no chart colours are loaded.
            Assert.Equal("database.sqlite", Configuration.FileName);
            Assert.Equal(Globals.Channels.Temp_1, Assert.Single(Units.TdsUnits).Channel);
            Assert.Empty(shown.ChartColors);
        }

        [Fact]
        public void CloseWithAnActiveSessionAsksAndOnlyYesCloses()
        {
            var form = new fmMain();
            form.Show();
            SessionManager.Instance().openSession();

            // Answering No must cancel the close, leaving the form alive and the session active.
            // Answering Yes then closes the form and ends the session.
            using (var no = new DialogAnswer(f => f is FormMessageBox, DialogResult.No))
            {
                form.Close();
                Assert.Single(no.Answered);
            }
            Assert.False(form.IsDisposed);
            Assert.Equal(eSessionStates.STATE_ACTIVE, SessionManager.Instance().getState());

            using (new DialogAnswer(f => f is FormMessageBox, DialogResult.Yes))
                form.Close();
            Assert.True(form.IsDisposed);
            Assert.Equal(eSessionStates.STATE_INACTIVE, SessionManager.Instance().getState());
        }

        [Fact]
        public void CloseWithoutASessionDoesNotAsk()
        {
            // Closes any session a previous test left open, since SessionManager is shared and an
            // active session would trigger the prompt.
            SessionManager.Instance().closeSession();
            var form = new fmMain();
            form.Show();

            using (var no = new DialogAnswer(f => f is FormMessageBox, DialogResult.No))
            {
                form.Close();
                Assert.Empty(no.Answered);
            }
            Assert.True(form.IsDisposed);
        }
    }
}
