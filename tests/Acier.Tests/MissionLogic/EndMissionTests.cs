using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using AcierProtocol;
using Acier.Tests.Web;
using Assets.Scripts.Mission;
using Assets.Scripts.Network;
using Assets.Scripts.UI.Providers;
using Assets.Scripts.UI.State.ProfileManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// A mission opened through the ProfileManager, loaded and played through its objectives sends its token and result to the
    /// game-server stand-in; the answer's rewards are kept for the debriefing.
    /// </summary>
    [Collection("GameServer")]
    public sealed class EndMissionTests : IDisposable
    {
        readonly GameServer.GameServer m_server = new GameServer.GameServer(LoopbackHttpServer.FreePort());
        readonly ProfileManager m_profile = new ProfileManager();

        public EndMissionTests()
        {
            PlayerLoop.Reset();
            NetworkDataStore store = new NetworkDataStore(m_server.ApiUrl);
            store.AbandonUserProfile();
            ManualResetEventSlim open = new ManualResetEventSlim();
            store.OpenSession(_ => open.Set());
            Assert.True(open.Wait(10000));
            DataProvider.Instance.SetDataStore(store);
            m_profile.SetDataStore(store);
        }

        public void Dispose()
        {
            MissionManager.Shutdown();
            PlayerLoop.Reset();
            m_server.Dispose();
        }

        /// <summary>Runs frames until the condition holds.</summary>
        static void FramesUntil(Func<bool> _done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!_done() && watch.ElapsedMilliseconds < 20000)
            {
                PlayerLoop.RunFrame();
                Thread.Sleep(1);
            }
            Assert.True(_done());
        }

        static void Call(Action<AsyncCallback> _call)
        {
            IAsyncResult result = null;
            _call(_ar => result = result ?? _ar);
            FramesUntil(() => null != result);
        }

        [Fact]
        public void AMissionEndedInSuccessSendsItsTokenAndTheProfileGetsTheRewards()
        {
            Call(_cb => m_profile.UpdateUserProfile(_cb));
            Call(_cb => m_profile.CreateAssassin(Assassin.EClassTypeId.Shadowblade, "", "Ezio", "Auditore", _cb));
            string assassinId = m_profile.UserProfile.assassins.assassins[0].id;
            Call(_cb => m_profile.UserProfileCheat(CheatRequest.CheatType.GET_MISSION, assassinId, new CheatParameters { Param3 = "santacroce_0001" }, _cb));
            string missionId = m_profile.UserProfile.missions.missions[0].id;
            Call(_cb => m_profile.OpenMission(missionId, assassinId, null, _cb));
            Assert.True(m_profile.MissionTicket.Valid);
            int softCurrency = m_profile.UserProfile.softCurrency;

            // the mission loads, its primary objectives are fulfilled: it ends once its outro has run
            MissionManager manager = MissionManager.Instance;
            SantaCroce.PlayThrough(SantaCroce.Load(SantaCroce.Xml()));
            FramesUntil(() => m_profile.UserProfile.softCurrency != softCurrency);

            Assert.Equal(softCurrency + 50, m_profile.UserProfile.softCurrency);
            Assert.Equal(100, m_profile.UserProfile.assassins.assassins[0].xp);
            Assert.Empty(m_profile.UserProfile.missions.missions);
            Assert.Null(m_profile.MissionTicket);

            // the answer's rewards are kept for the debriefing, with the result sent and the profile as it was
            FramesUntil(() => null != manager.MissionReward);
            Assert.Equal(100, manager.MissionReward.xp);
            Assert.Equal(50, manager.MissionReward.resources.resources.Single(_r => _r.type == EResourceType.SoftCurrency).amount);
            Assert.NotNull(manager.MissionReward.MissionResult);
            Assert.Equal(softCurrency, manager.MissionReward.OldUserProfile.softCurrency);
        }
    }
}
