/*
 * Component holding an effect controller reference. It has hooks for attach, detach and
 * unregistration, and for triggering a named effect or switching one on or off.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
	public class Effects : Component
	{
		EffectController m_effectController = null;

		public override void Attach(EntityWrapperComponent _wrapperComponent)
		{
		}

		public override void OnUnregistered()
		{
		}

		public override void Detach()
		{
		}

		public void OnEffectTrigger(string _name)
		{
		}

		public void OnEffectOn(string _name)
		{

		}

		public void OnEffectOff(string _name)
		{

		}
	}
}
