namespace PackageInstaller
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.BluePanel = new System.Windows.Forms.Panel();
            this.TextHeader = new System.Windows.Forms.TextBox();
            this.TextBblock = new System.Windows.Forms.TextBox();
            this.FooterPanel = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnInstall = new System.Windows.Forms.Button();
            this.textBoxAct = new System.Windows.Forms.TextBox();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.FooterPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BluePanel
            // 
            this.BluePanel.BackColor = System.Drawing.SystemColors.Control;
            this.BluePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BluePanel.BackgroundImage")));
            this.BluePanel.ForeColor = System.Drawing.SystemColors.Control;
            this.BluePanel.Location = new System.Drawing.Point(0, 0);
            this.BluePanel.Name = "BluePanel";
            this.BluePanel.Size = new System.Drawing.Size(175, 400);
            this.BluePanel.TabIndex = 1;
            // 
            // TextHeader
            // 
            this.TextHeader.BackColor = System.Drawing.Color.White;
            this.TextHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TextHeader.ForeColor = System.Drawing.Color.Black;
            this.TextHeader.Location = new System.Drawing.Point(176, 0);
            this.TextHeader.Name = "TextHeader";
            this.TextHeader.ReadOnly = true;
            this.TextHeader.Size = new System.Drawing.Size(307, 19);
            this.TextHeader.TabIndex = 0;
            this.TextHeader.Text = "  Welcome to Galileo scripts setup.";
            // 
            // TextBblock
            // 
            this.TextBblock.BackColor = System.Drawing.SystemColors.Window;
            this.TextBblock.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBblock.Location = new System.Drawing.Point(176, 19);
            this.TextBblock.Multiline = true;
            this.TextBblock.Name = "TextBblock";
            this.TextBblock.ReadOnly = true;
            this.TextBblock.Size = new System.Drawing.Size(307, 170);
            this.TextBblock.TabIndex = 2;
            this.TextBblock.Text = resources.GetString("TextBblock.Text");
            this.TextBblock.TextChanged += new System.EventHandler(this.TextBblock_TextChanged);
            // 
            // FooterPanel
            // 
            this.FooterPanel.BackColor = System.Drawing.Color.LightGray;
            this.FooterPanel.Controls.Add(this.btnCancel);
            this.FooterPanel.Controls.Add(this.btnInstall);
            this.FooterPanel.Location = new System.Drawing.Point(0, 400);
            this.FooterPanel.Name = "FooterPanel";
            this.FooterPanel.Size = new System.Drawing.Size(483, 63);
            this.FooterPanel.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(380, 18);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnInstall
            // 
            this.btnInstall.Location = new System.Drawing.Point(275, 18);
            this.btnInstall.Name = "btnInstall";
            this.btnInstall.Size = new System.Drawing.Size(75, 23);
            this.btnInstall.TabIndex = 0;
            this.btnInstall.Text = "Install";
            this.btnInstall.UseVisualStyleBackColor = true;
            this.btnInstall.Click += new System.EventHandler(this.btnInstall_Click);
            // 
            // textBoxAct
            // 
            this.textBoxAct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxAct.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxAct.Location = new System.Drawing.Point(176, 188);
            this.textBoxAct.Multiline = true;
            this.textBoxAct.Name = "textBoxAct";
            this.textBoxAct.Size = new System.Drawing.Size(307, 212);
            this.textBoxAct.TabIndex = 2;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 465);
            this.Controls.Add(this.textBoxAct);
            this.Controls.Add(this.FooterPanel);
            this.Controls.Add(this.TextBblock);
            this.Controls.Add(this.TextHeader);
            this.Controls.Add(this.BluePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Install Galileo Scripts";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Click += new System.EventHandler(this.MainForm_Click);
            this.FooterPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel BluePanel;
        private System.Windows.Forms.TextBox TextHeader;
        private System.Windows.Forms.TextBox TextBblock;
        private System.Windows.Forms.Panel FooterPanel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnInstall;
        private System.Windows.Forms.TextBox textBoxAct;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
    }
}
