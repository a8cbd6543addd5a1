/*
 * Reads and writes a "Waypoint" node that tells an NPC how to idle, turn, move and iterate at a
 * route point. The reading constructor parses each named value into the shared static sData,
 * converting enum values from their names with Enum.Parse, and then copies all eight onto the
 * public fields. Serialize always writes idleState and writes every other value only when it
 * differs from its default, which keeps a written node short. The default constants feed the
 * Deserialized field initializers, ResetValues and those comparisons, which keeps the three in
 * step.
 */
using AcierProtocol;
using System;
using System.Xml;
using System.Xml.Serialization;
using SharedDataLib.Mission.Enums;

namespace SharedDataLib.Mission
{
	[Serializable]
	public sealed class MissionWaypointData : MissionBaseData
	{
		public ENpcIdleCategory IdleCategory = ENpcIdleCategory.NpcTypeDefault;
		public float IdleTime;
		public ERotationAtWaypoint RotationType;
		public EMovementSpeed MinSpeed;
		public EMovementSpeed MaxSpeed;
		public bool WarpTarget;
		public EFormationIterationType ActivationIterationType;
		public ERouteIterationStart ActivationIterationStartType;

		/// <summary>
		/// Where the waypoint stands and its rotation around the vertical axis, in degrees: from the game object that carries it
		/// </summary>
		public float X;
		/// <summary>
		/// Y, Z and Rotation, like X, are neither read by the constructor nor written by Serialize
		/// in this class.
		/// </summary>
		public float Y;
		public float Z;
		public float Rotation;

		/// <summary>
		/// These defaults are used in three places: the staging initializers, ResetValues and the
		/// omit checks in Serialize. Changing one here changes all three.
		/// </summary>
		const EMovementSpeed MinSpeedDefault = EMovementSpeed.Walk;
		const EMovementSpeed MaxSpeedDefault = EMovementSpeed.Sprint;
		const EFormationIterationType ActivationIterationTypeDefault = EFormationIterationType.RouteIteration;
		const ERouteIterationStart ActivationIterationStartTypeDefault = ERouteIterationStart.Up;

		class Deserialized
		{
			internal ENpcIdleCategory IdleCategory;
			internal float IdleTime;
			internal ERotationAtWaypoint RotationType;
			internal EMovementSpeed MinSpeed = MinSpeedDefault;
			internal EMovementSpeed MaxSpeed = MaxSpeedDefault;
			internal bool WarpTarget;
			internal EFormationIterationType ActivationIterationType = ActivationIterationTypeDefault;
			internal ERouteIterationStart ActivationIterationStartType = ActivationIterationStartTypeDefault;
		};

		static readonly Deserialized sData = new Deserialized();

		MissionWaypointData(XmlReader _node) : base(_node)
		{
			MissionDataSerializer.Deserialize(
				_node,
				sData,
				(name, content) =>
				{
					switch (name)
					{
						case "idleState":
							// Enum.Parse matches member names case-sensitively and also accepts a
							// numeric string. A name that matches nothing throws
							// ArgumentException, and this waypoint is not built.
							sData.IdleCategory = (ENpcIdleCategory)Enum.Parse(typeof(ENpcIdleCategory), MissionDataSerializer.GetString(content));
							break;
						case "idleTime":
							sData.IdleTime = MissionDataSerializer.GetFloat(content);
							break;
						case "rotationType":
							sData.RotationType = (ERotationAtWaypoint)Enum.Parse(typeof(ERotationAtWaypoint), MissionDataSerializer.GetString(content));
							break;
						case "minSpeed":
							sData.MinSpeed = (EMovementSpeed)Enum.Parse(typeof(EMovementSpeed), MissionDataSerializer.GetString(content));
							break;
						case "maxSpeed":
							sData.MaxSpeed = (EMovementSpeed)Enum.Parse(typeof(EMovementSpeed), MissionDataSerializer.GetString(content));
							break;
						case "warpTarget":
							sData.WarpTarget = MissionDataSerializer.GetBool(content);
							break;
						case "activationIterationType":
							sData.ActivationIterationType = (EFormationIterationType)Enum.Parse(typeof(EFormationIterationType), MissionDataSerializer.GetString(content));
							break;
						case "activationIterationStartType":
							sData.ActivationIterationStartType = (ERouteIterationStart)Enum.Parse(typeof(ERouteIterationStart), MissionDataSerializer.GetString(content));
							break;
					}
				});

			IdleCategory = sData.IdleCategory;
			IdleTime = sData.IdleTime;
			RotationType = sData.RotationType;
			MinSpeed = sData.MinSpeed;
			MaxSpeed = sData.MaxSpeed;
			WarpTarget = sData.WarpTarget;
			ActivationIterationType = sData.ActivationIterationType;
			ActivationIterationStartType = sData.ActivationIterationStartType;
		}

		public MissionWaypointData() : base()
		{
		}

		static MissionDataSerializer.SerializeHandler sSerializeHandler;
		static MissionDataSerializer.DeserializeHandler sDeserializeHandler;
		static MissionDataSerializer.HandleElement sElementHandler;

		public static void InitializeFactory()
		{
			MissionLoader.RegisterGenereator(
				"Waypoint",
				(_node) =>
				{
					return new MissionWaypointData(_node);
				});
		}

		protected override string NodeName
		{
			get
			{
				return "Waypoint";
			}
		}

		protected override void Serialize(XmlWriter _writer)
		{
			base.Serialize(_writer);
			// idleState is written even at NpcTypeDefault, as the member name from ToString.
			MissionDataSerializer.SerializeAttribute(_writer, "idleState", IdleCategory.ToString());

			// Zero or negative idle times are left out; for example 2.5 is written, but 0 and -1
			// are not.
			if (IdleTime > 0)
				MissionDataSerializer.SerializeAttribute(_writer, "idleTime", IdleTime);

			if (RotationType != ERotationAtWaypoint.None)
				MissionDataSerializer.SerializeAttribute(_writer, "rotationType", RotationType.ToString());

			// Example: a MinSpeed of Walk equals MinSpeedDefault and is skipped, while a MinSpeed
			// of Sprint is written as "Sprint".
			if (MinSpeed != MinSpeedDefault)
				MissionDataSerializer.SerializeAttribute(_writer, "minSpeed", MinSpeed.ToString());

			if (MaxSpeed != MaxSpeedDefault)
				MissionDataSerializer.SerializeAttribute(_writer, "maxSpeed", MaxSpeed.ToString());

			// Only true is written; false is the default.
			if (WarpTarget)
				MissionDataSerializer.SerializeAttribute(_writer, "warpTarget", WarpTarget);

			if (ActivationIterationType != ActivationIterationTypeDefault)
				MissionDataSerializer.SerializeAttribute(_writer, "activationIterationType", ActivationIterationType.ToString());

			if (ActivationIterationStartType != ActivationIterationStartTypeDefault)
				MissionDataSerializer.SerializeAttribute(_writer, "activationIterationStartType", ActivationIterationStartType.ToString());
		}

		/// <summary>
		/// Puts every staging value back to the defaults that the omit checks in Serialize assume.
		/// </summary>
		static void ResetValues(MissionDataSerializer serializer, XmlWriter writer)
		{
			sData.IdleCategory = ENpcIdleCategory.NpcTypeDefault;
			sData.IdleTime = 0;
			sData.RotationType = ERotationAtWaypoint.None;
			sData.MinSpeed = MinSpeedDefault;
			sData.MaxSpeed = MaxSpeedDefault;
			sData.WarpTarget = false;
			sData.ActivationIterationType = ActivationIterationTypeDefault;
			sData.ActivationIterationStartType = ActivationIterationStartTypeDefault;
		}

		static void OnElement(string name, XmlReader content)
		{
		}
	}
}
