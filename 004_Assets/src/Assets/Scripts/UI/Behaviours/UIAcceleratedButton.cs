/*
 * A UIButton that raises OnTrigger with the value 1 on each click. Awake adds OnButtonClick to the
 * inherited onClick list, and Trigger raises the event only when it has subscribers. A
 * UIEventTrigger is required on the same GameObject.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Behaviours
{
	[RequireComponent(typeof (UIEventTrigger))]
	public class UIAcceleratedButton : UIButton
	{
		private class Threshold
		{
			public int Amount;
			public int Step;
		}

		public delegate void OnTriggerHandler(int _value);

		#region Class Variables

		private UIEventTrigger m_trigger;
		public event OnTriggerHandler OnTrigger;

		const float m_updateFrequencey = 0.1f;
		const int STEP_THRESHOLD = 24;

		/// <summary>
		/// Amount and step pairs, ordered from the largest amount (50, step 5) down to 0 (step 1).
		/// </summary>
		private static readonly List<Threshold> s_thresholds = new List<Threshold>(){
			new Threshold(){Amount = 50, Step = 5},
			new Threshold(){Amount = 30, Step = 3},
			new Threshold(){Amount = 10, Step = 2},
			new Threshold(){Amount = 0, Step = 1}
		};

		#endregion

		#region UIButton

		/// <summary>
		/// Values assigned to isEnabled are discarded by this override.
		/// </summary>
		public override bool isEnabled
		{
			set
			{
			}
		}

		#endregion

		#region MonoBehaviour

		void Awake()
		{
		    EventDelegate.Add(onClick, OnButtonClick);
		}

		protected override void OnDisable()
		{
		}

		protected override void OnEnable()
		{
		}

		void OnDestroy()
		{
		}

		#region handler

		void OnButtonPress()
		{
		}

		void OnButtonClick()
		{
		    Trigger(1);
		}

		void OnRelease()
		{
		}

		#endregion

		#endregion

		void Trigger(int _value)
		{
		    if (OnTrigger != null)
		        OnTrigger(_value);
		}
	}
}
