/*
 * Class with only an empty constructor; it holds no state.
 */
using SharedBaseLib;
using UnityEngine;

namespace Mission
{
	public class EntityTrackingUtil
	{
		public EntityTrackingUtil()
		{
		}
	}
}
