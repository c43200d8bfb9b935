/*
 * Exposes the conditions of one CriteriaItem as an indexed, counted view; reads, writes and the
 * count are all forwarded to that item, and nothing is stored here.
 */
namespace CyviNix.SyveVio
{
    public class ConditionsWrapper
    {
        private CriteriaItem cur;

        public ConditionsWrapper(CriteriaItem item)
        {
            cur = item;
        }

        #region Item
        public string this[int index]
        {
            get { return cur.GetCondition(index); }
            set { cur.SetCondition(index, value); }
        }
        #endregion

        #region Count
        public int Count
        {
            get { return cur.ConditionCount; }
        }
        #endregion
    }
}
