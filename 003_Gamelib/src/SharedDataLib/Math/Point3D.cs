/*
 * A float x, y, z point that can be reached by fields, properties or index. As a struct, every
 * assignment or property read gives a copy.
 */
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

		public float X
		{
			get
			{
				return this.x;
			}
			set
			{
				this.x = value;
			}
		}

		public float Y
		{
			get
			{
				return this.y;
			}
			set
			{
				this.y = value;
			}
		}

		public float Z
		{
			get
			{
				return this.z;
			}
			set
			{
				this.z = value;
			}
		}

		/// <summary>
		/// Read-only views of the same fields that X, Y and Z expose.
		/// </summary>
		public float XFloat
		{
			get
			{
				return this.x;
			}
		}

		public float YFloat
		{
			get
			{
				return this.y;
			}
		}

		public float ZFloat
		{
			get
			{
				return this.z;
			}
		}

		public float this[int _i]
		{
			get
			{
				// Index 0 gives x, 1 gives y, and any other index, such as -1 or 7, gives z. The
				// setter ignores indexes outside 0 to 2.
				return (_i == 0) ? this.x : ((_i == 1) ? this.y : this.z);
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
				case 2:
					this.z = value;
					break;
				}
			}
		}
	}
}
