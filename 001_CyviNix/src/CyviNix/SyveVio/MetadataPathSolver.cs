/*
 * Finds the shortest chain of relations from the nearest of several source objects to a
 * destination object. LoadEdges turns each object's relations into undirected edges between
 * container indices. FindShortestPath runs Dijkstra's algorithm with every edge weighing 1,
 * starting from the destination. It then picks the reachable source with the least distance and
 * follows predecessor links back. The returned list therefore starts at that source and ends at
 * the destination.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CyviNix.SyveVio
{
	/// <summary>
	/// Class to resolve MetadataPath among MetadataContainer passed through the methods.
	/// </summary>
	internal static class MetadataPathSolver
	{
		private static GraphEdges LoadEdges(MetadataContainer metadataContainer)
		{
			GraphEdges result = new GraphEdges();

			for (int i = 0; i < metadataContainer.Count; i++)
			{
				MetadataObject item1 = metadataContainer[i];
				for (int k = 0; k < item1.Relations.Count; k++)
				{
					MetadataRelation relation = item1.Relations[k];
					// A relation whose child is not in this container adds no edge.
					MetadataObject item2 = metadataContainer.FindObjectByName(relation.ChildName, relation.ChildSchema, relation.ChildDatabase);
					if (item2 != null)
					{
						int im2 = metadataContainer.IndexOf(item2);
						result.SetEdgeExists(i, im2);
					}

				}
			}

			return result;
		}

		public static IList FindShortestPath(MetadataContainer metadataContainer, IList sources, MetadataObject destination)
		{
			IList result = null;
			// The destination must be in the container. An index of -1 would make the write on the
			// next lines fail.
			int destinationIndex = metadataContainer.IndexOf(destination);
			int[] distance = new int[metadataContainer.Count];
			int[] previus = new int[metadataContainer.Count];
			for (int i = 0; i < metadataContainer.Count; i++)
			{
				distance[i] = int.MaxValue;
				previus[i] = -1;
			}
			distance[destinationIndex] = 0;

			using (GraphEdges edges = LoadEdges(metadataContainer))
			{
				// Only indices with at least one edge are visited. If a source is the destination
				// itself, its distance stays 0, which yields a one-item path.
				List<int> nodesWithNeigbor = edges.NodesWithNeigbors;
				while (nodesWithNeigbor.Count > 0)
				{
					int u = nodesWithNeigbor[0];
					for (int i = 1; i < nodesWithNeigbor.Count; i++)
					{
						int v = nodesWithNeigbor[i];
						if (distance[u] > distance[v])
							u = v;
					}

					// Every index still in the set is unreachable, so the search can stop.
					if (distance[u] == int.MaxValue)
						break;

					nodesWithNeigbor.Remove(u);
					List<int> neigbors = edges.GetNeighbors(u);

					for (int i = 0; i < neigbors.Count; i++)
					{
						int v = neigbors[i];
						// Only unvisited neighbours are relaxed. Visited ones already hold their
						// final distance.
						if (nodesWithNeigbor.Contains(v))
						{
							int alt = distance[u] + 1;
							if (alt < distance[v])
							{
								distance[v] = alt;
								previus[v] = u;
							}
						}
					}

				}

				int minDistance = int.MaxValue;
				int closest = -1;
				// The comparison is strict, so unreachable sources (int.MaxValue) are never
				// picked, and ties keep the first. For example, distances 3, MaxValue and 2 pick
				// the third source.
				for (int i = 0; i < sources.Count; i++)
				{
					int index = metadataContainer.IndexOf((MetadataObject)sources[i]);
					if (minDistance > distance[index])
					{
						minDistance = distance[index];
						closest = index;
					}
				}

				// With no sources, or none reachable, the result stays null.
				if (closest != -1)
				{
					result = new ArrayList();
					while (closest != -1)
					{
						result.Add(metadataContainer[closest]);
						closest = previus[closest];
					}
				}
				else
					result = null;
			}

			return result;
		}

		internal class GraphEdges : IDisposable
		{
			private Dictionary<int, List<int>> _map;
			public Dictionary<int, List<int>> Map
			{
				get
				{
					return this._map;
				}
			}

			public GraphEdges()
			{
				this._map = new Dictionary<int, List<int>>();
			}

			public List<int> NodesWithNeigbors
			{
				get
				{
					// Callers get a copy of the keys, so removing visited nodes from it leaves the
					// map intact.
					int[] keys = new int[this._map.Count];
					this._map.Keys.CopyTo(keys, 0);
					List<int> result = new List<int>(keys.Length);
					for (int i = 0; i < keys.Length; i++)
					{
						result.Add(keys[i]);
					}
					return result;
				}
			}

			public void Dispose()
			{
				this._map.Clear();
				this._map = null;
			}

			private void SetEdgeExistsInternal(int left, int right)
			{
				List<int> neigbhors;
				if (!this._map.TryGetValue(left, out neigbhors))
				{
					neigbhors = new List<int>();
					this._map[left] = neigbhors;
				}

				// A duplicate relation adds a repeated neighbour entry. Relaxation treats the
				// repeat the same way.
				neigbhors.Add(right);
			}

			public void SetEdgeExists(int left, int right)
			{
				this.SetEdgeExistsInternal(left, right);
				this.SetEdgeExistsInternal(right, left);
			}

			public bool IsEdgeExists(int left, int right)
			{
				List<int> leftNeigbhors;
				if (!this._map.TryGetValue(left, out leftNeigbhors))
					return false;
				return leftNeigbhors.IndexOf(right) != -1;
			}

			public List<int> GetNeighbors(int node)
			{
				List<int> result = null;
				// This yields null for a node with no edges.
				this._map.TryGetValue(node, out result);
				return result;
			}
		}

	}
}
