/*
 * One element of an effect package: a marker string, a target bone and character kind, a prefab
 * resource, and a condition list with flags and an EffectManager mode for it. As a
 * DataSerializableBase it can sit in EffectPackage's element list. All properties are write-only
 * except PreFab, which EffectPackage.ClearCache reads.
 */
using System.Collections.Generic;


using SolraDor.VisualEffects;

using UnityEngine;

using DataSerializer = SharedBaseLib.Serialization.DataSerializer;
using DataSerializerBase = SharedBaseLib.Serialization.DataSerializerBase;


// =================================================================================================
namespace Database
{
	public class EffectPackageElement : SharedBaseLib.Serialization.DataSerializableBase
	{
		#region ConstantDefinition
		// This enum is network-relevant!
		// DO NOT CHANGE THE ORDER!!!
		public enum ETargetBone
		{
			/// <summary>
			/// Stored as 32-bit numbers by position: Reference is 0, LeftHand is 1, and so on up to
			/// RightForeArm at 10, so inserting a member shifts every later one.
			/// </summary>
			Reference = 0,
			LeftHand,
			RightHand,
			Head,
			Spine1,
			Spine2,
			RightHand_Weapon_Ref_Jnt,
			Root,
			LeftFoot,
			LeftForeArm,
			RightForeArm
		}
		
		// This enum is network-relevant!
		// DO NOT CHANGE THE ORDER!!!
		public enum ETargetCharType
		{
			/// <summary>
			/// Also stored by position: Player is 0 through World at 7.
			/// </summary>
			Player,
			Enemy,
			Male,
			Female,
			Courtesan,
			Doctor,
			SpecialNPC,
			World
		}



        #endregion

        #region Data
		private string									m_marker;
		private ETargetBone								m_targetBone;
		private UnityResource							m_preFab;
		private ETargetCharType							m_targetCharType;
		private bool									m_showCondition;
		private bool									m_useCondition;
		private EffectManager.EConditionMode			m_conditionMode;
		private List<EffectManager.Condition>			m_conditions;
        #endregion

        #region Accessors
        public EffectPackageElement()
        {
            
        }
        public string			Marker
		{
			set {m_marker = value;}
		}
		public ETargetBone		TargetBone
		{
			set {m_targetBone = value;}
		}
		public UnityResource PreFab
		{
			get {return m_preFab;}
			set {m_preFab = value;}
		}
		public ETargetCharType	TargetCharType
		{
			set {m_targetCharType = value;}
		}
		public bool				ShowCondition
		{
			set	{m_showCondition = value;}
		}
		public bool				UseCondition
		{
			set	{m_useCondition = value;}
		}
		public EffectManager.EConditionMode		ConditionMode
		{
			set	{m_conditionMode = value;}
		}
		public List<EffectManager.Condition>	Conditions
		{
			set	{m_conditions = value;}
		}
        #endregion
        #region Methods
        protected override void SerializeInternal(DataSerializerBase _s, object _customData = null)
        {
			// Fields go in this order, with the enums as 32-bit numbers and the condition list
			// last; the data files must follow it.
			_s.Serialize(ref m_marker);
			_s.Serialize32(ref m_targetBone);
			_s.Serialize(ref m_preFab);
			_s.Serialize32(ref m_targetCharType);
			_s.Serialize(ref m_showCondition);
			_s.Serialize(ref m_useCondition);
			_s.Serialize32(ref m_conditionMode);
			_s.SerializeList(ref m_conditions);
		}
        #endregion
    }
}
