/*
 * Exercises Coin and AgentCoin without any windows, against the shared stub price server. It
 * covers a market the stub has no price for, when an alarm fires and that it fires only once, a
 * coin added while an alarm handler is still running, and a damaged CoinInfo.xml. Waits go through
 * WaitFor and Pump, which keep pumping messages on the test thread.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Xunit;
using static CoinGazua.Tests.TestProgram;

namespace CoinGazua.Tests
{
    // 작업들이 기대는 규칙과 오류 경로
    [Collection("CoinGazua")]
    public class RuleTests
    {
        private readonly TestProgram program;

        public RuleTests(TestProgram program)
        {
            this.program = program;
            NewWorkDirectory();
        }

        [Fact]
        public void Coin_UnknownMarketKeepsNoPriceAndGoesOnAsking()
        {
            // KRW-NEWCOIN has no entry in the stub's prices, so after 1.5 s the coin still has no
            // price.
            using (Coin coin = new Coin("NEWCOIN", (int)MarketNumber.KRW, (int)ExchangeNumber.Upbit, 0, 0, false))
            {
                Pump(1500);
                Assert.False(coin.CanGetTradePrice);
                Assert.Null(coin.TradePrice);

                // Once the market appears, the same coin must pick it up. A price of 5 against 4
                // gives a change of 1 and a rate of (5 - 4) / 4 * 100 = 25.00, all held as
                // strings.
                this.program.SetPrice("KRW-NEWCOIN", 5, 4);
                WaitFor(() => coin.CanGetTradePrice);
                Assert.Equal(new[] { "5", "1", "25.00" }, new[] { coin.TradePrice, coin.ChangePrice, coin.ChangeRate });
            }
        }

        [Fact]
        public void AgentCoin_AlarmWaitsInsideTheRangeAndFiresBelowIt()
        {
            this.program.SetPrice("KRW-XRP", 150, 100);
            List<StruAlarmCoinInfo> alarms = new List<StruAlarmCoinInfo>();
            using (AgentCoin agentCoin = new AgentCoin())
            {
                agentCoin.FormSendEvent += (StruAlarmCoinInfo struAlarmCoinInfo) => alarms.Add(struAlarmCoinInfo);
                agentCoin.AddCoin(AddInfo("XRP", MarketNumber.KRW));
                agentCoin.ModifyCoin(0, Range(100, 200));

                // 150 lies inside 100 to 200, so once the price is known and another 0.5 s has
                // passed, no alarm has fired.
                WaitFor(() => agentCoin.GetCoin(0).CanGetTradePrice);
                Pump(500);
                Assert.Empty(alarms);

                // 90 is below the low bound, so exactly one alarm fires. It carries the price as
                // the string "90" and turns RunAlarm off.
                this.program.SetPrice("KRW-XRP", 90, 100);
                WaitFor(() => alarms.Count > 0);
                Pump(500);

                Assert.Single(alarms);
                Assert.Equal(new object[] { "XRP", (int)MarketNumber.KRW, (int)ExchangeNumber.Upbit, "90" },
                    new object[] { alarms[0].symbol, alarms[0].marketNumber, alarms[0].exchangeNumber, alarms[0].tradePrice });
                Assert.False(agentCoin.GetCoin(0).RunAlarm);
            }
        }

        [Fact]
        public void AgentCoin_CoinAddedWhileAnAlarmIsRaisedIsWatchedAndSaved()
        {
            this.program.SetPrice("KRW-XRP", 90, 100);
            this.program.SetPrice("KRW-BTC", 110, 100);
            List<string> alarms = new List<string>();
            using (AgentCoin agentCoin = new AgentCoin())
            {
                // 알람을 알리는 동안 사용자가 코인을 추가한다.
                agentCoin.FormSendEvent += (StruAlarmCoinInfo struAlarmCoinInfo) =>
                {
                    alarms.Add(struAlarmCoinInfo.symbol);
                    // The 300 ms sleep keeps the handler busy, so BTC is added while the XRP alarm
                    // is still being handled.
                    Thread.Sleep(300);
                };
                agentCoin.AddCoin(AddInfo("XRP", MarketNumber.KRW));
                agentCoin.ModifyCoin(0, Range(100, 200));
                WaitFor(() => alarms.Count > 0);

                agentCoin.AddCoin(AddInfo("BTC", MarketNumber.KRW));
                // 110 is above 105, so BTC must raise the second alarm, after XRP's.
                agentCoin.ModifyCoin(1, Range(100, 105));
                WaitFor(() => alarms.Count == 2);

                Assert.Equal(new[] { "XRP", "BTC" }, alarms);
                Assert.Contains("<Symbol>BTC</Symbol>", File.ReadAllText("CoinInfo.xml"));
            }
        }

        [Fact]
        public void AgentCoin_BrokenCoinInfoStartsWithAnEmptyList()
        {
            // Truncated XML that cannot be parsed.
            File.WriteAllText("CoinInfo.xml", "<Root><coin0><Symbol>BTC");

            using (AgentCoin agentCoin = new AgentCoin())
            {
                Assert.Equal(0, agentCoin.Count());
                // The failed load must leave an empty list rather than a missing one.
                Assert.False(agentCoin.IsNull());
            }
        }
    }
}
