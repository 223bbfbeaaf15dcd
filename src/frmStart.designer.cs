namespace TowersOfSeldenia
{
    partial class frmStart
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mnuMain = new System.Windows.Forms.MainMenu();
            this.mnuSton = new System.Windows.Forms.MenuItem();
            this.mnuLevels = new System.Windows.Forms.MenuItem();
            this.mnuSounds = new System.Windows.Forms.MenuItem();
            this.mnuSoundsEnable = new System.Windows.Forms.MenuItem();
            this.mnuSoundsDisable = new System.Windows.Forms.MenuItem();
            this.mnuHighscores = new System.Windows.Forms.MenuItem();
            this.mnuSeldenia = new System.Windows.Forms.MenuItem();
            this.mnuHelp = new System.Windows.Forms.MenuItem();
            this.mnuOnlineHelp = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.Add(this.mnuSton);
            this.mnuMain.MenuItems.Add(this.mnuLevels);
            this.mnuMain.MenuItems.Add(this.mnuSounds);
            this.mnuMain.MenuItems.Add(this.mnuHighscores);
            this.mnuMain.MenuItems.Add(this.mnuSeldenia);
            this.mnuMain.MenuItems.Add(this.mnuHelp);
            // 
            // mnuSton
            // 
            this.mnuSton.Text = "Game";
            this.mnuSton.Click += new System.EventHandler(this.mnuSton_Click);
            // 
            // mnuLevels
            // 
            this.mnuLevels.Text = "Levels";
            this.mnuLevels.Click += new System.EventHandler(this.mnuLevels_Click);
            // 
            // mnuSounds
            // 
            this.mnuSounds.MenuItems.Add(this.mnuSoundsEnable);
            this.mnuSounds.MenuItems.Add(this.mnuSoundsDisable);
            this.mnuSounds.Text = "Sounds";
            // 
            // mnuSoundsEnable
            // 
            this.mnuSoundsEnable.Text = "Enable Sounds";
            this.mnuSoundsEnable.Click += new System.EventHandler(this.mnuSoundsEnable_Click);
            // 
            // mnuSoundsDisable
            // 
            this.mnuSoundsDisable.Text = "Disable Sounds";
            this.mnuSoundsDisable.Click += new System.EventHandler(this.mnuSoundsDisable_Click);
            // 
            // mnuHighscores
            // 
            this.mnuHighscores.Text = "Highscores";
            this.mnuHighscores.Click += new System.EventHandler(this.mnuHighscores_Click);
            // 
            // mnuSeldenia
            // 
            this.mnuSeldenia.Text = "Seldenia";
            this.mnuSeldenia.Click += new System.EventHandler(this.mnuSeldenia_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.MenuItems.Add(this.mnuOnlineHelp);
            this.mnuHelp.MenuItems.Add(this.mnuAbout);
            this.mnuHelp.Text = "More";
            // 
            // mnuOnlineHelp
            // 
            this.mnuOnlineHelp.Text = "Online Help";
            this.mnuOnlineHelp.Click += new System.EventHandler(this.mnuOnlineHelp_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Text = "About";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // frmStart
            // 
            this.Menu = this.mnuMain;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmStart_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mnuMain;
        private System.Windows.Forms.MenuItem mnuSton;
        private System.Windows.Forms.MenuItem mnuLevels;
        private System.Windows.Forms.MenuItem mnuSounds;
        private System.Windows.Forms.MenuItem mnuSoundsEnable;
        private System.Windows.Forms.MenuItem mnuSoundsDisable;
        private System.Windows.Forms.MenuItem mnuHighscores;
        private System.Windows.Forms.MenuItem mnuSeldenia;
        private System.Windows.Forms.MenuItem mnuHelp;
        private System.Windows.Forms.MenuItem mnuOnlineHelp;
        private System.Windows.Forms.MenuItem mnuAbout;
    }
}
