// A stand-in for the Play Games plug-in, the sign-in and achievements service: a local player is
// signed in at once, each achievement's progress is kept in memory and each report is printed.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
		public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		public static void Activate() => Social.Active = Instance;

		public ILocalUser localUser => this;

		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("Play Games: the local player is signed in");
			callback(true);
		}

		public void IncrementAchievement(string id, int steps, Action<bool> callback)
		{
			achievements.TryGetValue(id, out var progress);
			ReportProgress(id, progress + steps, callback);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			achievements[achievementID] = progress;
			Debug.Log("Play Games: " + achievementID + " at " + progress);
			callback(true);
		}

		public void ShowAchievementsUI()
		{
			Debug.Log("Play Games: achievements (" + achievements.Count + ")");
			foreach (var achievement in achievements) {
				Debug.Log("  " + achievement.Key + " " + achievement.Value);
			}
		}
	}
}
