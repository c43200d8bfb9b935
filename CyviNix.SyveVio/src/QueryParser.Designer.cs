using System.Diagnostics.CodeAnalysis;
using CyviNix.SyveVio;
using static CyviNix.SyveVio.Helpers;
namespace CyviNix.SyveVio
{

internal partial class QueryParser : BaseParser
{
#pragma warning disable 162

#pragma warning disable 219

	protected void ParseOperatorKeyword(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.MoveFrom(wayNodes);

			var bestWay = WayPointListCache.Get();

			try
			{
				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 100))
				{
					AddWayNode(wayNodes, 0);
					Expect(wayNodes, 100);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 204))
				{
					AddWayNode(wayNodes, 1);
					Expect(wayNodes, 204);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 201))
				{
					AddWayNode(wayNodes, 2);
					Expect(wayNodes, 201);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 199))
				{
					AddWayNode(wayNodes, 3);
					Expect(wayNodes, 199);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 261))
				{
					AddWayNode(wayNodes, 4);
					Expect(wayNodes, 261);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 262))
				{
					AddWayNode(wayNodes, 5);
					Expect(wayNodes, 262);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 263))
				{
					AddWayNode(wayNodes, 6);
					Expect(wayNodes, 263);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 200))
				{
					AddWayNode(wayNodes, 7);
					Expect(wayNodes, 200);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.MoveFrom(bestWay);
				
			}
			finally
			{
				WayPointListCache.Put(bestWay);
			}
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseSelectItem(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			if (CheckLAToken(wayNodes, 120))
			{
				AddWayNode(wayNodes, 1);
				ParseIntoClause(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseIntoClause(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.MoveFrom(wayNodes);

			var bestWay = WayPointListCache.Get();

			try
			{

				wayNodes.CopyFrom(checkPoints);
				if (!SQLContext.SyntaxProvider.DenyIntoClause && CheckLAToken(wayNodes, 120))
				{
					AddWayNode(wayNodes, 0);
					Expect(wayNodes, 120);
					Expect(wayNodes, 162);
					ParseJoinTail(wayNodes);
					ParseTableReference(wayNodes);
					ParseOrderByClause(wayNodes);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (!SQLContext.SyntaxProvider.DenyIntoClause && CheckLAToken(wayNodes, 120))
				{
					AddWayNode(wayNodes, 1);
					Expect(wayNodes, 120);
					Expect(wayNodes, 265);
					ParseJoinTail(wayNodes);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.MoveFrom(bestWay);
				
			}
			finally
			{
				WayPointListCache.Put(bestWay);
			}
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseTableReference(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			if (CheckLAToken(wayNodes, 264))
			{
				AddWayNode(wayNodes, 1);
				Expect(wayNodes, 264);
				ParseAssignment(wayNodes);
				ParseOrderByItems(wayNodes);
				ParseHavingClause(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseAssignment(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			if (CheckLAToken(wayNodes, 206))
			{
				AddWayNode(wayNodes, 1);
				Expect(wayNodes, 206);
				Expect(wayNodes, 41);
				ParseJoinTail(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseOrderByItems(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			if (CheckLAToken(wayNodes, 157, 82))
			{
				AddWayNode(wayNodes, 1);
				ParseSortDirection(wayNodes);
				Expect(wayNodes, 82);
				Expect(wayNodes, 41);
				ParseJoinTail(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseSortDirection(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			if (CheckLAToken(checkPoints, 82))
			{
				AddWayNode(checkPoints, 0);
			}

			if (CheckLAToken(wayNodes, 157))
			{
				AddWayNode(wayNodes, 1);
				Expect(wayNodes, 157);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseHavingClause(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			if (CheckLAToken(wayNodes, 83))
			{
				AddWayNode(wayNodes, 1);
				Expect(wayNodes, 83);
				Expect(wayNodes, 41);
				ParseJoinTail(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseOrderByClause(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			if (CheckLAToken(wayNodes, 132))
			{
				AddWayNode(wayNodes, 1);
				Expect(wayNodes, 132);
				ParseLimitClause(wayNodes);
				ParseOffsetClause(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseLimitClause(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			if (CheckLAToken(wayNodes, 203))
			{
				AddWayNode(wayNodes, 1);
				Expect(wayNodes, 203);
				Expect(wayNodes, 41);
				ParseJoinTail(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseOffsetClause(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			if (CheckLAToken(wayNodes, 206))
			{
				AddWayNode(wayNodes, 1);
				Expect(wayNodes, 206);
				Expect(wayNodes, 41);
				ParseJoinTail(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseExpressionPrimary(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			if (CheckLAToken(wayNodes, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 256, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 358, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
			{
				AddWayNode(wayNodes, 1);
				ParseGroupOrder(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseCommaSeparatedList(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			do
			{
				if (CheckLAToken(wayNodes, 254))
				{
					AddWayNode(wayNodes, 1);
					Expect(wayNodes, 254);
					ParseWayPointValue(wayNodes);
					ListAddWithWayNode(checkPoints, wayNodes, 0);
				}

			}
			while (wayNodes.Count != 0);
			wayNodes.MoveFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseAliasDeclaration(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			if (CheckLAToken(wayNodes, 235))
			{
				AddWayNode(wayNodes, 1);
				Expect(wayNodes, 235);
				Expect(wayNodes, 266);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseJoinType(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.MoveFrom(wayNodes);

			var bestWay = WayPointListCache.Get();

			try
			{

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 2))
				{
					AddWayNode(wayNodes, 0);
					Expect(wayNodes, 2);
					Expect(wayNodes, 260);
					Expect(wayNodes, 2);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 2))
				{
					AddWayNode(wayNodes, 1);
					Expect(wayNodes, 2);
					Expect(wayNodes, 254);
					Expect(wayNodes, 2);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 2))
				{
					AddWayNode(wayNodes, 2);
					Expect(wayNodes, 2);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.MoveFrom(bestWay);
				
			}
			finally
			{
				WayPointListCache.Put(bestWay);
			}
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseUnionOperator(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.MoveFrom(wayNodes);

			var bestWay = WayPointListCache.Get();

			try
			{

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 92))
				{
					AddWayNode(wayNodes, 0);
					Expect(wayNodes, 92);
					Expect(wayNodes, 220);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 134))
				{
					AddWayNode(wayNodes, 1);
					Expect(wayNodes, 134);
					Expect(wayNodes, 105);
					Expect(wayNodes, 258);
					Expect(wayNodes, 259);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.MoveFrom(bestWay);
				
			}
			finally
			{
				WayPointListCache.Put(bestWay);
			}
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseUnaryPrefix(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.MoveFrom(wayNodes);

			var bestWay = WayPointListCache.Get();

			try
			{

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 181, 129, 342))
				{
					AddWayNode(wayNodes, 0);
					ParseLikeTail(wayNodes);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
				{
					AddWayNode(wayNodes, 1);
					ParseComparison(wayNodes);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.MoveFrom(bestWay);
				
			}
			finally
			{
				WayPointListCache.Put(bestWay);
			}
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseAdditiveOperand(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.MoveFrom(wayNodes);

			var bestWay = WayPointListCache.Get();

			try
			{

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 267))
				{
					AddWayNode(wayNodes, 0);
					Expect(wayNodes, 267);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 294, 54, 150, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 316, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 124, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 28, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 73, 334, 364, 18, 384, 84, 309, 296, 7, 25, 246, 44, 257, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 23, 329, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176))
				{
					AddWayNode(wayNodes, 1);
					ParseNullCheck(wayNodes);
					ParseTableRefs(wayNodes);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.MoveFrom(bestWay);
				
			}
			finally
			{
				WayPointListCache.Put(bestWay);
			}
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseNullCheck(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			if (CheckLAToken(checkPoints, 294, 54, 150, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 293, 397, 305, 327, 292, 322, 377, 320, 383, 363, 299, 249, 373, 129, 387, 389, 361, 87, 358, 396, 214, 318, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 84, 309, 296, 7, 25, 246, 44, 257, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 26, 382, 379, 357, 362, 326, 124, 23, 329, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176))
			{
				AddWayNode(checkPoints, 0);
			}

			if (CheckLAToken(wayNodes, 28, 73))
			{
				AddWayNode(wayNodes, 1);
				ParseNullOrNotNull(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseNullOrNotNull(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.MoveFrom(wayNodes);

			var bestWay = WayPointListCache.Get();

			try
			{

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 28))
				{
					AddWayNode(wayNodes, 0);
					Expect(wayNodes, 28);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 73))
				{
					AddWayNode(wayNodes, 1);
					Expect(wayNodes, 73);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.MoveFrom(bestWay);
				
			}
			finally
			{
				WayPointListCache.Put(bestWay);
			}
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseSelectList(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.MoveFrom(wayNodes);

			var bestWay = WayPointListCache.Get();

			try
			{

				wayNodes.CopyFrom(checkPoints);
				if (AllowEmptySelectList)
				{
					AddWayNode(wayNodes, 0);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.CopyFrom(checkPoints);
				if (CheckLAToken(wayNodes, 294, 54, 150, 16, 317, 14, 380, 323, 333, 359, 247, 241, 375, 225, 11, 302, 304, 298, 397, 305, 327, 292, 293, 377, 383, 363, 299, 249, 320, 129, 387, 389, 361, 87, 267, 358, 396, 214, 318, 379, 295, 368, 311, 306, 342, 243, 256, 15, 316, 224, 19, 300, 372, 324, 381, 17, 181, 245, 24, 330, 4, 140, 310, 325, 328, 378, 75, 319, 147, 314, 152, 3, 334, 364, 18, 384, 84, 309, 296, 7, 25, 246, 44, 10, 360, 248, 242, 335, 315, 331, 370, 21, 42, 321, 385, 307, 332, 374, 13, 376, 394, 371, 244, 313, 407, 20, 369, 226, 12, 391, 390, 388, 5, 22, 6, 9, 301, 303, 386, 297, 8, 367, 365, 341, 366, 393, 392, 337, 312, 322, 382, 373, 357, 362, 326, 124, 23, 329, 26, 2, 308, 119, 336, 339, 395, 291, 281, 282, 176))
				{
					AddWayNode(wayNodes, 1);
					ParseWhereClause(wayNodes);
					ParseCommaSeparatedSelectList(wayNodes);
					bestWay.AddFrom(wayNodes);
				}

				wayNodes.MoveFrom(bestWay);
				
			}
			finally
			{
				WayPointListCache.Put(bestWay);
			}
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseCommaSeparatedSelectList(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			do
			{
				if (CheckLAToken(wayNodes, 254))
				{
					AddWayNode(wayNodes, 1);
					Expect(wayNodes, 254);
					ParseWhereClause(wayNodes);
					ListAddWithWayNode(checkPoints, wayNodes, 0);
				}

			}
			while (wayNodes.Count != 0);
			wayNodes.MoveFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseColumnReference(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			if (CheckLAToken(checkPoints, 7))
			{
				AddWayNode(checkPoints, 0);
			}

			if (CheckLAToken(wayNodes, 241, 75, 298, 309, 147, 14, 303, 242, 13, 310, 26, 311, 4, 317, 176, 42, 245, 16, 18, 339, 296, 313, 307, 243, 17, 301, 292, 19, 314, 312, 318, 24, 322, 297, 306, 248, 124, 329, 325, 15, 299, 328, 305, 334, 332, 22, 12, 326, 11, 320, 87, 327, 336, 315, 323, 337, 319, 321, 20, 249, 304, 25, 341, 357, 295, 330, 316, 331, 300, 246, 302, 333, 244, 247, 21, 5, 214, 324, 23, 308))
			{
				AddWayNode(wayNodes, 1);
				ParseWayPointAtom(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

	protected void ParseSignedTerm(WayPointList wayNodes)
	{
		if (wayNodes.Count == 0)
		  return;

		var checkPoints = WayPointListCache.Get();
		try
		{
			checkPoints.CopyFrom(wayNodes);
			AddWayNode(checkPoints, 0);
			if (CheckLAToken(wayNodes, 49))
			{
				AddWayNode(wayNodes, 1);
				Expect(wayNodes, 49);
				ParseWayPointAtom(wayNodes);
			}

			wayNodes.AddFrom(checkPoints);
		}
		finally
		{
			WayPointListCache.Put(checkPoints);
		}
	}

}
}
