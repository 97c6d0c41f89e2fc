/*
 * Provides the shared fixture and helpers for the CoinGazua tests. The fixture starts a Python
 * stub of the Upbit ticker, passing it a port and a temp JSON file, and it changes prices by
 * rewriting that whole file. The tests in the collection share one instance and, under xUnit's
 * rule for a collection, run one after another; the process-wide current directory set by
 * NewWorkDirectory depends on this. The static helpers poll while pumping window messages, reach
 * controls by name, and reach private handlers by reflection.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CoinGazua.Tests
{
    /// <summary>
    /// Puts JobTests and RuleTests in one collection, so xUnit creates one TestProgram for them and
    /// disposes it after the last test.
    /// </summary>
    [CollectionDefinition("CoinGazua")]
    public class CoinGazuaCollection : ICollectionFixture<TestProgram>
    {
    }

    // Upbit 대역(stubs/upbit_ticker.py)을 App.config의 포트로 띄우고, 테스트마다 작업 폴더를 새로 만든다.
    public class TestProgram : IDisposable
    {
        private readonly string pricesPath = Path.GetTempFileName();
        /// <summary>
        /// Every market set so far, keyed by market name; each SetPrice writes all of them out.
        /// </summary>
        private readonly Dictionary<string, string> prices = new Dictionary<string, string>();
        private readonly Process ticker;

        public TestProgram()
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until it finds a folder containing stubs.
            while (Directory.Exists(Path.Combine(stubs, "stubs")) == false)
                stubs = Path.GetDirectoryName(stubs);

            int port = new Uri(ConfigurationManager.AppSettings["UpbitApiUrl"]).Port;
            // Writes the price file before the stub starts, so the file already holds a valid JSON
            // object by then.
            SetPrice("KRW-BTC", 110, 100);
            this.ticker = Process.Start(new ProcessStartInfo("python3", Path.Combine(stubs, "stubs", "upbit_ticker.py") + " " + port + " " + this.pricesPath) { UseShellExecute = false });
            // The stub counts as ready once a TCP connection to the port succeeds; WaitFor fails
            // after 10 s.
            WaitFor(() =>
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            });
        }

        public void SetPrice(string market, double tradePrice, double prevClosingPrice)
        {
            // Example: SetPrice("KRW-BTC", 110, 100) stores "KRW-BTC": {"trade_price": 110,
            // "prev_closing_price": 100}. Setting the same market again replaces its entry.
            this.prices[market] = "\"" + market + "\": {\"trade_price\": " + tradePrice + ", \"prev_closing_price\": " + prevClosingPrice + "}";
            File.WriteAllText(this.pricesPath, "{" + string.Join(",", this.prices.Values) + "}");
        }

        public static void NewWorkDirectory()
        {
            string directory = Path.Combine(Path.GetTempPath(), "CoinGazua.Tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(directory);
            Directory.SetCurrentDirectory(directory);
        }

        public static StruAddCoinInfo AddInfo(string symbol, MarketNumber marketNumber)
        {
            StruAddCoinInfo struAddCoinInfo = new StruAddCoinInfo();
            struAddCoinInfo.symbol = symbol;
            struAddCoinInfo.marketNumber = (int)marketNumber;
            return struAddCoinInfo;
        }

        public static StruModifyCoinInfo Range(double low, double high)
        {
            StruModifyCoinInfo struModifyCoinInfo = new StruModifyCoinInfo();
            struModifyCoinInfo.specLowPrice = low;
            struModifyCoinInfo.specHighPrice = high;
            struModifyCoinInfo.runAlarm = true;
            return struModifyCoinInfo;
        }

        public static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (condition() == false)
            {
                // The condition is checked before the time limit, so a condition that holds on the
                // first call never fails.
                Assert.True(watch.Elapsed.TotalSeconds < 10, "timed out");
                // Pumping messages lets forms, timers and BeginInvoke calls on the test thread run
                // while the test waits.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Pump is WaitFor on elapsed time, so it keeps processing messages the whole time and
            // shares the 10 s limit.
            WaitFor(() => watch.ElapsedMilliseconds >= milliseconds);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls and takes the first match. No match throws, and so does
            // a control of another type.
            return (T)parent.Controls.Find(name, true)[0];
        }

        public static UserControl2 Row(Form detailForm, int index)
        {
            // The index follows the panel's Controls order, which the tests treat as list order.
            return (UserControl2)Find<ScrollablePanel>(detailForm, "PanelUserControl").Controls[index];
        }

        public static ToolStripItem ToolButton(Form detailForm, string name)
        {
            return Find<ToolStrip>(detailForm, "toolStrip1").Items[name];
        }

        // 사용자 입력으로만 생기는 이벤트(스크롤, 마우스)와 메뉴 항목의 처리기를 부른다.
        public static void Raise(object target, string method, params object[] args)
        {
            // Looks the method up by name on the target's runtime type. It must be a non-public
            // instance method with a single overload, and args must fit its parameters.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        public void Dispose()
        {
            // Stops the stub process and removes its price file.
            this.ticker.Kill();
            File.Delete(this.pricesPath);
        }
    }
}
