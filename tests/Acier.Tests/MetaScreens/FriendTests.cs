using System;
using System.Threading;
using AcierProtocol;
using Assets.Scripts.Network;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MetaScreens
{
    /// <summary>Friends: another player's friend request is accepted on the mail screen, then the friend is removed.</summary>
    [Collection("GameServer")]
    public sealed class FriendTests
    {
        [Fact]
        public void AFriendIsAddedFromARequestMailAndRemoved()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            string me = game.Profile.UserProfile.userIdHash;
            // note: another player, on another device: its own session
            NetworkDataStore other = new NetworkDataStore(game.Server.ApiUrl);
            other.AbandonUserProfile();
            ManualResetEventSlim done = new ManualResetEventSlim();
            other.OpenSession(_ => done.Set());
            Assert.True(done.Wait(10000));
            done.Reset();
            other.SendFriendRequest(me, _ => done.Set());
            Assert.True(done.Wait(10000));

            UIScreen mail = game.Open(EScreenID.MailScreen);
            game.Until(() => mail.transform.Find("Headers/List").childCount == 1);
            game.Tap(mail.transform, mail.transform.Find("Headers/List").GetChild(0).name);
            game.Until(() => mail.transform.Find("Body/Content/Attachment").gameObject.activeInHierarchy);
            Assert.False(mail.transform.Find("Body/Content/Attachment/Reward").gameObject.activeSelf);
            game.Tap(mail.transform, "Attachment/Accept");
            game.Until(() => game.Profile.UserProfile.friends.friendProfiles.Count == 1);
            string friend = game.Profile.UserProfile.friends.friendProfiles[0].userProfile.userIdHash;
            Assert.NotEqual(me, friend);

            IAsyncResult removed = null;
            game.Profile.RemoveFriend(friend, _ar => removed = _ar);
            game.Until(() => removed != null);
            Assert.Empty(game.Profile.UserProfile.friends.friendProfiles);
        }
    }
}
