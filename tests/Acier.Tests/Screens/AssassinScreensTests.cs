using System;
using System.IO;
using AcierProtocol;
using Acier.Tests.Web;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.Popup;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.State.ProfileManager;
using UnityEngine;
using Xunit;
using static Acier.Tests.Screens.MissionScreensTests;

namespace Acier.Tests.Screens
{
    /// <summary>
    /// The assassin screens from the hub: a class chosen on the selection screen, named and created on the naming screen,
    /// selected, and its statistics, against the game-server stand-in.
    /// </summary>
    [Collection("GameServer")]
    public sealed class AssassinScreensTests : IDisposable
    {
        readonly GameServer.GameServer m_server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
        /// <summary>
        /// A prefs file for each test, so tests do not share kept credentials; deleted on shutdown.
        /// </summary>
        readonly string m_prefs = Path.Combine(Path.GetTempPath(), "acier-assassins-" + Guid.NewGuid() + ".json");

        public AssassinScreensTests()
        {
            Boot(m_server, m_prefs);
            UIScreenManager.Instance.LoadScreen(EScreenID.MissionEra);
            // The selection and statistics screens read the class definitions, so they must be
            // loaded first.
            FramesUntil(() => null != Assets.Scripts.UI.Database.GuiDatabaseManager.TemplateManager.AvatarDefinition);
        }

        public void Dispose()
        {
            Shutdown(m_prefs);
            m_server.Dispose();
        }

        static void Type(string _name, string _text)
        {
            // The trailing newline submits the input.
            UICamera.Type(GameObject.Find(_name), _text + "\n");
        }

        /// <summary>Names the assassin in the naming screen and taps create; true once the profile has as many assassins.</summary>
        static void NameAndCreate(string _name, int _assassins)
        {
            Type("NameInput", _name);
            UICamera.Click(GameObject.Find("Create"));
            // Fails after FramesUntil's timeout if the count is never reached.
            FramesUntil(() => ProfileManager.Instance.UserProfile.assassins.assassins.Count == _assassins);
        }

        [Fact]
        public void AnAssassinIsCreatedWithItsNameSelectedAndShowsItsStatistics()
        {
            Tap("Assassins", EScreenID.AssassinSelection);
            // No assassin yet, so nothing is selected and no details show.
            Assert.Null(GameObject.Find("Details"));
            Tap("Thief", EScreenID.AssassinCreation);
            Assert.Equal("Thief", GameObject.Find("ClassName").GetComponent<UILabel>().text);

            NameAndCreate("Claudia Auditore", 1);
            Assassin claudia = ProfileManager.Instance.UserProfile.assassins.assassins[0];
            Assert.Equal("Claudia Auditore", claudia.name);
            Assert.Equal(Assassin.EClassTypeId.Thief, claudia.classTypeId);
            // Creating an assassin makes it the current one.
            Assert.Equal(claudia.id, ProfileManager.Instance.CurrentAssassinId.Value);

            // back on the selection screen the new assassin is the one selected: its details show
            Tap("Back", EScreenID.AssassinSelection);
            Assert.Equal(claudia.id, StateManager.Instance.AssassinSelection.AssassinId);
            Assert.NotNull(GameObject.Find("Details"));
            Tap("Statistics", EScreenID.AssasinStats);
            AvatarClassDefinitions.AvatarClass thief = Assets.Scripts.UI.Database.GuiDatabaseManager.TemplateManager.AvatarDefinition.classes
                .Find(_c => _c.classTypeId == Assassin.EClassTypeId.Thief);
            // The health label shows the thief class's hit points as plain ToString text.
            Assert.Equal(thief.hitPoints.ToString(), GameObject.Find("Stat_Health/Value").GetComponent<UILabel>().text);
        }

        [Fact]
        public void AnEmptyNameIsRefusedAndNotSentThenANamedOneIsCreatedAndDeleted()
        {
            Tap("Assassins", EScreenID.AssassinSelection);
            Tap("Berserker", EScreenID.AssassinCreation);
            // A name of only spaces counts as empty.
            Type("NameInput", "  ");
            UICamera.Click(GameObject.Find("Create"));
            // Nothing is expected to arrive, so there is no condition to wait on. A fixed 20
            // frames gives a request time to show if one were sent.
            for (int i = 0; i < 20; i++)
            {
                PlayerLoop.RunFrame();
            }
            Assert.Empty(ProfileManager.Instance.UserProfile.assassins.assassins);
            Assert.Equal(EScreenID.AssassinCreation, UIScreenManager.Instance.CurrentScreen.ID);
            Assert.IsType<UIPopup>(UIScreenManager.Instance.CurrentPopup);
            Assert.Equal("Invalid name", GameObject.Find("Frame/Header").GetComponent<UILabel>().text);
            UICamera.Click(GameObject.Find("PopupButton"));
            PlayerLoop.RunFrame();
            Assert.Null(UIScreenManager.Instance.CurrentPopup);

            // the create button works again: a name is sent
            NameAndCreate("Mario", 1);
            Assert.Equal("Mario", ProfileManager.Instance.UserProfile.assassins.assassins[0].name);

            // the free slot after the assassin selects none: the classes show again
            Tap("Back", EScreenID.AssassinSelection);
            UICamera.Click(GameObject.Find("Next"));
            PlayerLoop.RunFrame();
            // The free slot selects an empty id, not null.
            Assert.Equal(string.Empty, StateManager.Instance.AssassinSelection.AssassinId);
            Assert.NotNull(GameObject.Find("Creation"));
            Assert.Null(GameObject.Find("Details"));

            // deleted, the assassin is no longer current, and the selection screen shown again lists only the free slot
            Call(_cb => ProfileManager.Instance.DeleteAssassin(ProfileManager.Instance.UserProfile.assassins.assassins[0].id, _cb));
            Assert.Empty(ProfileManager.Instance.UserProfile.assassins.assassins);
            Assert.False(ProfileManager.Instance.CurrentAssassinId.Valid);
            // Reloading the hub builds the selection screen again from the profile.
            UIScreenManager.Instance.LoadScreen(EScreenID.MissionEra);
            Tap("Assassins", EScreenID.AssassinSelection);
            // The one entry left is the free slot.
            Assert.Single(GameObject.Find("Container").GetComponent<Assets.Scripts.UI.Behaviours.UIInteractiveAssassinContainer>().List);
        }
    }
}
