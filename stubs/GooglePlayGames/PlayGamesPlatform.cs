// Stand-in for the Play Games service (sign-in, leaderboards, achievements), which is not rebuilt:
// it signs in locally and keeps what a signed-in user reports, writing a line for each report.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static PlayGamesPlatform Instance;

        public bool authenticated;
        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public readonly Dictionary<string, double> progress = new Dictionary<string, double>();
        public readonly Dictionary<string, int> steps = new Dictionary<string, int>();

        /// <summary>Starts a new session with the service and makes it Social's platform.</summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance = new PlayGamesPlatform();
            return Instance;
        }

        public ILocalUser localUser => this;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Report("signed in", () => { }, callback);
        }

        public void ReportScore(long score, string board, Action<bool> callback) =>
            Report("score " + board + " = " + score, () => scores[board] = score, callback);

        public void ReportProgress(string achievementID, double progress, Action<bool> callback) =>
            Report("progress " + achievementID + " = " + progress, () => this.progress[achievementID] = progress, callback);

        public void IncrementAchievement(string achievementID, int steps, Action<bool> callback) =>
            Report("increment " + achievementID + " by " + steps,
                () => this.steps[achievementID] = this.steps.GetValueOrDefault(achievementID) + steps, callback);

        /// <summary>Keeps a report only from a signed-in user, as the service does.</summary>
        void Report(string line, Action keep, Action<bool> callback)
        {
            if (authenticated) keep();
            Console.WriteLine("Play Games: " + (authenticated ? "" : "refused, not signed in: ") + line);
            callback(authenticated);
        }
    }
}
