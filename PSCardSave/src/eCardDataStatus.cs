/*
 * Card field statuses 0 to 4; cTransactionResult holds one each for issue number and start date.
 */
namespace PSCardSave
{
    public enum eCardDataStatus
    {
        //default value
        Unknown = 0,
        Must_be_submitted = 1,
        Do_not_submit = 2,
        Submit_only_if_on_card = 3,
        Ignored_if_submitted = 4
    }
}
