// Stand-in for ThePaymentGateway.Common.StringList of the payment gateway's client library, which no
// registry serves: a list of strings with the Count and indexer that PSCardSave reads.
using System.Collections.Generic;

namespace ThePaymentGateway.Common
{
    public class StringList : List<string>
    {
    }
}
