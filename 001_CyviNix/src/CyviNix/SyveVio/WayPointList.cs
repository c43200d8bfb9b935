using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// The ends of the parse paths still alive at one point of the grammar.
    /// </summary>
    public class WayPointList : List<WayPoint>
    {
        /// <summary>
        /// Replaces the contents with the way points of list (the points themselves are shared).
        /// </summary>
        public void CopyFrom(WayPointList list)
        {
            if (list == this)
                return;
            Clear();
            AddRange(list);
        }

        /// <summary>
        /// Appends the way points of list.
        /// </summary>
        public void AddFrom(WayPointList list)
        {
            if (list == this)
                return;
            AddRange(list);
        }

        /// <summary>
        /// Replaces the contents with the way points of list and empties list.
        /// </summary>
        public void MoveFrom(WayPointList list)
        {
            if (list == this)
                return;
            Clear();
            AddRange(list);
            list.Clear();
        }
    }
}
