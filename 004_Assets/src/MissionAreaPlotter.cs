/*
 * Paints a polygonal map area into an overlay texture. PlotArea sets the shared TextureWidth,
 * projects the x and z of the world-space nodes into pixel coordinates using the map's
 * OuterBounds, optionally clears the texture, calls Raster and uploads the result with Apply.
 * Raster first records, for each pixel row, the horizontal spans where polygon edges cross it,
 * widened by _lineWidth and lengthened by _lineShift. It then walks each row's pixels against
 * those spans to choose between the fill color and the other color.
 */
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Mission.Mission;
using SharedBaseLib;
using UnityEngine;

public static class MissionAreaPlotter
{
	/// <summary>
	/// Set by PlotArea before Raster runs; Raster uses it as both the row count and the column
	/// count.
	/// </summary>
	public static int TextureWidth = 0;

	/// <summary>
	/// Sets every pixel to transparent and uploads the result; PlotArea calls it only when
	/// _clearAtStart is set.
	/// </summary>
	public static void Clear(Texture2D _overlay)
	{
		for (int i = 0; i < _overlay.width; i++)
		{
			for (int j = 0; j < _overlay.height; j++)
			{
				_overlay.SetPixel(i, j, Color.clear);
			}
		}
		_overlay.Apply();
	}

	private static void Raster(Vector2[] _poly, Texture2D _overlay, Color _fillColor, Color _otherColor, int _lineShift, int _lineWidth)
	{
		// Fewer than three vertices enclose no area, so nothing is painted.
		if (_poly.Length < 3)
		{
			return;
		}
		List<KeyValuePair<float, float>>[] array = new List<KeyValuePair<float, float>>[MissionAreaPlotter.TextureWidth];
		int num = _poly.Length;
		for (int i = 0; i < num; i++)
		{
			Vector2 vector = _poly[i];
			// The modulo wraps the last vertex back to the first, closing the polygon.
			Vector2 vector2 = _poly[(i + 1) % num];
			Vector2 vector3 = (vector2 - vector) * 0.5f;
			// Perpendicular to the edge and scaled to _lineWidth pixels; its x offsets the
			// crossing positions and pads the spans.
			Vector2 vector4 = new Vector2
			{
				x = -vector3.y,
				y = vector3.x
			}.normalized * (float)_lineWidth;
			// Each end moves outward along the edge by half of _lineShift, so the edge grows by
			// _lineShift in total.
			if (_lineShift != 0)
			{
				vector += new Vector2
				{
					x = vector.x - vector2.x,
					y = vector.y - vector2.y
				}.normalized * (float)_lineShift * 0.5f;
				vector2 += new Vector2
				{
					x = vector2.x - vector.x,
					y = vector2.y - vector.y
				}.normalized * (float)_lineShift * 0.5f;
			}
			float y = vector.y;
			float y2 = vector2.y;
			float num2 = vector2.x - vector.x;
			float num3 = num2 / (y2 - y);
			// The covered rows run from the edge's start y to its end y, clamped to the texture.
			// An edge running down to a lower row gives num5 < num4 and adds no spans.
			int num4 = (int)Mathf.Max(y, 0f);
			int num5 = (int)Mathf.Min(y2, (float)(MissionAreaPlotter.TextureWidth - 1));
			// The x positions where the edge meets this row and the next one, from the slope num3
			// (change in x per row).
			float[] array2 = new float[]
			{
				((float)num4 - y) * num3 + vector.x,
				((float)(num4 + 1) - y) * num3 + vector.x
			};
			if (y2 > y)
			{
				array2[0] -= vector4.x;
				array2[1] -= vector4.x;
			}
			float num6 = 0f;
			float num7 = 2f * vector4.x * Mathf.Sign(num2);
			float num8 = y2 - y;
			// Horizontal edges keep num6 at 0. Other edges pad from the ratio of line width to
			// edge height: width 2 over height 8 gives 0.25 for the last row and about 0.97
			// (sqrt(1 - 0.0625)) for the other rows.
			if (Mathf.Approximately(num8, 0f))
			{
				num6 = 0f;
			}
			else
			{
				float value = vector4.magnitude / Mathf.Abs(num8);
				num7 = Mathf.Sign(num2) * Mathf.Sqrt(1f - value * value);
				// When the line width exceeds the edge height, the square root is NaN and num6
				// stays 0.
				if (!float.IsNaN(num7))
				{
					num6 = value;
				}
			}
			for (int j = num4; j <= num5; j++)
			{
				if (array[j] == null)
				{
					array[j] = new List<KeyValuePair<float, float>>();
				}
				float key;
				float value2;
				// On an edge's last row, unless that row reaches the texture's top row, the span
				// is padded by num6 instead of num7.
				if (j == num5 && y2 < (float)(MissionAreaPlotter.TextureWidth - 1))
				{
					key = Mathf.Min(array2[0], array2[1]) - num6;
					value2 = Mathf.Max(array2[0], array2[1]) + num6;
				}
				else
				{
					key = Mathf.Min(array2[0], array2[1]) - num7;
					value2 = Mathf.Max(array2[0], array2[1]) + num7;
				}
				array[j].Add(new KeyValuePair<float, float>(key, value2));
				array2[0] = array2[1];
				array2[1] += num3;
				if (y2 > y)
				{
					array2[0] -= vector4.x;
					array2[1] -= vector4.x;
				}
			}
		}
		// Rows that no edge touched get empty lists, so the scan below can iterate every row.
		for (int k = 0; k < array.Length; k++)
		{
			if (array[k] == null)
			{
				array[k] = new List<KeyValuePair<float, float>>();
			}
		}
		// Allocated once for all rows, so a pixel's state carries into the next row unless that
		// row's spans change it; flag carries over the same way.
		bool[] array3 = new bool[MissionAreaPlotter.TextureWidth];
		bool flag = false;
		for (int l = 0; l < MissionAreaPlotter.TextureWidth; l++)
		{
			// With zero line width, flag2 starts set and flips at each span end the scan reaches.
			bool flag2 = _lineWidth == 0;
			List<KeyValuePair<float, float>> list = array[l];
			for (int m = 0; m < MissionAreaPlotter.TextureWidth; m++)
			{
				foreach (KeyValuePair<float, float> keyValuePair in list)
				{
					if (!((float)m <= keyValuePair.Key))
					{
						if (flag2)
						{
							array3[m] = false;
							break;
						}
						if (keyValuePair.Key <= (float)(m + 1) && (float)m <= keyValuePair.Value)
						{
							array3[m] = true;
							break;
						}
					}
					if ((float)m <= keyValuePair.Value)
					{
						if (_lineWidth != 0)
						{
							if ((float)(m + 1) <= keyValuePair.Value)
							{
								array3[m] = !array3[m];
							}
							else
							{
								flag2 = true;
								array3[m] = false;
							}
						}
						else
						{
							array3[m] = true;
							flag2 = !flag2;
						}
						// flag is the exclusive-or of the pixel's mark and flag2; its last value
						// in the row decides whether unmarked pixels get _otherColor.
						flag = ((array3[m] && !flag2) || (!array3[m] && flag2));
					}
				}
			}
			// Marked pixels get _fillColor. The rest get _otherColor only when flag ended set;
			// otherwise they keep their current color.
			for (int n = 0; n < MissionAreaPlotter.TextureWidth; n++)
			{
				if (array3[n])
				{
					_overlay.SetPixel(n, l, _fillColor);
				}
				else if (flag)
				{
					_overlay.SetPixel(n, l, _otherColor);
				}
			}
		}
	}

	public static void PlotArea(Texture2D _overlay, UIMapData _mapData, Vector3[] _areaNodes, int _lineShift, int _lineWidth, Color _fillColor, Color _otherFillColor, bool _clearAtStart = false)
	{
		MissionAreaPlotter.TextureWidth = _overlay.width;
		Vector2[] array = new Vector2[_areaNodes.Length];
		for (int i = 0; i < _areaNodes.Length; i++)
		{
			// Both axes scale by TextureWidth. With OuterBounds.x 100, width 200 and a 512-pixel
			// texture, node x 0 maps to (0 + 100) / 200 * 512 = 256.
			array[i].x = (_areaNodes[i].x + _mapData.OuterBounds.x) / _mapData.OuterBounds.width * (float)MissionAreaPlotter.TextureWidth;
			array[i].y = (_areaNodes[i].z + _mapData.OuterBounds.y) / _mapData.OuterBounds.height * (float)MissionAreaPlotter.TextureWidth;
		}
		if (_clearAtStart)
		{
			MissionAreaPlotter.Clear(_overlay);
		}
		MissionAreaPlotter.Raster(array, _overlay, _fillColor, _otherFillColor, _lineShift, _lineWidth);
		_overlay.Apply();
	}
}
