/*
 * Card types numbered 0 to 14, held in cTransactionResult.CardType, which Clear resets to Unknown
 * (0), the default value.
 */
namespace PSCardSave
{
    public enum eCardType
    {
        //default value
        Unknown = 0,

        American_Express = 1,
        JCB = 2,
        GE_Capital = 3,
        Mastercard = 4,
        Diners_Club = 5, 
        VISA_Debit = 6,
        Laser = 7,
        Solo = 8,
        VISA_Electron = 9,
        ATM = 10,
        VISA = 11,
        VISA_Purchasing = 12,
        Maestro = 13,
        Platima = 14
    };
}
