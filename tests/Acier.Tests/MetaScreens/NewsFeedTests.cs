/*
 * Opens the news feed on a fresh harness and checks that it lists the server's two entries in
 * order. It also checks that the waiting sprite is hidden once the list fills and that the server
 * received requests.
 */
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MetaScreens
{
    /// <summary>The news feed from the hub: the game server's twitter timeline, newest first.</summary>
    [Collection("GameServer")]
    public sealed class NewsFeedTests
    {
        [Fact]
        public void TheNewsAreTheServersTimelineNewestFirst()
        {
            using MetaScreenHarness game = new MetaScreenHarness();
            // Taken before opening, so the last assertion shows that the screen itself called the
            // server.
            int requests = game.Server.Requests;
            UIScreen news = game.Open(EScreenID.NewsFeedScreen);
            game.Until(() => news.transform.Find("Table").childCount == 2);

            Assert.Equal("The Brotherhood needs you.", news.transform.Find("Table/News0/Text").GetComponent<UILabel>().text);
            Assert.Equal("New gear in the shop! #shop", news.transform.Find("Table/News1/Text").GetComponent<UILabel>().text);
            Assert.False(news.transform.Find("Waiting").GetComponent<UISprite>().enabled);
            Assert.True(game.Server.Requests > requests);
        }
    }
}
