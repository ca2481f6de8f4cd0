/*
 * Downloads an update cab on a worker thread, writes it to the working directory, shows progress
 * on the form's bar, then opens the downloaded file and closes the form. Clicking the install
 * image starts the thread, and any exception is sent to ReportError, which offers a retry or
 * closes. ReportProgress treats exactly 1 as completion, so the only call that passes 1 comes
 * after the length check.
 */
using System;
using System.Threading;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;

namespace eReader
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Both delegates let Invoke re-enter the same method on the UI thread.
        /// </summary>
        private delegate void ReportProgressDelegate(double p);
        private delegate void ReportErrorDelegate();

        public MainForm()
        {
            InitializeComponent();
        }

        private void _InstallUpdatePictureBox_Click( object sender, EventArgs e )
        {
            Thread newThread = new Thread( DownloadAndInstallUpdate );
            newThread.Start();
        }

        private void DownloadAndInstallUpdate()
        {
            try
            {
                ReportProgress( 0 );

                string cabUrl = "http://downloads.example/download/WinMo/GarviLinInstaller.cab";
                WebRequest request = WebRequest.Create( cabUrl );
                using (WebResponse response = request.GetResponse())
                {
                    Int64 iSize = response.ContentLength;

                    using (FileStream outputStream = File.Create( @".\GarviLinInstaller.cab" ))
                    {
                        Byte[] buffer = new Byte[256];
                        Int32 readCount = 0;
                        Int32 totalRead = 0;

                        // Reads 256-byte chunks until Read returns 0 at the end of the stream.
                        while (0 != (readCount = response.GetResponseStream().Read( buffer, 0, buffer.Length )))
                        {
                            totalRead += readCount;
                            // Only fractions below 1 are sent here, so the installer is never
                            // started mid-download; for example, 512 of 1024 bytes reports 0.5.
                            // When ContentLength is -1 (unknown), totalRead is never below it, so
                            // no progress is shown.
                            if (totalRead < iSize)
                            {
                                ReportProgress( totalRead / (double)iSize );
                            }

                            outputStream.Write( buffer, 0, readCount );
                        }

                        outputStream.Close();
                        response.GetResponseStream().Close();
                        // The check applies only when the server gave a length; a mismatch throws
                        // and leads to the retry dialog.
                        if (iSize >= 0 && totalRead != iSize)
                        {
                            throw new IOException( "The download does not match its reported length." );
                        }
                        ReportProgress( 1 );
                    }
                }
            }
            catch (Exception)
            {
                ReportError();
            }
        }

        private void ReportError()
        {
            if (InvokeRequired)
            {
                // Invoke blocks the worker thread until the dialog is answered on the UI thread.
                Invoke( new ReportErrorDelegate( ReportError ) );
            }
            else
            {
                DialogResult response = MessageBox.Show( "An error occured while downloading the update. Would you like to retry?",
                                                         "Error", 
                                                         MessageBoxButtons.YesNo, 
                                                         MessageBoxIcon.Exclamation, 
                                                         MessageBoxDefaultButton.Button1 );
                if (response == DialogResult.Yes)
                {
                    // A retry starts a new download thread, which creates the file again.
                    _InstallUpdatePictureBox_Click( this, new System.EventArgs() );
                }
                else
                {
                    Close();
                }
            }
        }

        private void ReportProgress( double p )
        {
            if (InvokeRequired)
            {
                Invoke( new ReportProgressDelegate( ReportProgress ), p );
            }
            else
            {
                if (p == 1)
                {
                    _ProgressBar.Visible = false;

                    Process.Start( "GarviLinInstaller.cab" );
                    
                    Close();
                }
                else
                {
                    _ProgressBar.Visible = true;
                    // Scales the fraction to the bar's 0–100 range, so 0.5 becomes 50.
                    _ProgressBar.Value = (int)(p * 100);
                }
            }
        }

        private void _NotNowPictureBox_Click( object sender, EventArgs e )
        {
            Close();
        }
    }
}
