using System;

namespace Assets.Scripts.UI.Utils
{
    public class NewsFeedDescription
    {
        /// <summary>
        /// Unset SpriteName is null.
        /// </summary>
        public String SpriteName;
    }
}
