namespace CoinGazua
{
    partial class DetailForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailForm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonAddCoin = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRemoveCoin = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.PanelStatus = new System.Windows.Forms.Panel();
            this.TrackOpacity = new System.Windows.Forms.TrackBar();
            this.PanelUserControl = new CoinGazua.ScrollablePanel();
            this.toolStrip1.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.PanelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackOpacity)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.Black;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonAddCoin,
            this.toolStripButtonRemoveCoin,
            this.toolStripButtonExit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(289, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStrip1_MouseDown);
            // 
            // toolStripButtonAddCoin
            // 
            this.toolStripButtonAddCoin.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonAddCoin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonAddCoin.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAddCoin.Image")));
            this.toolStripButtonAddCoin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAddCoin.Name = "toolStripButtonAddCoin";
            this.toolStripButtonAddCoin.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonAddCoin.Text = "Add Coin";
            this.toolStripButtonAddCoin.Click += new System.EventHandler(this.toolStripButtonAddCoin_Click);
            // 
            // toolStripButtonRemoveCoin
            // 
            this.toolStripButtonRemoveCoin.BackColor = System.Drawing.Color.Transparent;
            this.toolStripButtonRemoveCoin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRemoveCoin.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRemoveCoin.Image")));
            this.toolStripButtonRemoveCoin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemoveCoin.Name = "toolStripButtonRemoveCoin";
            this.toolStripButtonRemoveCoin.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonRemoveCoin.Text = "Remove Coin";
            this.toolStripButtonRemoveCoin.Visible = false;
            this.toolStripButtonRemoveCoin.Click += new System.EventHandler(this.toolStripButtonRemoveCoin_Click);
            // 
            // toolStripButtonExit
            // 
            this.toolStripButtonExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButtonExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExit.Image")));
            this.toolStripButtonExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExit.Name = "toolStripButtonExit";
            this.toolStripButtonExit.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonExit.Text = "Exit";
            this.toolStripButtonExit.Click += new System.EventHandler(this.toolStripButtonExit_Click);
            // 
            // toolStripContainer1
            // 
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(289, 584);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(289, 609);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // PanelStatus
            // 
            this.PanelStatus.BackColor = System.Drawing.Color.Black;
            this.PanelStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelStatus.Controls.Add(this.TrackOpacity);
            this.PanelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelStatus.Location = new System.Drawing.Point(0, 584);
            this.PanelStatus.Name = "PanelStatus";
            this.PanelStatus.Size = new System.Drawing.Size(289, 25);
            this.PanelStatus.TabIndex = 4;
            // 
            // TrackOpacity
            // 
            this.TrackOpacity.LargeChange = 1;
            this.TrackOpacity.Location = new System.Drawing.Point(182, 1);
            this.TrackOpacity.Maximum = 8;
            this.TrackOpacity.Name = "TrackOpacity";
            this.TrackOpacity.Size = new System.Drawing.Size(93, 45);
            this.TrackOpacity.TabIndex = 0;
            this.TrackOpacity.TickStyle = System.Windows.Forms.TickStyle.None;
            this.TrackOpacity.Scroll += new System.EventHandler(this.TrackOpacity_Scroll);
            // 
            // PanelUserControl
            // 
            this.PanelUserControl.Location = new System.Drawing.Point(12, 39);
            this.PanelUserControl.Name = "PanelUserControl";
            this.PanelUserControl.ScrollY = 0;
            this.PanelUserControl.Size = new System.Drawing.Size(264, 534);
            this.PanelUserControl.TabIndex = 3;
            // 
            // DetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(289, 609);
            this.ControlBox = false;
            this.Controls.Add(this.PanelStatus);
            this.Controls.Add(this.PanelUserControl);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DetailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Gazua";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DetailForm_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.PanelStatus.ResumeLayout(false);
            this.PanelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TrackOpacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonAddCoin;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemoveCoin;
        private ScrollablePanel PanelUserControl;
        private System.Windows.Forms.ToolStripButton toolStripButtonExit;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.Panel PanelStatus;
        private System.Windows.Forms.TrackBar TrackOpacity;
    }
}
