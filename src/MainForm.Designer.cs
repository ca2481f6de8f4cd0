namespace eReader
{
    partial class MainForm
    {
        private System.Windows.Forms.PictureBox _URLPictureBox;
        private System.Windows.Forms.PictureBox _NotNowPictureBox;
        private System.Windows.Forms.PictureBox _InstallUpdatePictureBox;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.ProgressBar _ProgressBar;
        private System.Windows.Forms.PictureBox _backgroundPictureBox;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this._URLPictureBox = new System.Windows.Forms.PictureBox();
            this._NotNowPictureBox = new System.Windows.Forms.PictureBox();
            this._InstallUpdatePictureBox = new System.Windows.Forms.PictureBox();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this._ProgressBar = new System.Windows.Forms.ProgressBar();
            this._backgroundPictureBox = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // _URLPictureBox
            // 
            this._URLPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_URLPictureBox.Image")));
            this._URLPictureBox.Location = new System.Drawing.Point(143, 594);
            this._URLPictureBox.Name = "_URLPictureBox";
            this._URLPictureBox.Size = new System.Drawing.Size(191, 50);
            this._URLPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // _NotNowPictureBox
            // 
            this._NotNowPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_NotNowPictureBox.Image")));
            this._NotNowPictureBox.Location = new System.Drawing.Point(32, 401);
            this._NotNowPictureBox.Name = "_NotNowPictureBox";
            this._NotNowPictureBox.Size = new System.Drawing.Size(170, 70);
            this._NotNowPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._NotNowPictureBox.Click += new System.EventHandler(this._NotNowPictureBox_Click);
            // 
            // _InstallUpdatePictureBox
            // 
            this._InstallUpdatePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_InstallUpdatePictureBox.Image")));
            this._InstallUpdatePictureBox.Location = new System.Drawing.Point(233, 401);
            this._InstallUpdatePictureBox.Name = "_InstallUpdatePictureBox";
            this._InstallUpdatePictureBox.Size = new System.Drawing.Size(216, 70);
            this._InstallUpdatePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this._InstallUpdatePictureBox.Click += new System.EventHandler(this._InstallUpdatePictureBox_Click);
            // 
            // _ProgressBar
            // 
            this._ProgressBar.Location = new System.Drawing.Point(34, 401);
            this._ProgressBar.Name = "_ProgressBar";
            this._ProgressBar.Size = new System.Drawing.Size(415, 70);
            this._ProgressBar.Visible = false;
            // 
            // _backgroundPictureBox
            // 
            this._backgroundPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("_backgroundPictureBox.Image")));
            this._backgroundPictureBox.Location = new System.Drawing.Point(0, 0);
            this._backgroundPictureBox.Name = "_backgroundPictureBox";
            this._backgroundPictureBox.Size = new System.Drawing.Size(480, 696);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(480, 696);
            this.Controls.Add(this._ProgressBar);
            this.Controls.Add(this._URLPictureBox);
            this.Controls.Add(this._NotNowPictureBox);
            this.Controls.Add(this._InstallUpdatePictureBox);
            this.Controls.Add(this._backgroundPictureBox);
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.Text = "RALNELIA eReader";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
