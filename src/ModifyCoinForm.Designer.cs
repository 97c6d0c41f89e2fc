namespace CoinGazua
{
    partial class ModifyCoinForm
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
            this.labelCoin = new System.Windows.Forms.Label();
            this.labelLowPrice = new System.Windows.Forms.Label();
            this.textBoxLowPrice = new System.Windows.Forms.TextBox();
            this.labelHighPrice = new System.Windows.Forms.Label();
            this.textBoxHighPrice = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelCoin
            // 
            this.labelCoin.AutoSize = true;
            this.labelCoin.Font = new System.Drawing.Font("맑은 고딕", 9F, System.Drawing.FontStyle.Bold);
            this.labelCoin.Location = new System.Drawing.Point(12, 12);
            this.labelCoin.Name = "labelCoin";
            this.labelCoin.Size = new System.Drawing.Size(60, 15);
            this.labelCoin.Text = "KRW-BTC";
            // 
            // labelLowPrice
            // 
            this.labelLowPrice.AutoSize = true;
            this.labelLowPrice.Location = new System.Drawing.Point(12, 42);
            this.labelLowPrice.Name = "labelLowPrice";
            this.labelLowPrice.Size = new System.Drawing.Size(53, 12);
            this.labelLowPrice.Text = "알람 하한";
            // 
            // textBoxLowPrice
            // 
            this.textBoxLowPrice.Location = new System.Drawing.Point(80, 39);
            this.textBoxLowPrice.Name = "textBoxLowPrice";
            this.textBoxLowPrice.Size = new System.Drawing.Size(120, 21);
            this.textBoxLowPrice.TabIndex = 0;
            // 
            // labelHighPrice
            // 
            this.labelHighPrice.AutoSize = true;
            this.labelHighPrice.Location = new System.Drawing.Point(12, 71);
            this.labelHighPrice.Name = "labelHighPrice";
            this.labelHighPrice.Size = new System.Drawing.Size(53, 12);
            this.labelHighPrice.Text = "알람 상한";
            // 
            // textBoxHighPrice
            // 
            this.textBoxHighPrice.Location = new System.Drawing.Point(80, 68);
            this.textBoxHighPrice.Name = "textBoxHighPrice";
            this.textBoxHighPrice.Size = new System.Drawing.Size(120, 21);
            this.textBoxHighPrice.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(125, 98);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 2;
            this.buttonOk.Text = "확인";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // ModifyCoinForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(214, 133);
            this.Controls.Add(this.labelCoin);
            this.Controls.Add(this.labelLowPrice);
            this.Controls.Add(this.textBoxLowPrice);
            this.Controls.Add(this.labelHighPrice);
            this.Controls.Add(this.textBoxHighPrice);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyCoinForm";
            this.Text = "수정";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelCoin;
        private System.Windows.Forms.Label labelLowPrice;
        private System.Windows.Forms.TextBox textBoxLowPrice;
        private System.Windows.Forms.Label labelHighPrice;
        private System.Windows.Forms.TextBox textBoxHighPrice;
        private System.Windows.Forms.Button buttonOk;
    }
}
