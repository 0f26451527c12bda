/*
 * A contract for types that return their Transaction array for a given Context.
 */
using Manager.Query;
using static Manager.Query.GeneralLedgerContext;

namespace Manager.Model
{
    public interface ITransaction
    {
        Transaction[] GetTransactions(Context context);
    }
}
