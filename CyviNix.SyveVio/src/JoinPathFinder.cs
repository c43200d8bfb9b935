/*
 * Finds the shortest chain of foreign-key links between a start object and the nearest member of a
 * set of metadata objects. BuildGraph explores outward from the set and the start. It loads each
 * object's foreign keys and adds an undirected edge to every referenced and referencing object
 * until no unexpanded object is reached. FindJoinPath then runs a shortest-path search over that
 * graph with every edge counting as one step. It picks the set member with the smallest distance
 * and follows predecessor links back to the start to produce the path.
 */
namespace CyviNix.SyveVio
{
static class JoinPathFinder
{
    /// <summary>
    /// Undirected graph stored as a map from each object to its distinct neighbours; an object
    /// becomes a key only once an edge touches it.
    /// </summary>
    internal class ObjectGraph
    {
        private readonly System.Collections.Generic.Dictionary<CyviNix.SyveVio.MetadataObject, System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject>> adjacency = new System.Collections.Generic.Dictionary<CyviNix.SyveVio.MetadataObject, System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject>>();

        public System.Collections.Generic.Dictionary<CyviNix.SyveVio.MetadataObject, System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject>> Adjacency
        {
            get
            {
                return this.adjacency;
            }
        }
        public System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject> Nodes
        {
            get
            {
                // Returns a new list of the keys, so callers can remove from it without changing
                // the graph; objects with no edges never appear here, including an isolated start.
                return new System.Collections.Generic.List<CyviNix.SyveVio.MetadataObject>(this.Adjacency.Keys);
            }
        }
        private void AddDirectedEdge(CyviNix.SyveVio.MetadataObject from, CyviNix.SyveVio.MetadataObject to)
        {
            System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject> neighbors = null;
            if (!this.adjacency.TryGetValue(from, out neighbors))
            {
                neighbors = new System.Collections.ObjectModel.Collection<CyviNix.SyveVio.MetadataObject>();
                this.adjacency.Add(from, neighbors);
            }
            // Skipping an existing neighbour keeps each adjacency list free of duplicates, so
            // repeated AddEdge calls for the same pair add nothing.
            if (neighbors.Contains(to))
            {
                return;
            }
            neighbors.Add(to);
        }
        public void AddEdge(CyviNix.SyveVio.MetadataObject from, CyviNix.SyveVio.MetadataObject to)
        {
            // Adding both directions makes the graph undirected, so a link found from either end
            // can be walked both ways.
            this.AddDirectedEdge(from, to);
            this.AddDirectedEdge(to, from);
        }
        public bool HasEdge(CyviNix.SyveVio.MetadataObject from, CyviNix.SyveVio.MetadataObject to)
        {
            System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject> neighbors = null;
            return this.adjacency.TryGetValue(from, out neighbors) && neighbors.Contains(to);
        }
        public System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject> GetNeighbors(CyviNix.SyveVio.MetadataObject node)
        {
            System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject> neighbors;
            if (!this.adjacency.TryGetValue(node, out neighbors))
            {
                // Null for an object with no edges; FindJoinPath only asks about objects taken
                // from Nodes, which always have a list.
                return null;
            }
            return neighbors;
        }
    }

    private static JoinPathFinder.ObjectGraph BuildGraph(System.Collections.Generic.IEnumerable<CyviNix.SyveVio.MetadataObject> objects, CyviNix.SyveVio.MetadataObject start)
    {
        JoinPathFinder.ObjectGraph graph = new JoinPathFinder.ObjectGraph();
        // Objects already expanded; later rounds leave them out, which ends the loop once every
        // reachable object has been expanded.
        System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject> processedObjects = new System.Collections.ObjectModel.Collection<CyviNix.SyveVio.MetadataObject>();
        System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject> currentObjects = new System.Collections.Generic.List<CyviNix.SyveVio.MetadataObject>(objects);
        // The start joins the first round alongside the given objects, so the graph covers
        // everything reachable from any of them.
        currentObjects.Add(start);
        while (currentObjects.Count > 0)
        {
            System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject> linkedObjects = new System.Collections.ObjectModel.Collection<CyviNix.SyveVio.MetadataObject>();
            foreach (CyviNix.SyveVio.MetadataObject metadataObject in currentObjects)
            {
                metadataObject.Items.Load(CyviNix.SyveVio.MetadataType.ForeignKey, false);
                foreach (CyviNix.SyveVio.MetadataForeignKey foreignKey in metadataObject.Items.GetItems<CyviNix.SyveVio.MetadataForeignKey>(CyviNix.SyveVio.MetadataType.ForeignKey))
                {
                    CyviNix.SyveVio.MetadataObject referencedObject = foreignKey.ReferencedObject;
                    // A foreign key whose ReferencedObject is null adds no edge.
                    if (referencedObject != null)
                    {
                        graph.AddEdge(metadataObject, referencedObject);
                        linkedObjects.Add(referencedObject);
                    }
                }
                foreach (CyviNix.SyveVio.MetadataObject referencingObject in metadataObject.GetReferencingObjects())
                {
                    graph.AddEdge(metadataObject, referencingObject);
                    linkedObjects.Add(referencingObject);
                }
                processedObjects.Add(metadataObject);
            }
            // The next round holds only linked objects not yet expanded. An object reached twice
            // in one round appears twice and is expanded twice, but AddDirectedEdge keeps its
            // edges unique.
            currentObjects = new System.Collections.ObjectModel.Collection<CyviNix.SyveVio.MetadataObject>();
            foreach (CyviNix.SyveVio.MetadataObject linkedObject in linkedObjects)
            {
                if (!processedObjects.Contains(linkedObject))
                {
                    currentObjects.Add(linkedObject);
                }
            }
        }
        return graph;
    }

    public static System.Collections.Generic.IList<CyviNix.SyveVio.MetadataObject> FindJoinPath(CyviNix.SyveVio.MetadataContainer mc, System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject> objects, CyviNix.SyveVio.MetadataObject start)
    {
        JoinPathFinder.ObjectGraph graph = JoinPathFinder.BuildGraph(objects, start);
        // Known distance in steps from the start, and for each reached object the object it was
        // reached from; both are filled in as the search relaxes edges.
        System.Collections.Generic.Dictionary<CyviNix.SyveVio.MetadataObject, int> unprocessedObjectsDistance = new System.Collections.Generic.Dictionary<CyviNix.SyveVio.MetadataObject, int>();
        System.Collections.Generic.Dictionary<CyviNix.SyveVio.MetadataObject, CyviNix.SyveVio.MetadataObject> unprocessedObjectsPathSplit = new System.Collections.Generic.Dictionary<CyviNix.SyveVio.MetadataObject, CyviNix.SyveVio.MetadataObject>();
        // The start is seeded at distance 0 even if it has no edges, so a start that is itself in
        // objects can still be chosen below and yields a one-item path.
        unprocessedObjectsDistance[start] = 0;
        System.Collections.Generic.ICollection<CyviNix.SyveVio.MetadataObject> unprocessedObjects = graph.Nodes;
        while (unprocessedObjects.Count > 0)
        {
            CyviNix.SyveVio.MetadataObject nearestObject = null;
            // A linear scan finds the unprocessed object with the smallest known distance. Objects
            // with no distance yet are skipped, and on a tie the first one scanned is kept.
            foreach (CyviNix.SyveVio.MetadataObject candidate in unprocessedObjects)
            {
                if (!unprocessedObjectsDistance.ContainsKey(candidate) || (nearestObject != null && unprocessedObjectsDistance[nearestObject] <= unprocessedObjectsDistance[candidate]))
                {
                    continue;
                }
                nearestObject = candidate;
            }
            // No remaining object has a distance, so the rest of the graph is unreachable from the
            // start and the search stops.
            if (nearestObject == null)
            {
                break;
            }
            unprocessedObjects.Remove(nearestObject);
            foreach (CyviNix.SyveVio.MetadataObject neighbor in graph.GetNeighbors(nearestObject))
            {
                // Only unprocessed neighbours are relaxed; because every edge is worth one step, a
                // processed object already holds its final distance.
                if (unprocessedObjects.Contains(neighbor))
                {
                    int distance = unprocessedObjectsDistance[nearestObject] + 1;
                    if (!unprocessedObjectsDistance.ContainsKey(neighbor) || distance < unprocessedObjectsDistance[neighbor])
                    {
                        unprocessedObjectsDistance[neighbor] = distance;
                        // Records the predecessor that the path rebuild below follows.
                        unprocessedObjectsPathSplit[neighbor] = nearestObject;
                    }
                }
            }
        }
        CyviNix.SyveVio.MetadataObject closestObject = null;
        // Picks the member of objects with the smallest distance; unreachable members are skipped,
        // and a tie keeps the earliest one in enumeration order.
        foreach (CyviNix.SyveVio.MetadataObject metadataObject in objects)
        {
            if (unprocessedObjectsDistance.ContainsKey(metadataObject) && (closestObject == null || unprocessedObjectsDistance[closestObject] > unprocessedObjectsDistance[metadataObject]))
            {
                closestObject = metadataObject;
            }
        }
        if (closestObject == null)
        {
            // No member of objects is reachable from the start.
            return null;
        }
        System.Collections.Generic.IList<CyviNix.SyveVio.MetadataObject> path = new System.Collections.Generic.List<CyviNix.SyveVio.MetadataObject>();
        CyviNix.SyveVio.MetadataObject currentObject = closestObject;
        // Example: with edges S-B and B-A and objects {A}, distances are S 0, B 1 and A 2, and the
        // predecessors are B for A and S for B. The path is therefore A, B, S, running from the
        // chosen object back to the start. It ends after adding the start, which has no
        // predecessor.
        while (currentObject != null)
        {
            path.Add(currentObject);
            currentObject = ((!unprocessedObjectsPathSplit.ContainsKey(currentObject)) ? null : unprocessedObjectsPathSplit[currentObject]);
        }
        return path;
    }
}
}
