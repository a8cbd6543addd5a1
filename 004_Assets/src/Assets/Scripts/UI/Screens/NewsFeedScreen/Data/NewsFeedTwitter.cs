/*
 * Fetches the twitter timeline for the player's language through the profile manager. Each status
 * becomes a NewsFeedDataTwitter with its time, text and icon type, and the list goes to the base
 * class's CallUpdateFinished. A failed or empty response still reports an empty list.
 */
namespace Assets.Scripts.UI.Screens.NewsFeedScreen.Data
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Text.RegularExpressions;
    using AcierProtocol;
    using Assets.Scripts.UI.Network;
    using LORNEREX.Mobile.Net.Http;
    using UnityEngine;

    public partial class NewsFeedTwitter : NewsFeedBase
    {
        private readonly Regex m_regLink = new Regex(@"https?:\/\/([-\w\.]+)+(:\d+)?(\/([\w/_\.]*(\?\S+)?)?)?", RegexOptions.Compiled);
        private readonly Regex m_regScreenName = new Regex(@"@([a-zA-Z0-9_-]+){1}", RegexOptions.Compiled);
        /// <summary>
        /// Every alternative contains a # sign and may take word characters around it; GetIconType
        /// compares the whole match with the map keys, so a key must equal that matched text
        /// exactly.
        /// </summary>
        private readonly Regex m_regHashTag = new Regex(@"#((\w*)[_0-9]+(\w*))|(\w*)+#((\w*)[_0-9]+(\w*))|#(\w*)[a-zA-Z]+(\w*)|\w*[a-zA-Z]+(\w*)#(\w*)[_0-9]+(\w*)|\w*[a-zA-Z]+(\w*)#(\w*)[a-zA-Z]+(\w*)", RegexOptions.Compiled);

        /// <summary>
        /// Maps hash tag text to an icon type; while it is null, every entry gets the General icon.
        /// </summary>
        private Dictionary<string, NewsFeedDataBase.EFeedIconType> m_newsFeedHashTagToType;

        public NewsFeedTwitter()
        {
        }

        /// <summary>Asks the game server for the twitter timeline in the player's language.</summary>
        public override void FetchNewDataFromServer()
        {
            State.ProfileManager.ProfileManager.Instance.GetTwitterTimeline(Localization.LocalizationManager.Instance.Language, OnTwitterTimelineResponse);
        }

        /// <summary>Makes a news entry of each status of the timeline and hands them to the manager.</summary>
        private void OnTwitterTimelineResponse(IAsyncResult _asyncResult)
        {
            var entries = new List<NewsFeedDataBase>();
            var result = _asyncResult as Assets.Scripts.Network.IAsyncDataResult<GetTwitterTimelineResponse>;
            // An EndGetResult of null counts as success; any error, or a result of another type,
            // leaves the response null.
            var response = result != null && result.EndGetResult() == null ? result.Result() : null;

            // Header and GoToUrl are left null, so UINewsFeedItemDetails shows the date as the
            // header.
            if (response != null && response.twitterFeed != null)
            {
                foreach (TwitterStatus status in response.twitterFeed.statusMessages)
                {
                    entries.Add(new NewsFeedDataTwitter
                    {
                        Status = status,
                        CreatedAt = status.createdAt,
                        Message = status.text,
                        IconType = GetIconType(status.text)
                    });
                }
            }

            CallUpdateFinished(entries);
        }

        /// <summary>The icon of the first hash tag of the text that names one, else the general icon.</summary>
        private NewsFeedDataBase.EFeedIconType GetIconType(string _text)
        {
            if (m_newsFeedHashTagToType != null && _text != null)
            {
                foreach (Match match in m_regHashTag.Matches(_text))
                {
                    NewsFeedDataBase.EFeedIconType type;
                    // Matches are tried in text order, so the first mapped tag in the text decides
                    // the icon.
                    if (m_newsFeedHashTagToType.TryGetValue(match.Value, out type))
                        return type;
                }
            }
            return NewsFeedDataBase.EFeedIconType.General;
        }

        private void OnGetTwitterTimeline(IAsyncResult _asyncResult)
        {
            m_httpClient.SetTimeout(0);

            var response = m_httpClient.EndSend(_asyncResult);

            if (response.StatusCode == HttpStatusCode.OK)
            {
                var data = response.DataAsString();

                var s = data;

                var startText1 = "\"json_data\":";
                var startText2 = "\"page\"";

                var text1 = s.Substring(s.IndexOf(startText1) + startText1.Length + 1);

                text1 = text1.Substring(0, text1.IndexOf(startText2) - 2);
                text1 = text1.Replace("\\\"", "'");

                Json.Deserialize(text1);
            }
            else
            {
                var s = "Invalid response. code " + response.StatusCode;
                Debug.Log(s);
            }
        }
    }
}
