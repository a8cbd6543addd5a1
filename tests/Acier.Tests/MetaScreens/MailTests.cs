/*
 * Drives the mail screen through the harness. A server cheat sends mails, and the test opens the
 * screen, taps the single header and reads the body and attachment labels. It then accepts the
 * gift and checks the profile's key count, and checks that a second claim of the same header is
 * refused. The other test switches the language and back, running frames after each switch before
 * reading a label.
 */
using System;
using System.Linq;
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MetaScreens
{
    /// <summary>The mail screen from the hub: a mail is read, its gift taken once; its texts follow the language.</summary>
    [Collection("GameServer")]
    public sealed class MailTests
    {
        /// <summary>
        /// A profile with no entry of this type counts as 0, so the count before any gift reads 0
        /// instead of failing.
        /// </summary>
        private static long Keys(UserProfile _profile)
        {
            Resource owned = _profile.resources.resources.FirstOrDefault(_r => _r.type == EResourceType.DecryptedKeyAlgorithm1);
            return owned == null ? 0 : owned.amount;
        }

        /// <summary>
        /// Find returns null for an unknown path, so a renamed node throws here rather than failing
        /// an assertion.
        /// </summary>
        private static string Text(UIScreen _screen, string _path)
        {
            return _screen.transform.Find(_path).GetComponent<UILabel>().text;
        }

        [Fact]
        public void AGiftMailIsReadAndItsResourcesAddedOnce()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            // The callback only sets the flag, and the wait keeps the screen from opening before
            // the server has sent the mails.
            bool sent = false;
            game.Profile.UserProfileCheat(CheatRequest.CheatType.SEND_SYSTEM_MAILS, "", null, _ => sent = true);
            game.Until(() => sent);

            UIScreen mail = game.Open(EScreenID.MailScreen);
            // A count of exactly 1 is what lets the next line take child 0 as the gift mail.
            game.Until(() => mail.transform.Find("Headers/List").childCount == 1);
            Transform header = mail.transform.Find("Headers/List").GetChild(0);
            // The header's name also serves below as the mail id for the second, direct claim.
            game.Tap(mail.transform, header.name);
            game.Until(() => Text(mail, "Body/Content/Text") == "A gift from the Brotherhood.");
            Assert.Equal("DecryptedKeyAlgorithm1", Text(mail, "Body/Content/Attachment/Reward/Type"));
            Assert.Equal("5", Text(mail, "Body/Content/Attachment/Reward/Amount"));

            game.Tap(mail.transform, "Attachment/Accept");
            // The key count goes from 0 to 5, the amount the attachment showed, once the server
            // answers.
            game.Until(() => Keys(game.Profile.UserProfile) == 5);
            game.Until(() => !mail.transform.Find("Body/Content").gameObject.activeSelf);
            Assert.Equal(0, mail.transform.Find("Headers/List").childCount);
            Assert.Equal("No mail selected", Text(mail, "Body/Help"));

            // taken again, the gift is refused, and the refusal reaches the caller
            Exception refusal = null;
            // The screen's header is gone, so the second claim goes straight to the profile;
            // refusal stays null until the callback converts the result.
            game.Profile.ProcessMailGift(header.name, true, _ar => refusal = Assets.Scripts.UI.Network.UINetworkAdaptor.ErrorOfResult(_ar));
            game.Until(() => refusal != null);
            Assert.Equal(ErrorCode.MAIL_HEADER_NOT_FOUND, ((Assets.Scripts.Network.Error.AcierErrorException)refusal).Error.ErrorCode);
            // Still 5: the refused claim added nothing.
            Assert.Equal(5, Keys(game.Profile.UserProfile));
        }

        [Fact]
        public void ALanguageChangeRetranslatesTheScreen()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            UIScreen mail = game.Open(EScreenID.MailScreen);
            Assert.Equal("No mail selected", Text(mail, "Body/Help"));

            LocalizationManager.Instance.Language = ELanguages.de_DE;
            // The switch is given three frames before the label is read.
            PlayerLoop.RunFrames(3);

            Assert.Equal("Keine Nachricht ausgewählt", Text(mail, "Body/Help"));
            // Restores English, because the localization instance outlives this test.
            LocalizationManager.Instance.Language = ELanguages.en_US;
            PlayerLoop.RunFrames(3);
            Assert.Equal("No mail selected", Text(mail, "Body/Help"));
        }
    }
}
