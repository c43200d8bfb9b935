/*
 * AVS check options numbered 0 to 4; FailOnEither, being 0, is the default value.
 */
namespace PSCardSave
{
    public enum eAVSCheck
    {
        FailOnEither = 0, //default value
        FailOnBoth = 1,
        FailOnAddressNumeric = 2,
        FailOnPostcodeNumeric = 3,
        NeverFail = 4
    }
}
