namespace Assets.Scripts.UI.Screens.NewsFeedScreen.Data
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    using AcierProtocol;
    using Assets.Scripts.UI.Network;
    using LORNEREX.Mobile.Net.Http;
    using UnityEngine;

    public partial class NewsFeedTwitter : NewsFeedBase
    {
        private readonly Regex m_regLink = new Regex(@"https?:\/\/([-\w\.]+)+(:\d+)?(\/([\w/_\.]*(\?\S+)?)?)?", RegexOptions.Compiled);
        private readonly Regex m_regScreenName = new Regex(@"@([a-zA-Z0-9_-]+){1}", RegexOptions.Compiled);
        private readonly Regex m_regHashTag = new Regex(@"#((\w*)[_0-9]+(\w*))|(\w*)+#((\w*)[_0-9]+(\w*))|#(\w*)[a-zA-Z]+(\w*)|\w*[a-zA-Z]+(\w*)#(\w*)[_0-9]+(\w*)|\w*[a-zA-Z]+(\w*)#(\w*)[a-zA-Z]+(\w*)", RegexOptions.Compiled);

        private Dictionary<string, NewsFeedDataBase.EFeedIconType> m_newsFeedHashTagToType;

        public NewsFeedTwitter()
        {
        }

        private void OnGetTwitterTimeline(IAsyncResult _asyncResult)
        {
            m_httpClient.SetTimeout(0);

            var response = m_httpClient.EndSend(_asyncResult);

            if (response.StatusCode() == HttpStatusCode.OK)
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
                var s = "Invalid response. code " + response.StatusCode();
                Debug.Log(s);
            }
        }
    }
}
