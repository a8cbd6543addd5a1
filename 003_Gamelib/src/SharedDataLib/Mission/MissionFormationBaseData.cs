/*
 * Base for formation nodes; it adds an iteration direction and type, a patrol type and a
 * fixed-leader flag to the base values. Its constructor wraps the subclass handler as
 * MissionBaseData does: the four names here are taken first, and any other name, null included,
 * goes on to the subclass handler when there is one. Values pass through the static staging object
 * and are copied after the read.
 */
using System;
using System.Xml;
namespace SharedDataLib.Mission
{
	public abstract class MissionFormationBaseData : MissionBaseData
	{
		public AcierProtocol.EFormationIterationDirection IterationDirection;

		public AcierProtocol.EFormationIterationType IterationType;

		public AcierProtocol.EPatrolType Type;

		public bool FixedLeaderSlot;

		/// <summary>
		/// One object serves every read at this level. It is replaced after each read, so absent
		/// names read as 0 or false.
		/// </summary>
		private static MissionFormationBaseData.Deserialized sData = new MissionFormationBaseData.Deserialized();

		private class Deserialized
		{
			internal AcierProtocol.EFormationIterationDirection IterationDirection;

			internal AcierProtocol.EFormationIterationType IterationType;

			internal AcierProtocol.EPatrolType Type;

			internal bool FixedLeaderSlot;
		}

		protected MissionFormationBaseData(XmlReader _node, MissionDataSerializer.HandleElement _handler) 
                    : base(_node, delegate(string name, XmlReader content)
                        {
			                if (name != null)
			                {
				                if (name == "IterationDirection")
				                {
                                    // All three enums are read as numbers and cast without a
                                    // check, so a stored 42 arrives as 42 whatever members the
                                    // enum has.
                                    MissionFormationBaseData.sData.IterationDirection = (AcierProtocol.EFormationIterationDirection)MissionDataSerializer.ReadEnum(content);
                                    return;
				                }
				                if (name == "IterationType")
				                {
                                    MissionFormationBaseData.sData.IterationType = (AcierProtocol.EFormationIterationType)MissionDataSerializer.ReadEnum(content);
                                    return;
				                }
				                // This "Type" is the patrol type. MissionAreaBaseData uses the
				                // same name for a different enum, but a class can derive from only
				                // one of the two, so the names never meet in one chain.
				                if (name == "Type")
				                {
                                    MissionFormationBaseData.sData.Type = (AcierProtocol.EPatrolType)MissionDataSerializer.ReadEnum(content);
                                    return;
				                }
				                if (name == "FixedLeaderSlot")
				                {
                                    MissionFormationBaseData.sData.FixedLeaderSlot = MissionDataSerializer.ReadBool(content);
                                    return;
				                }
			                }
			                if (_handler != null)
			                {
				                _handler(name, content);
			                }
		                })
		{
			this.IterationDirection = MissionFormationBaseData.sData.IterationDirection;
			this.IterationType = MissionFormationBaseData.sData.IterationType;
			this.Type = MissionFormationBaseData.sData.Type;
			this.FixedLeaderSlot = MissionFormationBaseData.sData.FixedLeaderSlot;
			MissionFormationBaseData.sData = new MissionFormationBaseData.Deserialized();
		}

		protected MissionFormationBaseData()
		{
		}

		/// <summary>
		/// Writes the enums as int numbers after the base attributes, in the form the reader
		/// parses.
		/// </summary>
		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			base.Serialize(_writer, "IterationDirection", new int?((int)this.IterationDirection));
			base.Serialize(_writer, "IterationType", new int?((int)this.IterationType));
			base.Serialize(_writer, "Type", new int?((int)this.Type));
			base.Serialize(_writer, "FixedLeaderSlot", this.FixedLeaderSlot);
		}
	}
}
