/*
 * Tries each of 33 lookahead tokens against a way-point list and replaces the list with the
 * combined matches from every alternative that passes.
 */
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{
internal partial class WayPointParser4: BaseParser {
  	protected void ParseWayPoints(WayPointList wayPoints) {
		if (wayPoints.Count == 0) return;
		WayPointList saved = WayPointListCache.Get();
		try {
			// Keeps the input, so every alternative restarts from it.
			saved.MoveFrom(wayPoints);
			WayPointList result = WayPointListCache.Get();
			try {
				for (int alternative = 0; alternative <= 32; alternative++) {
					// Alternatives 0 to 32 map to tokens 377 to 409.
					int token = 377 + alternative;
					wayPoints.CopyFrom(saved);
					if (CheckLAToken(wayPoints, token)) {
						AddWayNode(wayPoints, alternative);
						Expect(wayPoints, token);
						result.AddFrom(wayPoints);
					}
				}
				wayPoints.MoveFrom(result);
				return;
			} finally {
				WayPointListCache.Put(result);
			}
		} finally {
			WayPointListCache.Put(saved);
		}
	}
}
}
