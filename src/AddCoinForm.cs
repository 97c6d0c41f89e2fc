/*
 * Lets the user pick a symbol, market and exchange, passes them to subscribers of FormSendEvent,
 * then closes itself.
 */
using System;
using System.Windows.Forms;

namespace CoinGazua
{
    public partial class AddCoinForm : Form
    {
        public delegate void AddCoinSendDataHandler(StruAddCoinInfo struAddCoinInfo);

        public event AddCoinSendDataHandler FormSendEvent;

        public AddCoinForm()
        {
            InitializeComponent();

            // The combo items come from the enum names in value order, so SelectedIndex equals the
            // enum value, e.g. index 1 is BTC.
            this.comboBoxMarket.Items.AddRange(Enum.GetNames(typeof(MarketNumber)));
            this.comboBoxMarket.SelectedIndex = 0;
            this.comboBoxExchange.Items.AddRange(Enum.GetNames(typeof(ExchangeNumber)));
            this.comboBoxExchange.SelectedIndex = 0;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            StruAddCoinInfo struAddCoinInfo = new StruAddCoinInfo();
            struAddCoinInfo.symbol = this.textBoxSymbol.Text;
            struAddCoinInfo.marketNumber = this.comboBoxMarket.SelectedIndex;
            struAddCoinInfo.exchangeNumber = this.comboBoxExchange.SelectedIndex;

            FormSendEvent(struAddCoinInfo);

            this.Close();
        }
    }
}
