using System;

namespace Algorithms
{
	/// <summary>
	/// A cell of the map.
	/// </summary>
	[Serializable]
	public struct Point
	{
		public int x;
		public int y;

		public Point(int x, int y)
		{
			this.x = x;
			this.y = y;
		}

		public static float Distance(Point a, Point b)
		{
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
		}
	}
}
