using System;
using System.IO;
using System.Linq;
using System.Threading;
using AcierProtocol;
using Assets.Scripts.Mission;
using Assets.Scripts.Network;
using Assets.Scripts.UI.Database;
using Assets.Scripts.UI.State;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MetaScreens
{
    /// <summary>
    /// Friends: another player's friend request is accepted on the mail screen, the friend shows in the mail screen's friend
    /// list, the friend's assassin is hired for a mission, then the friend is removed; on the friends screen a friend is
    /// added by his ID, listed, written to and removed, and the refusals of an unknown ID and a full list.
    /// </summary>
    [Collection("GameServer")]
    public sealed class FriendTests
    {
        [Fact]
        public void AFriendIsAddedFromARequestMailListedHiredForAMissionAndRemoved()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            string me = game.Profile.UserProfile.userIdHash;
            NetworkDataStore other = OtherPlayer(game);
            ManualResetEventSlim done = new ManualResetEventSlim();
            other.SendFriendRequest(me, _ => done.Set());
            // The request must be stored on the server before the mail screen asks for its
            // headers.
            Assert.True(done.Wait(10000));

            UIScreen mail = game.Open(EScreenID.MailScreen);
            game.Until(() => mail.transform.Find("Headers/List").childCount == 1);
            game.Tap(mail.transform, mail.transform.Find("Headers/List").GetChild(0).name);
            game.Until(() => mail.transform.Find("Body/Content/Attachment").gameObject.activeInHierarchy);
            // A friend request mail carries no reward.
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
            // The assassin just created becomes the current one.
            game.Profile.CurrentAssassinId = new UIAssasinId(game.Profile.UserProfile.assassins.assassins[0].id);
            game.Profile.LastSelectedHirleingId = new UIAssasinId(hireling.hirelingId);
            StateManager.Instance.EraSelection.LocationSelection.MissionSelection.MissionID = new UIMissionId("santacroce_0001");
            UIScreen hirelings = game.Open(EScreenID.MissionHireling);
            game.Tap(hirelings.transform, "StartMission");
            game.Until(() => game.Profile.MissionTicket != null);
            // The server's mission token records the chosen hireling.
            Assert.Equal(hireling.hirelingId, game.Server.State.MissionTokenOf(game.Profile.MissionTicket.Value).hirelingId);

            // removed (the game started again at the hub), the friend leaves the friend list as it shows
            MissionManager.Shutdown();
            game.Restart();
            mail = game.Open(EScreenID.MailScreen);
            friends = mail.transform.Find("Recievers/List");
            // The list is shown with the friend first, so the removal is seen as a change of the
            // shown list.
            game.Until(() => friends.childCount == 1);
            IAsyncResult removed = null;
            game.Profile.RemoveFriend(friend, _ar => removed = _ar);
            game.Until(() => removed != null);
            Assert.Empty(game.Profile.UserProfile.friends.friendProfiles);
            game.Until(() => friends.childCount == 0);
            Assert.True(mail.transform.Find("Recievers/Help").gameObject.activeSelf);
        }

        [Fact]
        public void AFriendIsAddedOnTheFriendsScreenByIdAcceptedListedWrittenToAndRemoved()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            NetworkDataStore other = OtherPlayer(game);
            // Named so the list, the notification and the popup show the name.
            Call(_callback => other.ModifyPlayerProfileName("Claudia", null, null, _callback));
            string otherId = other.UserProfile.userIdHash;

            // the list shows the player himself, whose details show his ID
            UIScreen screen = game.Open(EScreenID.FriendsListScreen);
            // The player counts himself, and the limit comes from Globals.maxFriends: 1/50 here,
            // 1/0 once it is set to 0 below.
            game.Until(() => Text(screen, "FriendCount") == "Friends 1/50");
            game.Tap(screen.transform, "Friend0");
            // The details show the ID in upper case.
            Assert.Equal(game.Profile.UserProfile.userIdHash.ToUpperInvariant(), Text(screen, "Details/Id"));

            // the other's ID, as his list shows it, is typed and sent; he accepts the request mail
            game.Tap(screen.transform, "AddFriendButton");
            // Typed in upper case, as the list shows it, yet the request reaches him.
            UICamera.Type(GameObject.Find("TouchScreenKeyboard"), otherId.ToUpperInvariant());
            // One frame for the typed text to be taken before Send.
            PlayerLoop.RunFrame();
            game.Tap(screen.transform, "SendButton");
            MailHeader request = null;
            // Polls the other player's mail until the request's header arrives.
            game.Until(() => (request = Call(_callback => other.GetMailHeaders(0, 0, _callback)).Result().headers.headers.FirstOrDefault()) != null);
            Call(_callback => other.ProcessMailFriendRequest(request.headerId, true, _callback));

            // opened again, the list shows the friend; write opens the mail to him
            game.Tap(screen.transform, "BackButton");
            screen = game.Open(EScreenID.FriendsListScreen);
            game.Until(() => Text(screen, "FriendCount") == "Friends 2/50");
            Assert.Equal("Claudia", Text(screen, "Content/List/Friend1/Username"));

            // asked again, the server refuses it as a friend already, and the screen notifies it
            string notified = null;
            // The notification is caught from the Unity log: the last line starting with "Friends:
            // ".
            Application.LogCallback onLog = (_condition, _stack, _type) => notified = _condition.StartsWith("Friends: ") ? _condition : notified;
            Application.logMessageReceived += onLog;
            game.Tap(screen.transform, "AddFriendButton");
            UICamera.Type(GameObject.Find("TouchScreenKeyboard"), otherId.ToUpperInvariant());
            PlayerLoop.RunFrame();
            game.Tap(screen.transform, "SendButton");
            game.Until(() => notified != null);
            // Detached once caught, so later log lines are not taken.
            Application.logMessageReceived -= onLog;
            Assert.Equal("Friends: Claudia is already your friend.", notified);
            game.Tap(screen.transform, "Friend1");
            game.Tap(screen.transform, "WriteButton");
            // The receiver is the ID as the server holds it, not the upper-case form typed.
            Assert.Equal(otherId, screen.GetComponentInChildren<Assets.Scripts.UI.Mail.SendMailController>().ReciverId);

            // removed after the popup's YES, he leaves both lists
            game.Tap(screen.transform, "RemoveButton");
            Transform popup = UIScreenManager.Instance.CurrentPopup.transform;
            Assert.Equal("Remove Claudia from your friends?", Text(popup, "Frame/Content/ErrorContent/Message"));
            // The YES button is found by its label text.
            UICamera.Click(Array.Find(popup.GetComponentsInChildren<UIButton>(), _b => _b.GetComponentInChildren<UILabel>().text == "YES").gameObject);
            game.Until(() => Text(screen, "FriendCount") == "Friends 1/50");
            Assert.Null(screen.transform.Find("Content/List/Friend1"));
            Assert.Empty(game.Profile.UserProfile.friends.friendProfiles);
            // The removal holds on both sides: the other player's list is empty too.
            Assert.Empty(Call(_callback => other.GetMyFriends(_callback)).Result().friends.friendProfiles);
        }

        [Fact]
        public void AnUnknownIdIsRefusedByTheServerAndAFullListOpensNoInput()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            UIScreen screen = game.Open(EScreenID.FriendsListScreen);
            game.Until(() => Text(screen, "FriendCount") == "Friends 1/50");

            // note: the server refuses the request (FRIEND_NOT_FOUND), which the screen's error handler passes over
            game.Tap(screen.transform, "AddFriendButton");
            Assert.True(screen.transform.Find("FriendInput/Keyboard").gameObject.activeSelf);
            // An ID no profile holds.
            UICamera.Type(GameObject.Find("TouchScreenKeyboard"), "DEADBEEF");
            PlayerLoop.RunFrame();
            game.Tap(screen.transform, "SendButton");
            // The keyboard closes on Send, before the server answers.
            Assert.False(screen.transform.Find("FriendInput/Keyboard").gameObject.activeSelf);
            // The refusal leaves nothing visible to wait for, so two seconds of real time are let
            // pass.
            float answered = Time.realtimeSinceStartup + 2f;
            game.Until(() => Time.realtimeSinceStartup > answered);
            Assert.Null(UIScreenManager.Instance.CurrentPopup);
            Assert.Equal("Friends 1/50", Text(screen, "FriendCount"));

            // a list as full as the statics allow opens no input
            GuiDatabaseManager.TemplateManager.Globals.maxFriends = 0;
            game.Tap(screen.transform, "BackButton");
            screen = game.Open(EScreenID.FriendsListScreen);
            game.Until(() => Text(screen, "FriendCount") == "Friends 1/0");
            game.Tap(screen.transform, "AddFriendButton");
            Assert.False(screen.transform.Find("FriendInput/Keyboard").gameObject.activeSelf);
        }

        [Fact]
        public void AnIdConfirmedOnTheDeviceKeyboardIsSent()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            NetworkDataStore other = OtherPlayer(game);
            UIScreen screen = game.Open(EScreenID.FriendsListScreen);
            game.Until(() => Text(screen, "FriendCount") == "Friends 1/50");

            game.Tap(screen.transform, "AddFriendButton");
            // The trailing newline confirms on the device keyboard, with no tap on Send.
            UICamera.Type(GameObject.Find("TouchScreenKeyboard"), other.UserProfile.userIdHash.ToUpperInvariant() + "\n");
            game.Until(() => Call(_callback => other.GetMailHeaders(0, 0, _callback)).Result().headers.headers.Any());
        }

        /// <summary>Another player, on another device (its own session and player prefs), with an assassin.</summary>
        private static NetworkDataStore OtherPlayer(MetaScreenHarness _game)
        {
            // Saved first, so this player's prefs are on disk before the other player's file takes
            // their place.
            string prefs = PlayerPrefs.FilePath;
            PlayerPrefs.Save();
            PlayerPrefs.FilePath = prefs + ".other";
            NetworkDataStore other = new NetworkDataStore(_game.Server.ApiUrl);
            // A new profile rather than whatever the prefs file holds.
            other.AbandonUserProfile();
            ManualResetEventSlim done = new ManualResetEventSlim();
            other.OpenSession(_ => done.Set());
            Assert.True(done.Wait(10000));
            done.Reset();
            other.CreateAssassin(AcierProtocol.Assassin.EClassTypeId.Thief, "", "Claudia", "Auditore", _ => done.Set());
            Assert.True(done.Wait(10000));
            // The other player's prefs file is deleted, and this player's file is restored.
            File.Delete(PlayerPrefs.FilePath);
            PlayerPrefs.FilePath = prefs;
            return other;
        }

        /// <summary>Sends the other player's request and waits for its answer.</summary>
        private static IAsyncDataResult<T> Call<T>(Func<AsyncCallback, IAsyncDataResult<T>> _request)
        {
            ManualResetEventSlim done = new ManualResetEventSlim();
            IAsyncDataResult<T> result = _request(_ => done.Set());
            Assert.True(done.Wait(10000));
            return result;
        }

        private static string Text(Component _root, string _path)
        {
            // A wrong path throws NullReferenceException here rather than failing an assertion.
            return _root.transform.Find(_path).GetComponent<UILabel>().text;
        }
    }
}
