/*
 * Polls a ticker endpoint once per second on its own thread and keeps the latest trade price,
 * change and change rate as strings. The constructor stores the settings and starts the thread.
 * The request URL is built from the UpbitApiUrl app setting, the market name and the symbol. The
 * alarm limits and the RunAlarm flag are kept with the prices and replaced through ModifyCoin.
 * Dispose stops the thread by calling AbortThread.
 */
using System;
using System.Configuration;
using System.Net;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace CoinGazua
{
    public class Coin : IDisposable
    {
        private Thread thread = null;

        public Coin(string symbol, int marketNumber, int exchangeNumber, double specLowPrice, double specHighPrice, bool runAlarm)
        {
            this.Symbol = symbol;
            this.MarketNumber = marketNumber;
            this.ExchangeNumber = exchangeNumber;
            this.SpecLowPrice = specLowPrice;
            this.SpecHighPrice = specHighPrice;
            this.RunAlarm = runAlarm;

            this.thread = new Thread(Run);
            this.thread.Start();
        }

        public string Symbol { get; private set; }
        public int MarketNumber { get; private set; }
        public int ExchangeNumber { get; private set; }
        public double SpecLowPrice { get; private set; }
        public double SpecHighPrice { get; private set; }
        public bool RunAlarm { get; private set; }

        public string TradePrice { get; private set; }
        public string ChangePrice { get; private set; }
        public string ChangeRate { get; private set; }
        public bool CanGetTradePrice { get; private set; }

        public void ModifyCoin(StruModifyCoinInfo struModifyCoinInfo)
        {
            this.SpecLowPrice = struModifyCoinInfo.specLowPrice;
            this.SpecHighPrice = struModifyCoinInfo.specHighPrice;
            this.RunAlarm = struModifyCoinInfo.runAlarm;
        }

        // 알람 발생 후 알람 해제
        public void ModifyCoin()
        {
            // A default struct sets both limits to 0 and RunAlarm to false.
            ModifyCoin(new StruModifyCoinInfo());
        }

        public void AbortThread()
        {
            if (this.thread != null)
                this.thread.Abort();
        }

        public void Dispose()
        {
            AbortThread();
        }

        private void Run()
        {
            // The URL is built once, so the market and symbol are fixed for the life of the
            // thread, e.g. market 0 and symbol BTC query KRW-BTC.
            string url = ConfigurationManager.AppSettings["UpbitApiUrl"] + "/v1/ticker?markets="
                + Enum.GetName(typeof(MarketNumber), this.MarketNumber) + "-" + this.Symbol;

            while (true)
            {
                try
                {
                    using (WebClient webClient = new WebClient())
                    {
                        // The response is a JSON array, and only its first element is read.
                        JToken ticker = JArray.Parse(webClient.DownloadString(url))[0];

                        this.TradePrice = ((decimal)ticker["trade_price"]).ToString();
                        this.ChangePrice = ((decimal)ticker["signed_change_price"]).ToString();
                        // The API gives the rate as a fraction, so 0.01234 becomes 1.234 and is
                        // rounded to "1.23".
                        this.ChangeRate = Math.Round((decimal)ticker["signed_change_rate"] * 100, 2).ToString();
                        // This flag becomes true after the first successful poll and is never set
                        // back to false.
                        this.CanGetTradePrice = true;
                    }
                }
                catch (Exception e)
                {
                    // 404(없는 코인), 네트워크 오류: 마지막 값 유지
                    Console.WriteLine(e.Message);
                }
                // The sleep is outside the try, so a failed request still waits one second before
                // the next attempt.
                Thread.Sleep(1000);
            }
        }
    }
}
