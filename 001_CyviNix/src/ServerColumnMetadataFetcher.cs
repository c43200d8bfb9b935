/*
 * Reads column metadata from a query's data reader by splitting one integer type value into parts:
 * bit 256 marks nullability, and the low eight bits pick a server type name from a fixed table of
 * 22 codes. Both methods read the same ServerTypeField of the current DataReader row, so the
 * reader must be on a row before either is called.
 */
using System;
namespace CyviNix.SyveVio
{

internal class ServerColumnMetadataFetcher : CyviNix.SyveVio.MetadataFieldsFetcherFromQuery
{
    public ServerColumnMetadataFetcher(CyviNix.SyveVio.BaseSQLContext sqlContext) : base(sqlContext)
    {
    }

    protected override object GetNullable()
    {
        // Any value with bit 256 set counts as nullable, so 258 gives true and 2 gives false; the
        // bool is returned boxed as object.
        return (Convert.ToInt32(DataReader[ServerTypeField]) & 256) > 0;
    }

    protected override string CalcTypeOnServer()
    {
        // Masking with 255 drops the nullable flag and all higher bits, so 258 maps to code 2, the
        // same as a plain 2.
        int num = Convert.ToInt32(DataReader[ServerTypeField]) & 255;
        switch (num)
        {
            case 0:
                return StringResolver.Resolve("", 60780);
            case 1:
                return StringResolver.Resolve("", 61933);
            case 2:
                return StringResolver.Resolve("", 63142);
            case 3:
                return StringResolver.Resolve("", 62212);
            case 4:
                return StringResolver.Resolve("", 59246);
            case 5:
                return StringResolver.Resolve("", 59007);
            case 6:
                return StringResolver.Resolve("", 57645);
            case 7:
                return StringResolver.Resolve("", 58390);
            case 8:
                return StringResolver.Resolve("", 59645);
            case 9:
                return StringResolver.Resolve("", 61619);
            case 10:
                return StringResolver.Resolve("", 57503);
            case 11:
                return StringResolver.Resolve("", 58636);
            case 12:
                return StringResolver.Resolve("", 58171);
            case 13:
                return StringResolver.Resolve("", 58092);
            case 14:
                return StringResolver.Resolve("", 59993);
            case 15:
                return StringResolver.Resolve("", 59098);
            case 16:
                return StringResolver.Resolve("", 61963);
            case 17:
                return StringResolver.Resolve("", 59801);
            case 18:
                return StringResolver.Resolve("", 61471);
            case 19:
                return StringResolver.Resolve("", 61626);
            case 20:
                return StringResolver.Resolve("", 58702);
            case 21:
                return StringResolver.Resolve("", 59014);
            // Codes 22 to 255 have no entry and give an empty string rather than an error.
            default:
                return "";
        }
    }
}
}
