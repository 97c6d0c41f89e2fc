/*
 * Serves as a hidden host window that owns the AgentCoin and shows DetailForm. Alarms raised by
 * AgentCoin appear as message boxes. When DetailForm closes, this form disposes the coins, which
 * stops their polling threads, and then closes itself.
 */
using System;
using System.Windows.Forms;

namespace CoinGazua
{
    public partial class MainForm : Form
    {
        private AgentCoin agentCoin = null;

        private DetailForm detailForm = null;

        public MainForm()
        {
            InitializeComponent();

            this.agentCoin = new AgentCoin();
            this.agentCoin.FormSendEvent += new AgentCoin.AlarmSendDataHandler(ShowAlarm);

            this.detailForm = new DetailForm(this.agentCoin);
            this.detailForm.FormClosed += new FormClosedEventHandler(DetailForm_FormClosed);
        }

        // 사용자에게는 DetailForm만 보인다.
        protected override void SetVisibleCore(bool value)
        {
            // The handle is created only once, so DetailForm is shown only on the first call, and
            // this form is kept hidden on every call.
            if (this.IsHandleCreated == false)
            {
                this.CreateHandle();
                this.detailForm.Show();
            }
            base.SetVisibleCore(false);
        }

        private void ShowAlarm(StruAlarmCoinInfo struAlarmCoinInfo)
        {
            // For example, exchange 0, market 0, symbol BTC and price 100 give "Upbit KRW-BTC :
            // 100".
            string message = Enum.GetName(typeof(ExchangeNumber), struAlarmCoinInfo.exchangeNumber) + " "
                + Enum.GetName(typeof(MarketNumber), struAlarmCoinInfo.marketNumber) + "-" + struAlarmCoinInfo.symbol
                + " : " + struAlarmCoinInfo.tradePrice;

            // 알람 쓰레드를 잡아두지 않도록
            this.BeginInvoke(new Action(() => MessageBox.Show(message, "알람")));
        }

        private void DetailForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.agentCoin.Dispose();
            this.Close();
        }
    }
}
