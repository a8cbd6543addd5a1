/*
 * Reads the shipped santacroce_0001 mission through MissionSerializerReader and checks its header,
 * spawns, hotspots, sectors, waypoints and objectives. It then writes the mission back with
 * MissionSerializerWriter and reads it again to compare. Read and Write wrap the serializer in an
 * XmlReader and an XmlWriter. All flattens the node tree depth first, Data collects every
 * component's NodeData in that order, and One picks the single item of a type, failing on none or
 * several. Two further tests feed hand-written XML to check the placeholder marking and the
 * handling of malformed nodes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using AcierProtocol;
using SharedDataLib.Mission;
using SharedDataLib.Mission.Serialization;
using Xunit;

namespace Acier.Tests.MissionData
{
    public class MissionDataTests
    {
        /// <summary>
        /// Whitespace and comments are skipped so the serializer meets only elements and
        /// attributes, as in the bundle tests' reader.
        /// </summary>
        private static readonly XmlReaderSettings s_Settings = new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true };

        private static string MissionPath()
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Acier.sln")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "004_Assets", "src", "Resources", "Missions", "santacroce_0001.xml");
        }

        private static SerializedNode Read(TextReader _text)
        {
            using (XmlReader reader = XmlReader.Create(_text, s_Settings))
            {
                return MissionSerializerReader.ReadGameObject(reader);
            }
        }

        private static string Write(SerializedNode _root)
        {
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true }))
            {
                MissionSerializerWriter.WriteGameObject(writer, _root);
            }
            return text.ToString();
        }

        private static IEnumerable<SerializedNode> All(SerializedNode _node)
        {
            // Pre-order: for a root with children A and B, where A has a child C, the order is
            // root, A, C, B.
            return new[] { _node }.Concat(_node.Children.SelectMany(All));
        }

        private static List<MissionBaseData> Data(SerializedNode _root)
        {
            return All(_root).SelectMany(n => n.Components).Select(c => c.NodeData).ToList();
        }

        private static T One<T>(SerializedNode _root) where T : MissionBaseData
        {
            // Single throws when the mission holds zero or more than one T, so every One call also
            // asserts that T is unique.
            return Data(_root).OfType<T>().Single();
        }

        [Fact]
        public void ShippedMissionReadsHeaderSpawnsAndEveryObjective()
        {
            SerializedNode root = Read(File.OpenText(MissionPath()));

            MissionDesc desc = One<MissionRootData>(root).MissionDesc;
            Assert.Equal("santacroce_0001", desc.BaseName);
            Assert.Equal("The Usurer of Santa Croce", desc.Name);
            Assert.Equal(ERegion.Firenze_SantaCroce, desc.Region);
            Assert.Equal(EEra.Italy, desc.Age);
            Assert.Equal(EMissionType.Mission_EMissionType, desc.MissionType);
            Assert.Equal(new DateTime(2013, 5, 14, 9, 30, 0, DateTimeKind.Utc), desc.GenerationTime);
            Assert.Equal(25, desc.MaxCrowdEntities);

            // The player spawn is found by node name among the root's direct children only.
            SerializedNode spawn = root.Children.Single(n => n.name == "PlayerSpawn");
            Assert.Equal(new[] { 12.5f, 0f, -40f }, new[] { spawn.positionx, spawn.positiony, spawn.positionz });
            Assert.Equal("SpawnPoint", spawn.Components.Single().ComponentType);
            // Five NPC spawns in total, and the one with ID 14 is a mimic.
            Assert.Equal(5, Data(root).OfType<MissionNpcSpawnData>().Count());
            Assert.True(Data(root).OfType<MissionNpcSpawnData>().Single(n => n.ID == 14).IsMimic);
            Assert.Equal(3, One<MissionSpawnPointData>(root).SpawnCount);
            Assert.Equal(new[] { 1, 2 }, One<MissionHotspotsData>(root).Benches.Select(h => h.UniqueId));
            Assert.Equal(4, One<MissionSectorsData>(root).Sectors.Single().Vertices.Count);
            MissionWaypointData waypoint = Data(root).OfType<MissionWaypointData>().Single(w => w.ID == 32);
            Assert.Equal(ENpcIdleCategory.Talk, waypoint.IdleCategory);
            Assert.Equal(EMovementSpeed.WalkSlow, waypoint.MinSpeed);
            Assert.Equal(EFormationIterationType.RouteIteration, waypoint.ActivationIterationType);

            // Sorted names of the mission's objective classes are compared with every concrete
            // ObjectiveBaseData subclass in that assembly, so a new objective class fails this
            // test until the mission uses it, and so does a class used twice.
            string[] kinds = Data(root).OfType<ObjectiveBaseData>().Select(o => o.GetType().Name).OrderBy(n => n).ToArray();
            string[] expected = typeof(ObjectiveBaseData).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(ObjectiveBaseData)) && !t.IsAbstract).Select(t => t.Name).OrderBy(n => n).ToArray();
            Assert.Equal(expected, kinds);

            ObjectiveKillData kill = One<ObjectiveKillData>(root);
            // Objectives refer to each other by id: the kill targets 10, is activated at 101 and
            // leads to 104 on success.
            Assert.Equal(new long[] { 10 }, kill.Targets);
            Assert.Equal(101, kill.ActivateAtId);
            Assert.Equal(104, kill.OnSuccessId);
            Assert.Contains(EObjectiveTextPlaceHolder.TargetName, kill.UsedPlaceHolders);
            Assert.Equal(5f, One<ObjectiveGetInRangeMobileData>(root).Range);
            Assert.Equal(new long[] { 34, 35 }, One<ObjectiveParkourData>(root).Waypoints);
            Assert.Equal(ELimitType.Combat, One<ObjectiveLimitData>(root).LimitType);
            Assert.Equal(ObjectiveUiData.EAction.Highlight, One<ObjectiveUiData>(root).Action);
            Assert.False(One<ObjectiveStayAliveData>(root).ShowOnDebriefing);
            Assert.True(One<ObjectiveIdentifyData>(root).IsPrimaryObjective);
            Assert.False(One<ObjectiveDeliverData>(root).IsPrimaryObjective);
        }

        [Fact]
        public void WrittenMissionReadsBackEqual()
        {
            SerializedNode first = Read(File.OpenText(MissionPath()));
            // Both compared texts come from the writer, so the formatting of the original file
            // does not affect the round trip.
            string written = Write(first);
            SerializedNode second = Read(new StringReader(written));

            // Equal text shows that a write, read, write cycle is stable; the asserts after it
            // compare node names, data ids and a few values directly.
            Assert.Equal(written, Write(second));
            Assert.Equal(All(first).Select(n => n.name), All(second).Select(n => n.name));
            Assert.Equal(Data(first).Select(d => d.ID), Data(second).Select(d => d.ID));
            Assert.Equal(One<MissionRootData>(first).MissionDesc.GenerationTime, One<MissionRootData>(second).MissionDesc.GenerationTime);
            Assert.Equal(One<ObjectiveEscortData>(first).EscortAreaRadius, One<ObjectiveEscortData>(second).EscortAreaRadius);
            Assert.Equal(One<MissionHotspotsData>(first).Haystacks.Single().Position.x, One<MissionHotspotsData>(second).Haystacks.Single().Position.x);
        }

        [Fact]
        public void ADescriptionWhoseFirstPlaceHolderIsTheTargetGuidIsMarkedTypeGuidOnly()
        {
            // A Kill whose first placeholder value is 'targetguid' must give TypeGuidOnly as its
            // only used placeholder.
            SerializedNode root = Read(new StringReader(
                "<GameObject name='m'><Component type='Objective'><Kill ID='1' targets='10' Description='Kill {0}' placeHolderValue1='targetguid' /></Component></GameObject>"));
            Assert.Equal(new[] { EObjectiveTextPlaceHolder.TypeGuidOnly }, One<ObjectiveKillData>(root).UsedPlaceHolders);
        }

        [Fact]
        public void MalformedNodesAreHandledAsTheSerializerSays()
        {
            // An unknown node is skipped and an unreadable GenerationTime is left unset; the nodes after them are read.
            SerializedNode root = Read(new StringReader(
                "<GameObject name='m'><Component type='X'><Unknown ID='5'><Child/></Unknown>" +
                "<MissionRootData ID='1' GenerationTime='not a date' Name='N' /></Component></GameObject>"));
            // Both nodes inside the X component are handled, and the MissionRootData after the
            // unknown node is still found.
            MissionRootData header = One<MissionRootData>(root);
            // default(DateTime) is the unset value the unreadable text leaves behind.
            Assert.Equal(default(DateTime), header.MissionDesc.GenerationTime);
            Assert.Equal("N", header.MissionDesc.Name);

            // An enum name that does not exist is an error (Enum.Parse).
            Assert.Throws<ArgumentException>(() => Read(new StringReader(
                "<GameObject name='m'><Component type='Waypoint'><Waypoint ID='2' idleState='Dancing' /></Component></GameObject>")));
        }
    }
}
