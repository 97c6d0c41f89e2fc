/*
 * Holds shared declarations: a click delegate, a list-spacing constant, enums whose names appear
 * in combo boxes, URLs and labels, and structs that carry data between the forms and the coin
 * list.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CoinGazua
{
    public delegate void ClickEventHandler(Point pt, MouseButtons mouseButton);

    public static class Define
    {
        // 코인 목록 사이 간격(px)
        public const int MARGIN_TOP_COIN_LIST = 5;
    }

    /// <summary>
    /// The members follow the order of the Coin constructor parameters.
    /// </summary>
    public enum CoinParam
    {
        Symbol,
        MarketNumber,
        ExchangeNumber,
        SpecLowPrice,
        SpecHighPrice,
        RunAlarm
    }

    /// <summary>
    /// The values 0 to 2 match the combo-box indices, and the names are used verbatim as the market
    /// prefix, e.g. "KRW-".
    /// </summary>
    public enum MarketNumber
    {
        KRW,
        BTC,
        USDT
    }

    public enum ExchangeNumber
    {
        Upbit
    }

    public struct StruAddCoinInfo
    {
        public string symbol;
        public int marketNumber;
        public int exchangeNumber;
    }

    public struct StruModifyCoinInfo
    {
        public double specLowPrice;
        public double specHighPrice;
        public bool runAlarm;
    }

    public struct StruAlarmCoinInfo
    {
        public int marketNumber;
        public string symbol;
        public int exchangeNumber;
        public string tradePrice;
    }
}
