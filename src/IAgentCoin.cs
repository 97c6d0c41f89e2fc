/*
 * Declares index-based operations on a coin list: count, emptiness check, lookup, add, modify and
 * remove.
 */
namespace CoinGazua
{
    public interface IAgentCoin
    {
        int Count();
        bool IsNull();
        Coin GetCoin(int index);
        void AddCoin(StruAddCoinInfo struAddCoinInfo);
        void ModifyCoin(int index, StruModifyCoinInfo struModifyCoinInfo);
        void RemoveCoin(int index);
    }
}
