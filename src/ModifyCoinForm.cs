/*
 * Edits a coin's alarm limits. The constructor fills the label and the two price boxes from the
 * Coin. Clicking OK parses the boxes, raises FormSendEvent with the alarm turned on, and closes
 * the form.
 */
using System;
using System.Windows.Forms;

namespace CoinGazua
{
    public partial class ModifyCoinForm : Form
    {
        public delegate void ModifyCoinSendDataHandler(StruModifyCoinInfo struModifyCoinInfo);

        public event ModifyCoinSendDataHandler FormSendEvent;

        public ModifyCoinForm(Coin coin)
        {
            InitializeComponent();

            this.labelCoin.Text = Enum.GetName(typeof(MarketNumber), coin.MarketNumber) + "-" + coin.Symbol;
            this.textBoxLowPrice.Text = coin.SpecLowPrice.ToString();
            this.textBoxHighPrice.Text = coin.SpecHighPrice.ToString();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                StruModifyCoinInfo struModifyCoinInfo = new StruModifyCoinInfo();
                // If a box does not hold a number, Convert throws, the catch shows the message,
                // and the form stays open.
                struModifyCoinInfo.specLowPrice = Convert.ToDouble(this.textBoxLowPrice.Text);
                struModifyCoinInfo.specHighPrice = Convert.ToDouble(this.textBoxHighPrice.Text);
                struModifyCoinInfo.runAlarm = true;

                FormSendEvent(struModifyCoinInfo);

                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
