/*
 * Check outcomes 0 to 7; cTransactionResult holds one each for CV2 and postcode.
 */
namespace PSCardSave
{
    public enum eCheckResult
    {
        //default value
        Unknown = 0,

        Passed = 1,
        Failed = 2,
        Partial = 3,
        Not_Enrolled = 4,
        Not_Submitted = 5,
        Not_Checked = 6,
        Error = 7
    }
}
