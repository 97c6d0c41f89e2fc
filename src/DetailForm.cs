/*
 * A borderless window pinned to the top-right of the primary screen shows one UserControl2 per
 * coin, stacked in a scrollable panel. A background thread, started once the window handle exists,
 * keeps copying each coin's fields into the control at the same index. Adding a coin or changing
 * its alarm first aborts that thread, then updates the agent and the controls, then starts a new
 * thread. Each control's position and the index of a clicked control both come from the same
 * stride: control height plus Define.MARGIN_TOP_COIN_LIST.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace CoinGazua
{
    public partial class DetailForm : Form
    {
        private IAgentCoin iAgentCoin = null;

        private Thread thread = null;

        /// <summary>
        /// Index of the last clicked row. Remove and modify act on it, so it must stay aligned with
        /// both the agent's list and the panel's controls.
        /// </summary>
        private int latestSelectIndex = 0;
        
        public DetailForm(IAgentCoin iAgentCoin)
        {
            InitializeComponent();

            this.iAgentCoin = iAgentCoin;

            // Marks wheel input as handled, so scrolling over the track bar does not change the
            // opacity.
            this.TrackOpacity.MouseWheel += new MouseEventHandler((object sender, MouseEventArgs e) => ((HandledMouseEventArgs)e).Handled = true);
            
            this.Opacity = 1.0;

            this.Location = new Point(Screen.PrimaryScreen.Bounds.Width - this.Width, 0);

            // Integer arithmetic: a 1080-pixel screen gives 1080 / 3 * 2 = 720.
            this.Height = Screen.PrimaryScreen.Bounds.Height / 3 * 2;

            this.PanelUserControl.Height = this.Height - this.PanelStatus.Height - 50;

            // UI Control Manager 생성
            this.PanelUserControl.Controls.Clear();
            // Builds exactly one control per coin, which Run needs before it will update anything.
            for(int i = 0; i < iAgentCoin.Count(); i++)
            {
                AddUserControl();
            }

            // The thread is only created here. It starts once the window handle exists, because
            // Run writes into the controls.
            this.HandleCreated += new System.EventHandler(this.Form_HandleCreated);

            this.thread = new Thread(Run);
        }

        private void Form_HandleCreated(object sender, EventArgs e)
        {
            this.thread.Start();
        }

        private void Run(object obj)
        {
            Coin coin = null;
            while (true)
            {
                try
                {
                    // Skips the pass whenever the number of controls and coins differ, for example
                    // while AddCoin is rebuilding the panel.
                    if (PanelUserControl.Controls.Count != iAgentCoin.Count()) // 초기화
                    {
                        continue;
                    }
                    else if (iAgentCoin.IsNull() == false)
                    {
                        if (iAgentCoin.Count() > 0)
                        {
                            for (int i = 0; i < iAgentCoin.Count(); i++)
                            {
                                // The cast expects every control in the panel to be a
                                // UserControl2. Row i is paired with coin i.
                                UserControl2 UC = (UserControl2)PanelUserControl.Controls[i];

                                coin = iAgentCoin.GetCoin(i);
                                // Market and exchange numbers are shown by their enum member
                                // names. GetName gives null for a number that has no member.
                                UC.SetCoinAll(System.Enum.GetName(typeof(MarketNumber), coin.MarketNumber), System.Enum.GetName(typeof(ExchangeNumber), coin.ExchangeNumber), coin.Symbol, coin.TradePrice, coin.ChangeRate, coin.ChangePrice, coin.RunAlarm);

                                Thread.Sleep(100);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Any exception is printed, and the loop continues with the next pass.
                    Console.Write(e.Message);
                }
            }
        }

        private void DetailForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.thread != null)
            {
                this.thread.Abort();
            }
        }

        private void toolStripButtonAddCoin_Click(object sender, EventArgs e)
        {
            // 중복 호출 방지
            if (Functions.IsExistForm("AddCoinForm"))
                return;

            AddCoinForm form = new AddCoinForm();
            form.FormSendEvent += AddCoin;

            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();// Dialog형식으로 띄운다.
        }

        /// <summary>
        /// Order matters here. With 3 coins, the panel is rebuilt with 3 controls plus 1 new one
        /// before the agent grows to 4, so counts match when the new thread starts.
        /// </summary>
        private void AddCoin(StruAddCoinInfo struAddCoinInfo)
        {
            if (this.thread != null)
            {
                this.thread.Abort();
            }

            // 화면갱신
            this.PanelUserControl.Controls.Clear();
            for (int i = 0; i < iAgentCoin.Count(); i++)
            {
                AddUserControl();
            }

            AddUserControl();

            iAgentCoin.AddCoin(struAddCoinInfo);

            this.thread = new Thread(Run);
            this.thread.Start();
        }

        private void ModifyCoin(StruModifyCoinInfo struModifyCoinInfo)
        {
            if (this.thread != null)
            {
                this.thread.Abort();
            }

            // Uses latestSelectIndex, which ClickCoinList sets to the clicked row before it opens
            // the menu.
            iAgentCoin.ModifyCoin(this.latestSelectIndex, struModifyCoinInfo);

            UserControl2 uc = (UserControl2)PanelUserControl.Controls[latestSelectIndex];
            uc.SetRunAlarm(true);

            this.thread = new Thread(Run);
            this.thread.Start();
        }

        private void toolStripButtonRemoveCoin_Click(object sender, EventArgs e)
        {
            // Removes the same index from the agent and then from the panel, so the two lists stay
            // aligned.
            iAgentCoin.RemoveCoin(this.latestSelectIndex);

            RemoveUserControl(this.latestSelectIndex);
        }

        private void RemoveUserControl(int index)
        {
            this.PanelUserControl.Controls.RemoveAt(index);
            if (this.PanelUserControl.Controls.Count > index)
            {
                for (int i = index; i < this.PanelUserControl.Controls.Count; i++)
                {
                    // Moves each later control up by one stride. A control at 2 × stride moves to
                    // 1 × stride.
                    this.PanelUserControl.Controls[i].Location = new Point(0, this.PanelUserControl.Controls[i].Location.Y - (this.PanelUserControl.Controls[i].Height + Define.MARGIN_TOP_COIN_LIST));
                }
            }

            this.toolStripButtonRemoveCoin.Visible = false;
        }

        private void AddUserControl()
        {
            UserControl2 UC = new UserControl2();
            UC.ActiveClick += new ClickEventHandler(ClickCoinList);
            UC.Width = this.PanelUserControl.Width;

            // The new control's Y is the sum of all existing strides. With two controls of height
            // 40 and a margin of 5, posY = 90.
            int posY = 0;
            foreach (Control C in this.PanelUserControl.Controls)
            {
                posY += C.Height + Define.MARGIN_TOP_COIN_LIST;
            }
            UC.Location = new Point(UC.Location.X, UC.Location.Y + posY);
            this.PanelUserControl.Controls.Add(UC);

            this.PanelUserControl.ScrollY = 0;
        }

        private void ClickCoinList(Point pt, MouseButtons mouseButton)
        {
            // Maps a click's Y back to a row. Using the first control's height assumes all rows
            // are the same height. With a stride of 45 and ScrollY 0, Y = 100 gives row 2.
            int index = (pt.Y - PanelUserControl.ScrollY) / (PanelUserControl.Controls[0].Height + Define.MARGIN_TOP_COIN_LIST);
            Console.Write(index.ToString());
            // The old selection is only recolored if it still exists, since a removal may have
            // shortened the list.
            if (this.PanelUserControl.Controls.Count > this.latestSelectIndex)
                this.PanelUserControl.Controls[this.latestSelectIndex].BackColor = System.Drawing.SystemColors.Control;
            this.PanelUserControl.Controls[index].BackColor = System.Drawing.SystemColors.ControlLightLight;


            this.latestSelectIndex = index;


            this.toolStripButtonRemoveCoin.Visible = true;


            // 우클릭 일 경우
            if (mouseButton == MouseButtons.Right)
            {
                ContextMenu m = new ContextMenu();
                MenuItem mItem1 = new MenuItem();
                MenuItem mItem2 = new MenuItem();
                MenuItem mItem3 = new MenuItem();

                mItem1.Text = "수정";
                mItem2.Text = "알람 해제";
                mItem3.Text = "삭제";

                mItem1.Click += (object senders, System.EventArgs es) => contextMenuModify_Click(index);
                mItem2.Click += delegate
                {
                    StruModifyCoinInfo struRunAlarmOff = new StruModifyCoinInfo();

                    // Turning the alarm off also resets both limits to 0.
                    struRunAlarmOff.specLowPrice = 0;
                    struRunAlarmOff.specHighPrice = 0;
                    struRunAlarmOff.runAlarm = false;

                    iAgentCoin.ModifyCoin(latestSelectIndex, struRunAlarmOff);

                    UserControl2 uc = (UserControl2)PanelUserControl.Controls[index];
                    uc.SetRunAlarm(false);

                };
                mItem3.Click += delegate
                {
                    this.iAgentCoin.RemoveCoin(index);

                    RemoveUserControl(index);
                };

                m.MenuItems.Add(mItem1);
                // The alarm-off item is offered only when the coin's alarm is on.
                if(iAgentCoin.GetCoin(index).RunAlarm)
                {
                    m.MenuItems.Add(mItem2);
                }
                m.MenuItems.Add(mItem3);

                m.Show(this.PanelUserControl, pt);
            }

        }

        private void contextMenuModify_Click(int index)
        {
            // 중복 호출 방지
            if (Functions.IsExistForm("ModifyCoinForm"))
                return;

            ModifyCoinForm form = new ModifyCoinForm(iAgentCoin.GetCoin(index));
            form.FormSendEvent += ModifyCoin;

            // 알림창 오픈한 곳에 디스플레이 되도록
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();// Dialog형식으로 띄운다.

        }

        private void toolStripButtonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStrip1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                Functions.ReleaseCapture();
                Functions.SendMessage(this.Handle, 161, 2, 0);
            }

        }
        private void TrackOpacity_Scroll(object sender, EventArgs e)
        {
            // The track bar runs from 0 to 8, so opacity runs from 1.0 down to 0.2. A value of 3
            // gives 0.7.
            this.Opacity = 1.0 - TrackOpacity.Value / 10.0;
        }
    }
}
