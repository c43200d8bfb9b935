/*
 * Transaction kinds numbered 0 to 7, with Unknown (0) as the default value.
 */
namespace PSCardSave
{
    public enum eTransactionType
    {
        Unknown = 0,
        Sale = 1,
        Refund = 2,
        PreAuth = 3,
        Void = 4,
        Collection = 5,
        Retry = 6,
        Store = 7
    }
}
