namespace CoinGazua
{
    partial class UserControl2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControl2));
            this.LabelMarket = new System.Windows.Forms.Label();
            this.LabelCoinChangePrice = new System.Windows.Forms.Label();
            this.LabelCoinSymbol = new System.Windows.Forms.Label();
            this.LabelCoinChangeRate = new System.Windows.Forms.Label();
            this.LabelCoinPrice = new System.Windows.Forms.Label();
            this.PictureAlarm = new System.Windows.Forms.PictureBox();
            this.LabelExchange = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PictureAlarm)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelMarket
            // 
            this.LabelMarket.AutoSize = true;
            this.LabelMarket.BackColor = System.Drawing.Color.Transparent;
            this.LabelMarket.Font = new System.Drawing.Font("휴먼모음T", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.LabelMarket.ForeColor = System.Drawing.Color.DarkGray;
            this.LabelMarket.Location = new System.Drawing.Point(61, 12);
            this.LabelMarket.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelMarket.Name = "LabelMarket";
            this.LabelMarket.Size = new System.Drawing.Size(33, 14);
            this.LabelMarket.TabIndex = 8;
            this.LabelMarket.Text = "BTC";
            this.LabelMarket.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LabelCoinChangePrice
            // 
            this.LabelCoinChangePrice.AutoSize = true;
            this.LabelCoinChangePrice.BackColor = System.Drawing.Color.Transparent;
            this.LabelCoinChangePrice.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelCoinChangePrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelCoinChangePrice.Location = new System.Drawing.Point(144, 37);
            this.LabelCoinChangePrice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelCoinChangePrice.Name = "LabelCoinChangePrice";
            this.LabelCoinChangePrice.Size = new System.Drawing.Size(31, 19);
            this.LabelCoinChangePrice.TabIndex = 19;
            this.LabelCoinChangePrice.Text = "0.0";
            this.LabelCoinChangePrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelCoinSymbol
            // 
            this.LabelCoinSymbol.AutoSize = true;
            this.LabelCoinSymbol.Font = new System.Drawing.Font("휴먼모음T", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.LabelCoinSymbol.Location = new System.Drawing.Point(20, 11);
            this.LabelCoinSymbol.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelCoinSymbol.Name = "LabelCoinSymbol";
            this.LabelCoinSymbol.Size = new System.Drawing.Size(35, 14);
            this.LabelCoinSymbol.TabIndex = 15;
            this.LabelCoinSymbol.Text = "Sym";
            // 
            // LabelCoinChangeRate
            // 
            this.LabelCoinChangeRate.AutoSize = true;
            this.LabelCoinChangeRate.BackColor = System.Drawing.Color.Transparent;
            this.LabelCoinChangeRate.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelCoinChangeRate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LabelCoinChangeRate.Location = new System.Drawing.Point(179, 37);
            this.LabelCoinChangeRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelCoinChangeRate.Name = "LabelCoinChangeRate";
            this.LabelCoinChangeRate.Size = new System.Drawing.Size(47, 19);
            this.LabelCoinChangeRate.TabIndex = 14;
            this.LabelCoinChangeRate.Text = "0.0%";
            this.LabelCoinChangeRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelCoinPrice
            // 
            this.LabelCoinPrice.AutoSize = true;
            this.LabelCoinPrice.BackColor = System.Drawing.Color.Transparent;
            this.LabelCoinPrice.Font = new System.Drawing.Font("휴먼모음T", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.LabelCoinPrice.ForeColor = System.Drawing.Color.Black;
            this.LabelCoinPrice.Location = new System.Drawing.Point(17, 33);
            this.LabelCoinPrice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelCoinPrice.Name = "LabelCoinPrice";
            this.LabelCoinPrice.Size = new System.Drawing.Size(60, 21);
            this.LabelCoinPrice.TabIndex = 20;
            this.LabelCoinPrice.Text = "00.00";
            // 
            // PictureAlarm
            // 
            this.PictureAlarm.Image = ((System.Drawing.Image)(resources.GetObject("PictureAlarm.Image")));
            this.PictureAlarm.Location = new System.Drawing.Point(207, 8);
            this.PictureAlarm.Name = "PictureAlarm";
            this.PictureAlarm.Size = new System.Drawing.Size(16, 16);
            this.PictureAlarm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureAlarm.TabIndex = 21;
            this.PictureAlarm.TabStop = false;
            this.PictureAlarm.Visible = false;
            // 
            // LabelExchange
            // 
            this.LabelExchange.AutoSize = true;
            this.LabelExchange.BackColor = System.Drawing.Color.Transparent;
            this.LabelExchange.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelExchange.ForeColor = System.Drawing.Color.DarkGray;
            this.LabelExchange.Location = new System.Drawing.Point(87, 11);
            this.LabelExchange.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LabelExchange.Name = "LabelExchange";
            this.LabelExchange.Size = new System.Drawing.Size(36, 15);
            this.LabelExchange.TabIndex = 22;
            this.LabelExchange.Text = "Upbit";
            this.LabelExchange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UserControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.LabelExchange);
            this.Controls.Add(this.PictureAlarm);
            this.Controls.Add(this.LabelCoinPrice);
            this.Controls.Add(this.LabelCoinChangePrice);
            this.Controls.Add(this.LabelCoinSymbol);
            this.Controls.Add(this.LabelCoinChangeRate);
            this.Controls.Add(this.LabelMarket);
            this.Margin = new System.Windows.Forms.Padding(2, 20, 2, 20);
            this.Name = "UserControl2";
            this.Size = new System.Drawing.Size(233, 77);
            ((System.ComponentModel.ISupportInitialize)(this.PictureAlarm)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label LabelMarket;
        private System.Windows.Forms.Label LabelCoinChangePrice;
        private System.Windows.Forms.Label LabelCoinSymbol;
        private System.Windows.Forms.Label LabelCoinChangeRate;
        private System.Windows.Forms.Label LabelCoinPrice;
        private System.Windows.Forms.PictureBox PictureAlarm;
        private System.Windows.Forms.Label LabelExchange;
    }
}
