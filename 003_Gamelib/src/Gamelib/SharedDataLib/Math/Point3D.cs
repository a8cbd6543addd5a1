using System;
namespace SharedDataLib.Math
{
	public struct Point3D : IPoint
	{
		public float x;

		public float y;

		public float z;

		public Point3D(float _x, float _y, float _z)
		{
			this.x = _x;
			this.y = _y;
			this.z = _z;
		}

		public int Length
		{
			get
			{
				return 3;
			}
		}

		public float this[int _i]
		{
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
				case 2:
					this.z = value;
					break;
				}
			}
		}
	}
}
