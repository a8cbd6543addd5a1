/*
 * A float x, y point used for sector vertices; as a struct, every assignment copies it.
 */
using System;
namespace SharedDataLib.Math
{
	public struct Point2D : IPoint
	{
		public float x;

		public float y;

		public Point2D(float _x, float _y)
		{
			this.x = _x;
			this.y = _y;
		}

		public float this[int _i]
		{
			get
			{
				// Any index but 0 reads y, and setting an index other than 0 or 1 does nothing.
				return (_i == 0) ? this.x : this.y;
			}
			set
			{
				switch (_i)
				{
				case 0:
					this.x = value;
					break;
				case 1:
					this.y = value;
					break;
				}
			}
		}

		public int Length
		{
			get
			{
				return 2;
			}
		}
	}
}
