/*
 * Base sprite control contract: read-only aspect and colliders, a settable screen width, settable
 * visible, rendered and enabled flags, and Construct and Dispose.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame
{
	public interface ISpriteControlBehaviour
	{
		float Aspect
		{
			get;
		}

		List<Collider> Collider
		{
			get;
		}

		float ScreenWidth
		{
			get;
			set;
		}

		bool IsVisible
		{
			get;
			set;
		}

		bool IsRendered
		{
			get;
			set;
		}

		bool IsEnabled
		{
			get;
			set;
		}

		void Construct();

		void Dispose();
	}
}
