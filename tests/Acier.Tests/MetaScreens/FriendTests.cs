using System;
using System.IO;
using System.Threading;
using AcierProtocol;
using Assets.Scripts.Mission;
using Assets.Scripts.Network;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MetaScreens
{
    /// <summary>
    /// Friends: another player's friend request is accepted on the mail screen, the friend shows in the mail screen's friend
    /// list, the friend's assassin is hired for a mission, then the friend is removed.
    /// </summary>
    [Collection("GameServer")]
    public sealed class FriendTests
    {
        [Fact]
        public void AFriendIsAddedFromARequestMailListedHiredForAMissionAndRemoved()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            string me = game.Profile.UserProfile.userIdHash;
            // note: another player, on another device: its own session and player prefs
            string prefs = PlayerPrefs.FilePath;
            PlayerPrefs.Save();
            PlayerPrefs.FilePath = prefs + ".other";
            NetworkDataStore other = new NetworkDataStore(game.Server.ApiUrl);
            other.AbandonUserProfile();
            ManualResetEventSlim done = new ManualResetEventSlim();
            other.OpenSession(_ => done.Set());
            Assert.True(done.Wait(10000));
            done.Reset();
            other.CreateAssassin(AcierProtocol.Assassin.EClassTypeId.Thief, "", "Claudia", "Auditore", _ => done.Set());
            Assert.True(done.Wait(10000));
            done.Reset();
            other.SendFriendRequest(me, _ => done.Set());
            Assert.True(done.Wait(10000));
            File.Delete(PlayerPrefs.FilePath);
            PlayerPrefs.FilePath = prefs;

            UIScreen mail = game.Open(EScreenID.MailScreen);
            game.Until(() => mail.transform.Find("Headers/List").childCount == 1);
            game.Tap(mail.transform, mail.transform.Find("Headers/List").GetChild(0).name);
            game.Until(() => mail.transform.Find("Body/Content/Attachment").gameObject.activeInHierarchy);
            Assert.False(mail.transform.Find("Body/Content/Attachment/Reward").gameObject.activeSelf);
            game.Tap(mail.transform, "Attachment/Accept");
            game.Until(() => game.Profile.UserProfile.friends.friendProfiles.Count == 1);
            string friend = game.Profile.UserProfile.friends.friendProfiles[0].userProfile.userIdHash;
            Assert.NotEqual(me, friend);
            // the friend list (the mail screen's receivers) shows the friend
            Transform friends = mail.transform.Find("Recievers/List");
            game.Until(() => friends.childCount == 1);
            Assert.Equal(friend, friends.GetChild(0).name);
            Assert.False(mail.transform.Find("Recievers/Help").gameObject.activeSelf);

            // the friend's assassin is offered as a hireling; chosen (note: as the hireling screen's tab would: no built code
            // sets it), the mission opens with it and the server's token holds it
            HirelingAssassin hireling = Assert.Single(game.Profile.UserProfile.hirelingAssassins.hirelingAssassins);
            Assert.Equal(HirelingAssassin.EHirelingType.Friend, hireling.hirelingType);
            Assert.Equal(friend, hireling.userIdHash);
            IAsyncResult created = null;
            game.Profile.CreateAssassin(AcierProtocol.Assassin.EClassTypeId.Shadowblade, "", "Ezio", "Auditore", _ar => created = _ar);
            game.Until(() => created != null);
            game.Profile.CurrentAssassinId = new UIAssasinId(game.Profile.UserProfile.assassins.assassins[0].id);
            game.Profile.LastSelectedHirleingId = new UIAssasinId(hireling.hirelingId);
            StateManager.Instance.EraSelection.LocationSelection.MissionSelection.MissionID = new UIMissionId("santacroce_0001");
            UIScreen hirelings = game.Open(EScreenID.MissionHireling);
            game.Tap(hirelings.transform, "StartMission");
            game.Until(() => game.Profile.MissionTicket != null);
            Assert.Equal(hireling.hirelingId, game.Server.State.MissionTokenOf(game.Profile.MissionTicket.Value).hirelingId);

            // removed (the game started again at the hub), the friend leaves the friend list as it shows
            MissionManager.Shutdown();
            game.Restart();
            mail = game.Open(EScreenID.MailScreen);
            friends = mail.transform.Find("Recievers/List");
            game.Until(() => friends.childCount == 1);
            IAsyncResult removed = null;
            game.Profile.RemoveFriend(friend, _ar => removed = _ar);
            game.Until(() => removed != null);
            Assert.Empty(game.Profile.UserProfile.friends.friendProfiles);
            game.Until(() => friends.childCount == 0);
            Assert.True(mail.transform.Find("Recievers/Help").gameObject.activeSelf);
        }
    }
}
