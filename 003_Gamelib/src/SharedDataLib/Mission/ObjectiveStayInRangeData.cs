/*
 * Abstract base for objectives tied to one target id, with two timers and a line-of-sight flag.
 * Its reading constructor stages the four values in the shared static sData and hands every other
 * name to the handler a derived class passes in. This lets subclasses read extra values in the
 * same pass. It supplies NodeName "StayInRange" but registers no generator of its own.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace SharedDataLib.Mission
{
	[Serializable]
	public abstract class ObjectiveStayInRangeData : ObjectiveBaseData
	{
		public long TargetID;
		public int TimerSeconds;
		public int StayTimerSeconds;
		public bool MaintainLineOfSight;

		class Deserialized
		{
			internal long TargetID;
			internal int TimerSeconds;
			internal int StayTimerSeconds;
			internal bool MaintainLineOfSight;
		};

		static readonly Deserialized sData = new Deserialized();

		/// <summary>
		/// The base receives a null handler, so extra names are routed only through the lambda
		/// below.
		/// </summary>
		protected ObjectiveStayInRangeData(XmlReader _node, MissionDataSerializer.HandleElement _handler) : base(_node, null)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(name, content) =>
				{
					switch (name)
					{
						case "timerSeconds":
							sData.TimerSeconds = MissionDataSerializer.GetInt(content);
							break;
						case "stayTimerSeconds":
							sData.StayTimerSeconds = MissionDataSerializer.GetInt(content);
							break;
						case "targetID":
							sData.TargetID = MissionDataSerializer.GetLong(content);
							break;
						case "maintainLineOfSight":
							sData.MaintainLineOfSight = MissionDataSerializer.GetBool(content);
							break;
						default:
							_handler?.Invoke(name, content);
							break;
					}
				});

			TargetID = sData.TargetID;
			TimerSeconds = sData.TimerSeconds;
			StayTimerSeconds = sData.StayTimerSeconds;
			MaintainLineOfSight = sData.MaintainLineOfSight;
		}

		protected ObjectiveStayInRangeData() : base()
		{
		}

		protected override string NodeName
		{
			get
			{
				return "StayInRange";
			}
		}

		/// <summary>
		/// All four values are always written, in this order, after the base data.
		/// </summary>
		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			MissionDataSerializer.SerializeAttribute(_writer, "timerSeconds", TimerSeconds);
			MissionDataSerializer.SerializeAttribute(_writer, "stayTimerSeconds", StayTimerSeconds);
			MissionDataSerializer.SerializeAttribute(_writer, "targetID", TargetID);
			MissionDataSerializer.SerializeAttribute(_writer, "maintainLineOfSight", MaintainLineOfSight);
		}
	}
}
