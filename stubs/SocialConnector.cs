// Stand-in for the SocialConnector plug-in: not its code. There is no share sheet here; the request is
// recorded and printed.
using System;
using System.Collections.Generic;

namespace SocialConnector
{
    public static class SocialConnector
    {
        public static readonly List<(string text, string url, string imagePath)> requests = new List<(string, string, string)>();

        public static void Share(string text, string url, string textureUrl)
        {
            requests.Add((text, url, textureUrl));
            Console.WriteLine("share: " + text.Trim() + " " + url + " " + textureUrl);
        }
    }
}
