/*
 * Tests for MainForm that drive its picture-box buttons the way a user would. The update tests
 * start nginx in a fresh temp folder and point WebRequest's global default proxy at it. They then
 * run the form in a real message loop, where a timer answers each message box that opens. Both
 * update tests rely on process-wide state: the proxy setting and the cab file in the working
 * directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using eReader;
using Xunit;

public class MainFormTests
{
    /// <summary>
    /// Relative to the host's downloads folder; the downloaded copy is expected under the bare file
    /// name in the working directory.
    /// </summary>
    const string CabPath = "download/WinMo/GarviLinInstaller.cab";

    static void Click( Control control )
    {
        // PictureBox has no PerformClick, so reflection calls the protected OnClick, which raises
        // the Click event.
        typeof(Control).GetMethod( "OnClick", BindingFlags.Instance | BindingFlags.NonPublic )
                       .Invoke( control, new object[] { EventArgs.Empty } );
    }

    // Starts the stand-in update host on 127.0.0.1:8080, serving the returned folder's downloads/.
    static Process StartUpdateHost( out string prefix )
    {
        prefix = Path.Combine( Path.GetTempPath(), Guid.NewGuid().ToString() );
        Directory.CreateDirectory( Path.Combine( prefix, "downloads/download/WinMo" ) );
        string conf = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "update-server.conf" );
        // -p makes the temp folder nginx's prefix, and -e stderr sends its error log to standard
        // error.
        Process host = Process.Start( new ProcessStartInfo( "nginx", "-p " + prefix + "/ -c " + conf + " -e stderr" ) { UseShellExecute = false } );
        // Polls up to 50 times at 100 ms intervals, about 5 seconds, until the port accepts
        // connections; if it never does, the test goes on and fails later.
        for (int i = 0; i < 50; i++)
        {
            try { new TcpClient( "127.0.0.1", 8080 ).Close(); break; }
            catch (SocketException) { Thread.Sleep( 100 ); }
        }
        // WebRequest calls that set no proxy of their own now go through the local host, whatever
        // host name their URL names.
        WebRequest.DefaultWebProxy = new WebProxy( "http://127.0.0.1:8080" );
        return host;
    }

    // Runs the form as the program does, clicks Install update once it shows, and answers each
    // message box that opens by clicking the button that answer() names, as a user would; closes
    // the form if it is still open with no message box after 20 seconds.
    static void RunInstallingUpdate( MainForm form, Func<DialogResult> answer )
    {
        // The click is deferred to Shown so that it runs inside the loop started by
        // Application.Run.
        form.Shown += ( s, e ) => Click( form.Controls["_InstallUpdatePictureBox"] );
        Form answered = null;
        Stopwatch clock = Stopwatch.StartNew();
        using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
        {
            timer.Tick += ( s, e ) =>
            {
                // Skipping the box already answered keeps a box that is still closing from being
                // clicked twice.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault( f => f != form && f != answered );
                if (box == null)
                {
                    // Closing the form ends Application.Run, so a stuck test returns instead of
                    // hanging.
                    if (clock.Elapsed.TotalSeconds > 20) form.Close();
                    return;
                }
                answered = box;
                DialogResult result = answer();
                // The button text must equal the enum name, such as Yes or No; First throws if no
                // button matches.
                box.Controls.OfType<Button>().First( b => b.Text == result.ToString() ).PerformClick();
            };
            timer.Start();
            Application.Run( form );
        }
    }

    [Fact]
    public void StartShowsTheFourPicturesAndHidesTheProgressBar()
    {
        using (MainForm form = new MainForm())
        {
            form.Show();
            foreach (string name in new[] { "_URLPictureBox", "_NotNowPictureBox", "_InstallUpdatePictureBox", "_backgroundPictureBox" })
            {
                Assert.NotNull( ((PictureBox)form.Controls[name]).Image );
            }
            Assert.False( form.Controls["_ProgressBar"].Visible );
        }
    }

    [Fact]
    public void NotNowClosesTheForm()
    {
        MainForm form = new MainForm();
        form.Show();
        Click( form.Controls["_NotNowPictureBox"] );
        Assert.True( form.IsDisposed );
    }

    [Fact]
    public void InstallUpdateDownloadsTheCabIntoTheWorkingDirectoryWithProgress()
    {
        string prefix;
        using (Process host = StartUpdateHost( out prefix ))
        {
            byte[] cab = new byte[200000];
            // The fixed seed makes the file content the same on every run.
            new Random( 1 ).NextBytes( cab );
            File.WriteAllBytes( Path.Combine( prefix, "downloads", CabPath ), cab );
            // Removes any earlier copy so the assertion can only pass on a fresh download.
            File.Delete( "GarviLinInstaller.cab" );
            MainForm form = new MainForm();
            bool progressShown = false;
            // The |= keeps a true once the bar has shown, even if it is hidden again later.
            form.Controls["_ProgressBar"].VisibleChanged += ( s, e ) => progressShown |= ((Control)s).Visible;

            RunInstallingUpdate( form, () => DialogResult.No );
            host.Kill();

            Assert.True( progressShown );
            Assert.Equal( cab, File.ReadAllBytes( "GarviLinInstaller.cab" ) );
        }
    }

    [Fact]
    public void FailedDownloadOffersRetryUntilNo()
    {
        string prefix;
        using (Process host = StartUpdateHost( out prefix ))
        {
            MainForm form = new MainForm();
            int prompts = 0;

            // No cab is placed, so the download fails; the first prompt answers Yes to retry, and
            // the second answers No, giving two prompts.
            RunInstallingUpdate( form, () => ++prompts == 1 ? DialogResult.Yes : DialogResult.No );
            host.Kill();

            Assert.Equal( 2, prompts );
            Assert.True( form.IsDisposed );
        }
    }
}
