/*
 * Shows one coin's market, exchange, symbol, price and change figures on a bordered panel, and
 * keeps the labels laid out as their text changes. Each public setter ignores null or empty input,
 * runs its update on the UI thread through Invoke, and then recomputes positions with SetCoinUI,
 * because auto-sized labels change width with their text. SetCoinAll applies every field in one
 * call. Clicks on child controls are routed into the ActiveClick event.
 */
using System;
using System.Windows.Forms;

namespace CoinGazua
{
    public partial class UserControl2 : UserControl
    {
        public UserControl2()
        {
            InitializeComponent();
            // Hooks every child control's Click so that clicks landing on a label or on the alarm
            // picture still raise ActiveClick with panel-relative coordinates. The panel's own
            // OnMouseDown does not see those clicks.
            foreach (Control con in Controls) // control을 contol(모든 컨트롤)의 control으로 받아들여라
            {
                con.Click += event_handler_click; // 사실 캡션의 click로 관련하고 있다.
            }
            SetCoinUI();
        }

        /// <summary>
        /// A null or empty string leaves that field's current text unchanged, while the alarm flag
        /// is always applied; each step invokes onto the UI thread and lays out again separately.
        /// </summary>
        public void SetCoinAll(string strCoinMarket, string strCoinExchange, string strCoinSymbol,
            string strCoinPrice, string strCoinChangeRate, string strCoinChangePrice, bool bRunAlarm)
        {
            SetCoinMarket(strCoinMarket);
            SetCoinExchange(strCoinExchange);
            SetCoinSymbol(strCoinSymbol);
            SetCoinPrice(strCoinPrice);
            SetCoinChangeRate(strCoinChangeRate);
            SetCoinChangePrice(strCoinChangePrice);
            SetRunAlarm(bRunAlarm);
        }

        /// <summary>
        /// Positions chain from the symbol label's right and bottom edges, so this must run after
        /// any text change or the labels can overlap. For example, the symbol sits at y 8, the
        /// price at y 33 and the change price at y 58; with the designer's 19-pixel rate label, the
        /// control height becomes 58 + 19 + 5 = 82.
        /// </summary>
        private void SetCoinUI()
        {
            LabelCoinSymbol.Location = new System.Drawing.Point(20, 8);
            LabelMarket.Location = new System.Drawing.Point(LabelCoinSymbol.Right + 1, LabelCoinSymbol.Location.Y);
            LabelExchange.Location = new System.Drawing.Point(LabelMarket.Right + 1, LabelMarket.Location.Y - 1);
            LabelCoinPrice.Location = new System.Drawing.Point(LabelCoinSymbol.Location.X, LabelCoinSymbol.Location.Y + 25);
            LabelCoinChangePrice.Location = new System.Drawing.Point(LabelCoinSymbol.Location.X, LabelCoinPrice.Location.Y + 25);
            LabelCoinChangeRate.Location = new System.Drawing.Point(LabelCoinChangePrice.Right + 3, LabelCoinChangePrice.Location.Y);
            // Pins the alarm icon 10 pixels in from the right edge, level with the symbol.
            PictureAlarm.Location = new System.Drawing.Point(this.Width - PictureAlarm.Width - 10, LabelCoinSymbol.Location.Y);
            Height = LabelCoinChangeRate.Bottom + 5;
        }

        public void SetCoinMarket(string strCoinMarket)
        {
            if (strCoinMarket == null || strCoinMarket.Equals(string.Empty))
                return;

            // Invoke blocks until the UI thread runs the delegate, so the setter can be called
            // from a worker thread; the control's handle must already exist.
            this.Invoke(new Action(() =>
            {
                try
                {
                    LabelMarket.Text = strCoinMarket;
                    SetCoinUI();
                }
                catch (Exception ex)
                {
                    // Errors are shown in a message box instead of reaching the caller.
                    MessageBox.Show(ex.Message);
                }
            }));
        }

        public void SetCoinExchange(string strCoinExchange)
        {
            if (strCoinExchange == null || strCoinExchange.Equals(string.Empty))
                return;

            this.Invoke(new Action(() =>
            {
                try
                {
                    LabelExchange.Text = strCoinExchange;
                    SetCoinUI();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }));
        }

        public void SetCoinSymbol(string strCoinSymbol)
        {
            if (strCoinSymbol == null || strCoinSymbol.Equals(string.Empty))
                return;

            this.Invoke(new Action(() =>
            {
                try
                {
                    LabelCoinSymbol.Text = strCoinSymbol;
                    SetCoinUI();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }));
        }

        public void SetCoinPrice(string strCoinPrice)
        {
            if (strCoinPrice == null || strCoinPrice.Equals(string.Empty))
                return;

            this.Invoke(new Action(() =>
            {
                try
                {
                    LabelCoinPrice.Text = strCoinPrice;
                    SetCoinUI();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }));
        }

        public void SetCoinChangeRate(string strCoinChangeRate)
        {
            if (strCoinChangeRate == null || strCoinChangeRate.Equals(string.Empty))
                return;

            this.Invoke(new Action(() =>
            {
                try
                {
                    double dCoinChangeRate = Convert.ToDouble(strCoinChangeRate);
                    // Negative values show red, zero shows black, and positive values show
                    // DodgerBlue with a plus sign, so "1.5" becomes "+1.5%" and "-2" becomes
                    // "-2%".
                    if (dCoinChangeRate < 0)
                        LabelCoinChangeRate.ForeColor = System.Drawing.Color.Red;
                    else if (dCoinChangeRate == 0)
                        LabelCoinChangeRate.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        LabelCoinChangeRate.ForeColor = System.Drawing.Color.DodgerBlue;
                        strCoinChangeRate = "+" + strCoinChangeRate;
                    }
                    LabelCoinChangeRate.Text = strCoinChangeRate + "%";
                    SetCoinUI();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }));
        }

        public void SetCoinChangePrice(string strCoinChangePrice)
        {
            if (strCoinChangePrice == null || strCoinChangePrice.Equals(string.Empty))
                return;

            this.Invoke(new Action(() =>
            {
                try
                {
                    // Uses the same sign colouring as the change rate but adds no percent sign, so
                    // "300" shows as "+300".
                    double dCoinChangePrice = Convert.ToDouble(strCoinChangePrice);
                    if (dCoinChangePrice < 0)
                        LabelCoinChangePrice.ForeColor = System.Drawing.Color.Red;
                    else if (dCoinChangePrice == 0)
                        LabelCoinChangePrice.ForeColor = System.Drawing.Color.Black;
                    else
                    {
                        LabelCoinChangePrice.ForeColor = System.Drawing.Color.DodgerBlue;
                        strCoinChangePrice = "+" + strCoinChangePrice;
                    }
                    LabelCoinChangePrice.Text = strCoinChangePrice;
                    SetCoinUI();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }));
        }

        public void SetRunAlarm(bool bRunAlarm)
        {
            this.Invoke(new Action(() =>
            {
                try
                {
                    // No empty check applies here; false hides the alarm icon and true shows it.
                    PictureAlarm.Visible = bRunAlarm;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }));
        }
    }
}
