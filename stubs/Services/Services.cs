// Stands in for the ad network, the app store, the game services (achievements, leaderboard) and the
// device share sheet: plain and offline. Ads show at once and a rewarded ad reports watched; the store
// answers unpaid and restores nothing unless a test's own call marks a product paid; the game services
// keep unlocked achievements and the best posted score per board; each call prints what would be shown.
using System;
using System.Collections.Generic;

namespace Services
{
    public static class AdNetwork
    {
        public static void ShowBanner() { Console.WriteLine("[ad] banner shown"); }
        public static void HideBanner() { Console.WriteLine("[ad] banner hidden"); }
        public static void ShowInterstitial() { Console.WriteLine("[ad] interstitial shown"); }

        public static void ShowRewarded(Action<bool> done)
        {
            Console.WriteLine("[ad] rewarded ad shown: watched");
            if (done != null) done(true);
        }
    }

    public static class AppStore
    {
        static readonly List<string> paid = new List<string>();

        /// <summary>Only a test's own call: the store then answers this product paid.</summary>
        public static void MarkPaid(string productId) { if (!paid.Contains(productId)) paid.Add(productId); }

        public static void Purchase(string productId, Action<string, bool> done)
        {
            bool ok = paid.Contains(productId);
            Console.WriteLine("[store] purchase " + productId + ": " + (ok ? "paid" : "unpaid"));
            if (done != null) done(productId, ok);
        }

        public static void Restore(Action<string> restored, Action finished)
        {
            Console.WriteLine("[store] restore: " + (paid.Count == 0 ? "nothing" : string.Join(", ", paid)));
            foreach (string id in paid.ToArray()) if (restored != null) restored(id);
            if (finished != null) finished();
        }

        public static void Clear() { paid.Clear(); }
    }

    public static class GameServices
    {
        static readonly List<string> unlocked = new List<string>();
        static readonly Dictionary<string, int> best = new Dictionary<string, int>();

        public static IReadOnlyCollection<string> Unlocked { get { return unlocked; } }

        public static void ReportAchievement(string id)
        {
            bool isNew = !unlocked.Contains(id);
            if (isNew) unlocked.Add(id);
            Console.WriteLine("[games] achievement " + id + (isNew ? " unlocked" : " (already unlocked)"));
        }

        public static void PostScore(string board, int score)
        {
            if (!best.ContainsKey(board) || score > best[board]) best[board] = score;
            Console.WriteLine("[games] score " + score + " posted to " + board + " (best " + best[board] + ")");
        }

        /// <summary>The best score posted to the board, 0 when none was.</summary>
        public static int BestScore(string board)
        {
            int score;
            return best.TryGetValue(board, out score) ? score : 0;
        }

        public static void ShowAchievements()
        {
            Console.WriteLine("[games] achievements: " + (unlocked.Count == 0 ? "none" : string.Join(", ", unlocked)));
        }

        public static void ShowLeaderboard()
        {
            List<string> boards = new List<string>();
            foreach (KeyValuePair<string, int> pair in best) boards.Add(pair.Key + " " + pair.Value);
            Console.WriteLine("[games] leaderboard: " + (boards.Count == 0 ? "no scores" : string.Join(", ", boards)));
        }

        public static void Clear() { unlocked.Clear(); best.Clear(); }
    }

    public static class ShareSheet
    {
        public static void Share(string text) { Console.WriteLine("[share] " + text); }
    }
}
