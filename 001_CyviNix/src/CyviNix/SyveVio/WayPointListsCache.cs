using System.Collections.Generic;

namespace CyviNix.SyveVio
{
    /// <summary>
    /// A pool of way lists: Get hands out an empty list, Put takes it back.
    /// </summary>
    public class WayPointListsCache
    {
        private readonly Stack<WayPointList> fLists = new Stack<WayPointList>();
        private readonly HashSet<WayPointList> fPooled = new HashSet<WayPointList>();

        public WayPointList Get()
        {
            lock (fLists)
            {
                if (fLists.Count > 0)
                {
                    var list = fLists.Pop();
                    fPooled.Remove(list);
                    return list;
                }
            }

            return new WayPointList();
        }

        public void Put(WayPointList list)
        {
            if (list == null)
                return;
            list.Clear();
            lock (fLists)
            {
                // A list put back twice would be handed out to two users.
                if (fPooled.Add(list))
                    fLists.Push(list);
            }
        }
    }
}
