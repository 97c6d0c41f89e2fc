/*
 * Keeps the list of watched coins, loads it from CoinInfo.xml when constructed, and rewrites the
 * whole file after every add, remove, modify or triggered alarm. A background loop, started by the
 * constructor after loading, checks every 100 ms each coin whose alarm is on and whose price can
 * be read. When the price leaves the coin's low–high band, the loop raises FormSendEvent, calls
 * the coin's parameterless ModifyCoin and saves. The add, remove and modify calls and the loop
 * lock the list, so a change never interleaves with an alarm pass. Dispose aborts the loop thread
 * and disposes each coin.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Xml;

namespace CoinGazua
{
    public class AgentCoin : IDisposable, IAgentCoin
    {
        /// <summary>
        /// The list is shared between callers and the alarm thread. Its order is the index callers
        /// pass to GetCoin, RemoveCoin and ModifyCoin. GetCoin, Count and LoadCoinInfo read or fill
        /// it without taking the lock.
        /// </summary>
        private List<Coin> m_listCoins = new List<Coin>();
        private Thread alarmThread = null;

        private bool disposed = false;

        public AgentCoin()
        {
            // Loading happens before the alarm thread starts, so the first pass already sees the
            // file's coins. If the file is missing or malformed, the coins read before the failing
            // entry stay in the list.
            LoadCoinInfo();

            this.alarmThread = new Thread(RunAlarmCoin);
            this.alarmThread.Start();
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization. It
        /// aborts each coin's thread instead of disposing the coin.
        /// </summary>
        ~AgentCoin()
        {
            if (this.alarmThread != null)
                this.alarmThread.Abort();

            if (m_listCoins.Count > 0)
            {
                foreach (Coin coin in m_listCoins)
                {
                    coin.AbortThread();
                }
            }
        }

        public delegate void AlarmSendDataHandler(StruAlarmCoinInfo struAlarmCoinInfo);

        /// <summary>
        /// Raised on the alarm thread while the list lock is held, so handlers run on that thread
        /// and not on the UI thread.
        /// </summary>
        public event AlarmSendDataHandler FormSendEvent;

        #region IDisposable 설명
        //IDisposable의 용도
        // Visual Studio에서 Windows용 애플리케이션을 살펴보면
        // Dispose메서드가 오버라이드 된 Form클래스를 본적이 있을 것입니다
        // Dispose는 어떤 목적으로 사용이 가능할까요?
        // IDisposable 인터페이스는 이를 위해서 Dispose 메서드를 제공합니다.
        // 즉, IDisposable을 상속받은 클래스는 반드시 Disposemd을 제공하게 됩니다.
        // 메서드 명을 보면 Dispose "지원자원을 반환하라" 라는 뜻입니다.
        // 파일 핸들이나 네트워크 핸들 같이 지원자원을 반환하는 역할을 수행합니다.
        // 지원자원을 사용하지 않는 클래스들은 Dispose 메서드를 가지고 있지 않습니다.
        // 일반적으로 GetHdc같이 Handle을 얻거나 Connection을 맺는 부분이 있다면
        // IDisposable 인터페이스를 상속받은 클래스에서 Dispose메서드를 사용해서 해당 지원자원을 반환해야 합니다.
        //
        // 사용방법
        // IDisposable 인터페이스가 정의하는 Dispose 메서드는 using 문과 함께 사용합니다.
        //
        // using (AgentCoin agentCoin = new AgentCoin())
        // {
        // }
        #endregion
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeat calls return at once. With disposing false, only the flag
        /// is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                if (this.alarmThread != null)
                    this.alarmThread.Abort();

                if (m_listCoins.Count > 0)
                {
                    foreach (Coin coin in m_listCoins)
                    {
                        coin.Dispose();
                    }
                }

                Console.WriteLine("AgentCoin Disposing Call");
            }

            disposed = true;
        }

        /// <summary>
        /// Returns null for an index at or past the end. For example, with 3 coins, GetCoin(3)
        /// gives null.
        /// </summary>
        public Coin GetCoin(int index)
        {
            if (m_listCoins.Count <= index)
                return null;

            return m_listCoins[index];
        }

        public int Count()
        {
            return m_listCoins.Count;
        }

        public bool IsNull()
        {
            return m_listCoins == null;
        }

        public void AddCoin(StruAddCoinInfo struAddCoinInfo)
        {
            lock (m_listCoins)
            {
                // A new coin starts with both limits at 0 and its alarm off.
                m_listCoins.Add(new Coin(struAddCoinInfo.symbol, struAddCoinInfo.marketNumber, struAddCoinInfo.exchangeNumber, 0, 0, false));

                // Saving inside the lock keeps the file in step with the list, even if the alarm
                // thread saves at the same time.
                SaveCoinInfo();         
            }
        }

        public void RemoveCoin(int index)
        {
            lock (m_listCoins)
            {
                if (m_listCoins[index] == null)
                    return;

                // Stops the coin's own thread before the coin leaves the list.
                m_listCoins[index].AbortThread();
                m_listCoins.RemoveAt(index);

                SaveCoinInfo();
            }
        }

        public void ModifyCoin(int index, StruModifyCoinInfo struModifyCoinInfo)
        {
            lock (m_listCoins)
            {
                if (m_listCoins.Count <= index)
                    return;

                m_listCoins[index].ModifyCoin(struModifyCoinInfo);

                SaveCoinInfo();
            }
        }
        private void RunAlarmCoin()
        {
            while (true)
            {
                lock (m_listCoins)
                {
                    foreach (Coin coin in m_listCoins)
                    {
                        if (coin.RunAlarm == false)
                            continue;

                        // 쓰레드가 돌고 있는지 확인
                        if (coin.CanGetTradePrice == false)
                            continue;

                        double tradePrice = Convert.ToDouble(coin.TradePrice);

                        // 알림
                        if (tradePrice < coin.SpecLowPrice || tradePrice > coin.SpecHighPrice)
                        {
                            StruAlarmCoinInfo struAlarmCoinInfo = new StruAlarmCoinInfo();
                            struAlarmCoinInfo.marketNumber = coin.MarketNumber;
                            struAlarmCoinInfo.symbol = coin.Symbol;
                            struAlarmCoinInfo.exchangeNumber = coin.ExchangeNumber;
                            struAlarmCoinInfo.tradePrice = coin.TradePrice;

                            FormSendEvent(struAlarmCoinInfo);
                            // Whatever the parameterless ModifyCoin changes on the coin is written
                            // to the file by the save that follows.
                            coin.ModifyCoin();

                            SaveCoinInfo();
                        }
                    }
                }
                // The sleep happens outside the lock, so add, remove and modify calls can get in
                // between passes.
                Thread.Sleep(100);
            }
        }
        public bool LoadCoinInfo()
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver set, the loader does not fetch any external resources the file
                // refers to.
                xmlDoc.XmlResolver = null;
                // XML코드를 불러왔을 때에는 XML 코드를 파싱해 ErrorCode가 발생 시 catch
                xmlDoc.Load("CoinInfo.xml");
                // If the file has no Root element, enumerating nodeRoot[0] throws, and the method
                // returns false.
                XmlNodeList nodeRoot = xmlDoc.SelectNodes("Root");

                foreach (XmlElement member in nodeRoot[0])
                {
                   // The names of the child elements are ignored. Each child must hold all six
                   // parameter elements, named after CoinParam. A missing element or an unparsable
                   // value throws, and the method returns false. The arguments follow the same
                   // order as in AddCoin.
                   m_listCoins.Add(
                                    new Coin(
                                              member[CoinParam.Symbol.ToString()].InnerText
                                              , Convert.ToInt32(member[CoinParam.MarketNumber.ToString()].InnerText)
                                              , Convert.ToInt32(member[CoinParam.ExchangeNumber.ToString()].InnerText)
                                              , Convert.ToDouble(member[CoinParam.SpecLowPrice.ToString()].InnerText)
                                              , Convert.ToDouble(member[CoinParam.SpecHighPrice.ToString()].InnerText)
                                              , Convert.ToBoolean(member[CoinParam.RunAlarm.ToString()].InnerText)
                                              ));

                }
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }
        public bool SaveCoinInfo()
        {
            try
            {
                // XML 문서 생성
                XmlDocument xmlDoc = new XmlDocument();

                // Root 생성
                XmlElement root = xmlDoc.CreateElement("Root");

                // Children are named coin0, coin1 and so on, by list position. LoadCoinInfo does
                // not read these names.
                int childNum = 0;
                foreach (Coin coin in m_listCoins)
                {
                    // Node 생성
                    XmlElement node = xmlDoc.CreateElement("coin" + childNum.ToString());


                    // Parameter 생성
                    XmlElement paramSymbol = xmlDoc.CreateElement(CoinParam.Symbol.ToString());
                    paramSymbol.InnerText = coin.Symbol;

                    XmlElement paramMarketNumber = xmlDoc.CreateElement(CoinParam.MarketNumber.ToString());
                    paramMarketNumber.InnerText = coin.MarketNumber.ToString();

                    XmlElement paramExchangeNumber = xmlDoc.CreateElement(CoinParam.ExchangeNumber.ToString());
                    paramExchangeNumber.InnerText = coin.ExchangeNumber.ToString();

                    XmlElement paramSpecLowPrice = xmlDoc.CreateElement(CoinParam.SpecLowPrice.ToString());
                    paramSpecLowPrice.InnerText = coin.SpecLowPrice.ToString();

                    XmlElement paramSpecHighPrice = xmlDoc.CreateElement(CoinParam.SpecHighPrice.ToString());
                    paramSpecHighPrice.InnerText = coin.SpecHighPrice.ToString();

                    XmlElement paramRunAlarm = xmlDoc.CreateElement(CoinParam.RunAlarm.ToString());
                    paramRunAlarm.InnerText = coin.RunAlarm.ToString();


                    // Node에 Parameter 추가
                    node.AppendChild(paramSymbol);
                    node.AppendChild(paramMarketNumber);
                    node.AppendChild(paramExchangeNumber);
                    node.AppendChild(paramSpecLowPrice);
                    node.AppendChild(paramSpecHighPrice);
                    node.AppendChild(paramRunAlarm);

                    root.AppendChild(node);

                    childNum += 1;
                }

                // XML 문서에 Root 추가
                xmlDoc.AppendChild(root);
                // Overwrites the whole file. Any failure while building or saving returns false,
                // and the calls in this class ignore that result.
                xmlDoc.Save("CoinInfo.xml");
            }
            catch (Exception e)
            {
                return false;
            }
            return true;
        }
    }
}
