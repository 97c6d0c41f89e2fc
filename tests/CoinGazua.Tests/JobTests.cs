/*
 * Drives the real windows and AgentCoin on the test thread and checks both what a user would see
 * and what ends up in CoinInfo.xml. Prices come from the shared stub server and are set through
 * TestProgram.SetPrice. They arrive asynchronously, so the tests poll with WaitFor, which also
 * pumps window messages. A modal dialog blocks the click that opens it, so each dialog test queues
 * its dialog work with BeginInvoke before the click. The queued action then runs inside the
 * dialog's own message loop, and it must close the dialog for the click to return.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;
using static CoinGazua.Tests.TestProgram;

namespace CoinGazua.Tests
{
    // 사용자가 하는 작업마다 하나씩, 프로그램이 잇는 그대로
    [Collection("CoinGazua")]
    public class JobTests
    {
        /// <summary>
        /// The shared stub price server, used here only to set the prices a test expects.
        /// </summary>
        private readonly TestProgram program;

        /// <summary>
        /// xUnit passes in the one collection-wide TestProgram; this constructor runs before every
        /// test.
        /// </summary>
        public JobTests(TestProgram program)
        {
            this.program = program;
            // Each test gets an empty current directory, so the CoinInfo.xml that AgentCoin reads
            // and writes starts absent and coins never carry over from one test to the next.
            NewWorkDirectory();
        }

        /// <summary>
        /// Writes KRW coins to CoinInfo.xml through a throwaway AgentCoin, in the given order.
        /// Callers then expect a later AgentCoin or MainForm to load them as rows in that same
        /// order.
        /// </summary>
        private static void SaveCoins(params string[] symbols)
        {
            using (AgentCoin agentCoin = new AgentCoin())
            {
                foreach (string symbol in symbols)
                    agentCoin.AddCoin(AddInfo(symbol, MarketNumber.KRW));
            }
        }

        private static DetailForm ShowDetailForm(AgentCoin agentCoin)
        {
            // Shows the list window for a given AgentCoin without going through MainForm.
            DetailForm detailForm = new DetailForm(agentCoin);
            detailForm.Show();
            // Lets the queued show and layout messages run before the test inspects any controls.
            Application.DoEvents();
            return detailForm;
        }

        [Fact]
        public void Start_OpensTheListWithOneRowPerSavedCoin()
        {
            SaveCoins("BTC", "ETH");

            // MainForm is expected to open DetailForm, which is looked up by name among the open
            // forms, and to hide itself.
            using (MainForm mainForm = new MainForm())
            {
                mainForm.Show();
                Form detailForm = Application.OpenForms["DetailForm"];

                Assert.True(detailForm.Visible);
                Assert.False(mainForm.Visible);
                // Rows fill in asynchronously, so the test waits for the second row to show ETH
                // before it counts the two rows.
                WaitFor(() => Find<Label>(Row(detailForm, 1), "LabelCoinSymbol").Text == "ETH");
                Assert.Equal(2, Find<ScrollablePanel>(detailForm, "PanelUserControl").Controls.Count);
                detailForm.Close();
            }
        }

        [Fact]
        public void LivePrices_ShowPriceChangeAndColouredRate()
        {
            // Trade price against previous close: BTC at 110 over 100 rises by 10, and ETH at 90
            // over 100 falls by 10.
            this.program.SetPrice("KRW-BTC", 110, 100);
            this.program.SetPrice("KRW-ETH", 90, 100);
            using (AgentCoin agentCoin = new AgentCoin())
            {
                agentCoin.AddCoin(AddInfo("BTC", MarketNumber.KRW));
                agentCoin.AddCoin(AddInfo("ETH", MarketNumber.KRW));
                using (DetailForm detailForm = ShowDetailForm(agentCoin))
                {
                    // Waits until both rows show the stub prices, since the values come from the
                    // background price requests.
                    WaitFor(() => Find<Label>(Row(detailForm, 0), "LabelCoinPrice").Text == "110" && Find<Label>(Row(detailForm, 1), "LabelCoinPrice").Text == "90");

                    Label rise = Find<Label>(Row(detailForm, 0), "LabelCoinChangeRate");
                    Label fall = Find<Label>(Row(detailForm, 1), "LabelCoinChangeRate");
                    Assert.Equal("110", Find<Label>(Row(detailForm, 0), "LabelCoinPrice").Text);
                    // The change is trade minus previous close, with a sign. The rate is change
                    // over previous close, with one decimal: (110 - 100) / 100 gives +10.0%. A
                    // rise is drawn DodgerBlue and a fall Red.
                    Assert.Equal("+10", Find<Label>(Row(detailForm, 0), "LabelCoinChangePrice").Text);
                    Assert.Equal("+10.0%", rise.Text);
                    Assert.Equal(Color.DodgerBlue, rise.ForeColor);
                    Assert.Equal("-10.0%", fall.Text);
                    Assert.Equal(Color.Red, fall.ForeColor);
                    // AddInfo sets only symbol and market, yet the row must still show KRW and
                    // Upbit.
                    Assert.Equal("KRW", Find<Label>(Row(detailForm, 1), "LabelMarket").Text);
                    Assert.Equal("Upbit", Find<Label>(Row(detailForm, 1), "LabelExchange").Text);
                    detailForm.Close();
                }
            }
        }

        [Fact]
        public void AddCoin_DialogAddsARowAndSavesIt_OneDialogAtATime()
        {
            using (AgentCoin agentCoin = new AgentCoin())
            using (DetailForm detailForm = ShowDetailForm(agentCoin))
            {
                ToolStripItem addButton = ToolButton(detailForm, "toolStripButtonAddCoin");
                int openDialogs = 0;
                // Queued before the click below. It runs once the modal AddCoinForm starts pumping
                // messages, while that click is still blocked.
                detailForm.BeginInvoke(new Action(() =>
                {
                    Form dialog = Application.OpenForms["AddCoinForm"];
                    // A second click while the dialog is open; the count taken right after it must
                    // still be one.
                    addButton.PerformClick();
                    openDialogs = Application.OpenForms.Cast<Form>().Count(form => form.Name == "AddCoinForm");
                    Find<TextBox>(dialog, "textBoxSymbol").Text = "ETH";
                    // The market is chosen by its item text, and the coin must come back with the
                    // matching MarketNumber value.
                    Find<ComboBox>(dialog, "comboBoxMarket").SelectedItem = "BTC";
                    // Clicking add is expected to close the dialog, which lets the outer click
                    // return and the asserts run.
                    Find<Button>(dialog, "buttonAdd").PerformClick();
                }));
                addButton.PerformClick();

                Assert.Equal(1, openDialogs);
                Assert.Equal(1, Find<ScrollablePanel>(detailForm, "PanelUserControl").Controls.Count);
                Assert.Equal("ETH", agentCoin.GetCoin(0).Symbol);
                Assert.Equal((int)MarketNumber.BTC, agentCoin.GetCoin(0).MarketNumber);
                Assert.Contains("<Symbol>ETH</Symbol>", File.ReadAllText("CoinInfo.xml"));
                detailForm.Close();
            }
        }

        [Fact]
        public void SelectAndRemove_LeftClickSelectsTheRowAndRemoveDeletesIt()
        {
            SaveCoins("BTC", "ETH", "XRP");
            using (AgentCoin agentCoin = new AgentCoin())
            using (DetailForm detailForm = ShowDetailForm(agentCoin))
            {
                ToolStripItem removeButton = ToolButton(detailForm, "toolStripButtonRemoveCoin");
                // The remove button stays hidden until a row is selected.
                Assert.False(removeButton.Visible);

                UserControl2 row = Row(detailForm, 1);
                Label label = Find<Label>(row, "LabelCoinPrice");
                // Selects the middle row by calling its click handler directly with a left click
                // whose sender is the price label inside the row.
                row.event_handler_click(label, new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0));

                Assert.Equal(SystemColors.ControlLightLight, row.BackColor);
                Assert.True(removeButton.Visible);
                removeButton.PerformClick();

                Assert.Equal(new[] { "BTC", "XRP" }, new[] { agentCoin.GetCoin(0).Symbol, agentCoin.GetCoin(1).Symbol });
                // row still holds the removed row's old Top, so this checks that XRP moved up into
                // the freed slot.
                Assert.Equal(row.Top, Row(detailForm, 1).Top);
                Assert.DoesNotContain("ETH", File.ReadAllText("CoinInfo.xml"));
                detailForm.Close();
            }
        }

        [Fact]
        public void ModifyMenu_SetsTheAlarmRangeAndIcon_LettersChangeNothing()
        {
            SaveCoins("BTC");
            using (AgentCoin agentCoin = new AgentCoin())
            using (DetailForm detailForm = ShowDetailForm(agentCoin))
            {
                // Filled in by the queued action and checked only after the dialog has closed.
                string shownLowPrice = null;
                bool openAfterLetters = false;
                // Runs inside the modal ModifyCoinForm that the Raise call below opens.
                detailForm.BeginInvoke(new Action(() =>
                {
                    Form dialog = Application.OpenForms["ModifyCoinForm"];
                    shownLowPrice = Find<TextBox>(dialog, "textBoxLowPrice").Text;
                    Find<TextBox>(dialog, "textBoxLowPrice").Text = "abc";
                    // Queued before the OK click. If the click on non-numeric input opens another
                    // modal window, this closes the newest open form so the click can return.
                    dialog.BeginInvoke(new Action(() => Application.OpenForms[Application.OpenForms.Count - 1].Close()));
                    Find<Button>(dialog, "buttonOk").PerformClick();
                    // With letters entered, the dialog must stay open and the alarm must stay off.
                    openAfterLetters = dialog.Visible && agentCoin.GetCoin(0).RunAlarm == false;

                    Find<TextBox>(dialog, "textBoxLowPrice").Text = "100";
                    Find<TextBox>(dialog, "textBoxHighPrice").Text = "200";
                    // Valid numbers are expected to close the dialog and let the Raise call
                    // return.
                    Find<Button>(dialog, "buttonOk").PerformClick();
                }));
                // Calls the private context-menu handler directly with the argument 0. It opens
                // the modal dialog and returns only when that dialog closes.
                Raise(detailForm, "contextMenuModify_Click", 0);

                // A coin added without a range shows a low price of 0.
                Assert.Equal("0", shownLowPrice);
                Assert.True(openAfterLetters);
                Assert.Equal(100, agentCoin.GetCoin(0).SpecLowPrice);
                Assert.Equal(200, agentCoin.GetCoin(0).SpecHighPrice);
                Assert.True(agentCoin.GetCoin(0).RunAlarm);
                // Range always sets runAlarm, so the row must show its alarm picture.
                Assert.True(Find<PictureBox>(Row(detailForm, 0), "PictureAlarm").Visible);
                Assert.Contains("<RunAlarm>True</RunAlarm>", File.ReadAllText("CoinInfo.xml"));
                detailForm.Close();
            }
        }

        [Fact]
        public void Alarm_PriceOutsideTheRangeShowsTheAlarmOnceAndTurnsItOff()
        {
            // The coin is saved with a range of 100 to 200 while BTC is at 150. The price then
            // moves to 250, above the range, before MainForm loads the coin.
            this.program.SetPrice("KRW-BTC", 150, 100);
            using (AgentCoin agentCoin = new AgentCoin())
            {
                agentCoin.AddCoin(AddInfo("BTC", MarketNumber.KRW));
                agentCoin.ModifyCoin(0, Range(100, 200));
            }
            this.program.SetPrice("KRW-BTC", 250, 100);

            // 알람 창은 모달이라 그 안에서 도는 타이머가 닫는다.
            int alarms = 0;
            using (Timer closer = new Timer())
            using (MainForm mainForm = new MainForm())
            {
                // Each 50 ms tick on the UI thread closes any window titled 알람 and counts it.
                closer.Interval = 50;
                closer.Tick += (object sender, EventArgs e) =>
                {
                    Form alarm = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Text == "알람");
                    if (alarm != null)
                    {
                        alarms++;
                        alarm.Close();
                    }
                };
                closer.Start();
                mainForm.Show();
                WaitFor(() => alarms > 0);
                // Keeps pumping for 1.5 s after the first alarm so that any repeat alarm would be
                // counted. Exactly one is expected, with RunAlarm saved as False.
                Pump(1500);

                Assert.Equal(1, alarms);
                Assert.Contains("<RunAlarm>False</RunAlarm>", File.ReadAllText("CoinInfo.xml"));
                // The using block disposes MainForm, but DetailForm is a separate window and has
                // to be closed here.
                Application.OpenForms["DetailForm"].Close();
            }
        }

        [Fact]
        public void KeepTheList_SavedCoinsAndRangesComeBackAtStart()
        {
            using (AgentCoin agentCoin = new AgentCoin())
            {
                agentCoin.AddCoin(AddInfo("BTC", MarketNumber.KRW));
                agentCoin.AddCoin(AddInfo("ETH", MarketNumber.BTC));
                // The fractional bounds 0.03 and 0.04 must read back exactly, and RunAlarm must
                // come back as true.
                agentCoin.ModifyCoin(1, Range(0.03, 0.04));
            }

            // A second AgentCoin sees only what the first one saved to CoinInfo.xml.
            using (AgentCoin agentCoin = new AgentCoin())
            {
                Coin coin = agentCoin.GetCoin(1);
                Assert.Equal(2, agentCoin.Count());
                // MarketNumber is held as an int, so the enum is cast for the comparison.
                Assert.Equal(new object[] { "ETH", (int)MarketNumber.BTC, 0.03, 0.04, true },
                    new object[] { coin.Symbol, coin.MarketNumber, coin.SpecLowPrice, coin.SpecHighPrice, coin.RunAlarm });
            }
        }

        [Fact]
        public void Opacity_TrackBarSetsTheWindowOpacity()
        {
            using (AgentCoin agentCoin = new AgentCoin())
            using (DetailForm detailForm = ShowDetailForm(agentCoin))
            {
                TrackBar trackOpacity = Find<TrackBar>(detailForm, "TrackOpacity");
                trackOpacity.Value = 5;
                // Setting Value from code does not raise Scroll, so the protected OnScroll is
                // invoked by reflection. A value of 5 must give an opacity of 0.5, compared to two
                // decimal places.
                Raise(trackOpacity, "OnScroll", EventArgs.Empty);

                Assert.Equal(0.5, detailForm.Opacity, 2);
                detailForm.Close();
            }
        }

        [Fact]
        public void MoveWindow_DraggingTheToolbarDoesNotEndTheProgram()
        {
            using (AgentCoin agentCoin = new AgentCoin())
            using (DetailForm detailForm = ShowDetailForm(agentCoin))
            {
                // Left mouse-down on the toolbar is the drag gesture; the form must still be
                // visible afterwards.
                Raise(Find<ToolStrip>(detailForm, "toolStrip1"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 10, 0));

                Assert.True(detailForm.Visible);
                detailForm.Close();
            }
        }

        [Fact]
        public void Scroll_WheelMovesTheRowsWithinBounds_AndClicksHitTheRowUnderThePointer()
        {
            // Eight rows are taller than the panel, which the first assert checks.
            SaveCoins(Enumerable.Repeat("BTC", 8).ToArray());
            using (AgentCoin agentCoin = new AgentCoin())
            using (DetailForm detailForm = ShowDetailForm(agentCoin))
            {
                ScrollablePanel panel = Find<ScrollablePanel>(detailForm, "PanelUserControl");
                UserControl2 lastRow = Row(detailForm, 7);
                Assert.True(lastRow.Bottom > panel.Height);

                // Fifty notches down, at a delta of -120 each, go past the end. Scrolling must
                // stop where the last row's bottom meets the panel's height, and ScrollY then
                // equals row 0's Top.
                for (int i = 0; i < 50; i++)
                    Raise(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
                Assert.Equal(panel.Height, lastRow.Bottom);
                Assert.Equal(Row(detailForm, 0).Top, panel.ScrollY);

                // While the list is scrolled, a click on the last row must select that row.
                lastRow.event_handler_click(Find<Label>(lastRow, "LabelCoinPrice"), new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0));
                Assert.Equal(SystemColors.ControlLightLight, lastRow.BackColor);

                // Fifty notches back up clamp at the top, leaving row 0 at 0 and ScrollY at 0.
                for (int i = 0; i < 50; i++)
                    Raise(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
                Assert.Equal(0, Row(detailForm, 0).Top);
                Assert.Equal(0, panel.ScrollY);
                detailForm.Close();
            }
        }

        [Fact]
        public void Exit_ClosesTheWindowAndStopsEveryThread()
        {
            SaveCoins("BTC");
            // Console output is captured to check that AgentCoin was disposed. The finally block
            // restores the real writer so that later tests are unaffected.
            StringWriter console = new StringWriter();
            TextWriter standardOut = Console.Out;
            Console.SetOut(console);
            try
            {
                // Not in a using block, because the exit button itself must dispose MainForm.
                MainForm mainForm = new MainForm();
                mainForm.Show();
                ToolButton(Application.OpenForms["DetailForm"], "toolStripButtonExit").PerformClick();
                // Lets the close and dispose messages run before the asserts.
                Application.DoEvents();

                Assert.True(mainForm.IsDisposed);
                // Zero open forms means both MainForm and DetailForm have closed.
                Assert.Equal(0, Application.OpenForms.Count);
                Assert.Contains("AgentCoin Disposing Call", console.ToString());
            }
            finally
            {
                Console.SetOut(standardOut);
            }
        }
    }
}
