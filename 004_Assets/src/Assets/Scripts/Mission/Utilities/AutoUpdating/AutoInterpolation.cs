using System;
using UnityEngine;

namespace Assets.Scripts.Mission.Utilities.AutoUpdating
{
    public partial class AutoInterpolation : AutoUpdateableBase
    {
        public enum EType
        {
            Linear,
            Sinusoidal
        }

        private float m_Parameter;
        private float m_Timer;

        public override void Start()
        {
            
        }

        protected void Reset()
        {

        }
        
        public EType Type { set; private get; }
        public float Speed { set; private get; }
        public float StartDelay { set; private get; }
        public float EndDelay { set; private get; }
        public Action<float> Worker { set; private get; }
        public float Value { private set; get; }
        
        private void UpdateValue()
        {
            
        }
    }
}
