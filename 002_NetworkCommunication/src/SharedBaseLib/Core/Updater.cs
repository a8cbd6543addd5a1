using System;
using System.Collections.Generic;
using UnityEngine;

namespace SharedBaseLib.Core
{
	/// <summary>
	/// Calls the registered functions once a frame, from the Update of a hidden object that it creates.
	/// </summary>
	public class Updater : MonoBehaviour
	{
		static readonly List<Action> s_updatables = new List<Action>();
		static Updater s_instance;

		public static void AddUpdatableObject(Action _update)
		{
			if (s_instance == null)
			{
				GameObject gameObject = new GameObject("Updater");
				DontDestroyOnLoad(gameObject);
				s_instance = gameObject.AddComponent<Updater>();
			}
			s_updatables.Add(_update);
		}

		public static void RemoveUpdatableObject(Action _update)
		{
			s_updatables.Remove(_update);
		}

		void Update()
		{
			foreach (Action update in s_updatables.ToArray())
			{
				// A function removed by another one this frame is not called any more
				if (s_updatables.Contains(update))
				{
					update();
				}
			}
		}
	}
}
