using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using eReader;
using Xunit;

public class MainFormTests
{
    static void Click( Control control )
    {
        typeof(Control).GetMethod( "OnClick", BindingFlags.Instance | BindingFlags.NonPublic )
                       .Invoke( control, new object[] { EventArgs.Empty } );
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
}
