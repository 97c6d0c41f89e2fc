namespace CoinGazua
{
    partial class AddCoinForm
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
            this.labelSymbol = new System.Windows.Forms.Label();
            this.textBoxSymbol = new System.Windows.Forms.TextBox();
            this.labelMarket = new System.Windows.Forms.Label();
            this.comboBoxMarket = new System.Windows.Forms.ComboBox();
            this.labelExchange = new System.Windows.Forms.Label();
            this.comboBoxExchange = new System.Windows.Forms.ComboBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSymbol
            // 
            this.labelSymbol.AutoSize = true;
            this.labelSymbol.Location = new System.Drawing.Point(12, 15);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(41, 12);
            this.labelSymbol.Text = "심볼";
            // 
            // textBoxSymbol
            // 
            this.textBoxSymbol.Location = new System.Drawing.Point(70, 12);
            this.textBoxSymbol.Name = "textBoxSymbol";
            this.textBoxSymbol.Size = new System.Drawing.Size(120, 21);
            this.textBoxSymbol.TabIndex = 0;
            // 
            // labelMarket
            // 
            this.labelMarket.AutoSize = true;
            this.labelMarket.Location = new System.Drawing.Point(12, 44);
            this.labelMarket.Name = "labelMarket";
            this.labelMarket.Size = new System.Drawing.Size(41, 12);
            this.labelMarket.Text = "마켓";
            // 
            // comboBoxMarket
            // 
            this.comboBoxMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMarket.Location = new System.Drawing.Point(70, 41);
            this.comboBoxMarket.Name = "comboBoxMarket";
            this.comboBoxMarket.Size = new System.Drawing.Size(120, 20);
            this.comboBoxMarket.TabIndex = 1;
            // 
            // labelExchange
            // 
            this.labelExchange.AutoSize = true;
            this.labelExchange.Location = new System.Drawing.Point(12, 73);
            this.labelExchange.Name = "labelExchange";
            this.labelExchange.Size = new System.Drawing.Size(41, 12);
            this.labelExchange.Text = "거래소";
            // 
            // comboBoxExchange
            // 
            this.comboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExchange.Location = new System.Drawing.Point(70, 70);
            this.comboBoxExchange.Name = "comboBoxExchange";
            this.comboBoxExchange.Size = new System.Drawing.Size(120, 20);
            this.comboBoxExchange.TabIndex = 2;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(115, 100);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.buttonAdd.TabIndex = 3;
            this.buttonAdd.Text = "추가";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // AddCoinForm
            // 
            this.AcceptButton = this.buttonAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 135);
            this.Controls.Add(this.labelSymbol);
            this.Controls.Add(this.textBoxSymbol);
            this.Controls.Add(this.labelMarket);
            this.Controls.Add(this.comboBoxMarket);
            this.Controls.Add(this.labelExchange);
            this.Controls.Add(this.comboBoxExchange);
            this.Controls.Add(this.buttonAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddCoinForm";
            this.Text = "코인 추가";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelSymbol;
        private System.Windows.Forms.TextBox textBoxSymbol;
        private System.Windows.Forms.Label labelMarket;
        private System.Windows.Forms.ComboBox comboBoxMarket;
        private System.Windows.Forms.Label labelExchange;
        private System.Windows.Forms.ComboBox comboBoxExchange;
        private System.Windows.Forms.Button buttonAdd;
    }
}
