/*
 * Finds the route with the fewest relations between metadata objects of one container.
 * AdjacencyMatrix turns each relation whose child can be found into an undirected edge between
 * container indices. FindShortestPath searches outward from the target over that graph, then
 * follows predecessor links back from the nearest source object. The graph lives only for one call
 * and is disposed when the search ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CyviNix.SyveVio;
namespace CyviNix.SyveVio
{

/// <summary>
/// Finds a path between metadata objects along their relations.
/// </summary>
/// <threadsafety static="true" instance="false"/>
internal static class RelationPathFinder
{

  /// <summary>
  /// Undirected graph keyed by container index; a node exists only once it has at least one edge,
  /// and repeated relations add repeated neighbor entries.
  /// </summary>
  internal class RelationGraph : IDisposable
  {
    Dictionary<int, List<int>> fAdjacencyList;
    public Dictionary<int, List<int>> Adjacency
    {
      get { return fAdjacencyList; }
    }

    public RelationGraph()
    {
      fAdjacencyList = new Dictionary<int, List<int>>();
    }

    public List<int> NodeIds
    {
      get
      {
        int[] a = new int[fAdjacencyList.Count];
        fAdjacencyList.Keys.CopyTo(a, 0);
        List<int> v = new List<int>(a.Length);
        for (int i = 0; i < a.Length; i++)
          v.Add(a[i]);
        return v;
      }
    }
    public void Dispose()
    {
      fAdjacencyList.Clear();
      fAdjacencyList = null;
    }

    void InternalSetElem(int row, int col)
    {
      List<int> v;
      if (!fAdjacencyList.TryGetValue(row, out v))
      {
        v = new List<int>();
        fAdjacencyList[row] = v;
      }
      v.Add(col);
    }

    public void AddEdge(int row, int col)
    {
      InternalSetElem(row, col);        
      InternalSetElem(col, row);
    }

    public bool AreRelated(int row, int col)
    {
      List<int> v;
      return fAdjacencyList.TryGetValue(row, out v) && v.IndexOf(col) != -1;
    }

    public List<int> GetNeighbors(int row)
    {
      List<int> list = null;
      fAdjacencyList.TryGetValue(row, out list);

      return list;
    }

  }

  private static RelationGraph AdjacencyMatrix(MetadataContainer aggregate)
  {
    RelationGraph graph = new RelationGraph();
    for (int i = 0; i < aggregate.Count; i++)
    {
      MetadataObject obj = aggregate[i];
      for (int j = 0; j < obj.Relations.Count; j++)
      {
        MetadataRelation relation = obj.Relations[j];
        // Relations whose child is not in this container are skipped; each found child gets an
        // edge both ways, so the direction of the relation is lost.
        MetadataObject child = aggregate.FindObjectByName(relation.ChildName, relation.ChildSchema, relation.ChildDatabase);
        if (child != null)
          graph.AddEdge(i, aggregate.IndexOf(child));
      }
    }
    return graph;
  }

  /// <summary>
  /// Returns a path between two specified objects in the aggregate.
  /// </summary>
  /// <param name="aggregate"/>
  /// <param name="from"/>
  /// <param name="to"/>
  /// <returns></returns>
  public static IList FindShortestPath(MetadataContainer aggregate, IList from, MetadataObject to)
  {
    IList result = null;

    int indx_to = aggregate.IndexOf(to);
    int[] dist = new int[aggregate.Count];
    int[] prev = new int[aggregate.Count];
    for (int i = 0; i < aggregate.Count; i++)
    {
      dist[i] = int.MaxValue;
      prev[i] = -1;
    }
    // Distances count hops to the target, and prev points one step closer to it.
    dist[indx_to] = 0;

    RelationGraph adjacency_matrix = AdjacencyMatrix(aggregate);
    try
    {
      // Only nodes with edges are visited; a target without edges is reachable only by a source
      // equal to it.
      List<int> non_visited = adjacency_matrix.NodeIds;

      while (non_visited.Count > 0)
      {
        int vertex = non_visited[0];
        for (int i = 1; i < non_visited.Count; i++)
        {
          int v = non_visited[i];
          if (dist[vertex] > dist[v])
            vertex = v;
        }

        // Once the closest unvisited node is unreachable, all remaining ones are too; stopping
        // here also keeps MaxValue + 1 from overflowing below.
        if (dist[vertex] == Int32.MaxValue)
          break;
        
        non_visited.Remove(vertex);
        List<int> reachables_from_vertex = adjacency_matrix.GetNeighbors(vertex);
        for (int i = 0; i < reachables_from_vertex.Count; i++)
        {
          int current_vertex = reachables_from_vertex[i];
          if (non_visited.Contains(current_vertex))
          {
            int alt = dist[vertex] + 1;
            if (alt < dist[current_vertex])
            {
              dist[current_vertex] = alt;
              prev[current_vertex] = vertex;
            }
          }
        }
      }

      int dist_min = Int32.MaxValue;
      int dist_indx = -1;
      // Picks the first source with the strictly smallest distance; sources never reached keep
      // MaxValue and cannot be chosen, so if none was reached the result is null.
      for (int i = 0; i < from.Count; i++)
      {
        int indx = aggregate.IndexOf((MetadataObject)from[i]);
        if (dist_min > dist[indx])
        {
          dist_min = dist[indx];
          dist_indx = indx;
        }
      }

      if (dist_indx != -1)
      {
        result = new ArrayList();
        // Example: A relates to B and B to C, target C, source A: dist A is 2, the walk gives A,
        // B, C, so the list runs from source to target.
        while (dist_indx != -1)
        {
          result.Add(aggregate[dist_indx]);
          dist_indx = prev[dist_indx];
        }
      }
      else
        result = null;
    }
    finally
    {
      adjacency_matrix.Dispose();
    }

    return result;
  }
}
}
