// Stand-in for the Google Play Games plug-in (a sign-in service is not rebuilt): a local player signs
// in, and the scores reported to it are kept per leaderboard. Answers come later from the frame loop.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

namespace GooglePlayGames.BasicApi {

	public class PlayGamesClientConfiguration {
		public class Builder {
			public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
		}
	}
}

namespace GooglePlayGames {

	using GooglePlayGames.BasicApi;

	public class PlayGamesPlatform : ISocialPlatform {
		public static bool DebugLogEnabled;
		public static PlayGamesPlatform Instance { get; private set; }

		/// <summary>A silent sign-in works once the player has signed in through the UI on this device.</summary>
		public static bool signedInBefore;
		/// <summary>Scores reported, by leaderboard.</summary>
		public static readonly Dictionary<string, List<long>> leaderboards = new Dictionary<string, List<long>>();

		bool autenticado;
		public ILocalUser localUser { get; } = new LocalUser { userName = "Local Player" };

		public static void InitializeInstance(PlayGamesClientConfiguration configuration) { Instance = new PlayGamesPlatform(); }

		/// <summary>Makes it the platform that Social.ReportScore reports to.</summary>
		public static PlayGamesPlatform Activate() {
			Social.Active = Instance;
			return Instance;
		}

		public void Authenticate(Action<bool> callback, bool silent) {
			PluginAnswer.Later(() => {
				autenticado = autenticado || !silent || signedInBefore;
				signedInBefore = signedInBefore || autenticado;
				PluginAnswer.Raise(callback, autenticado);
			});
		}

		public bool IsAuthenticated() { return autenticado; }

		public void ShowLeaderboardUI(string leaderboardId) {
			List<long> s;
			leaderboards.TryGetValue(leaderboardId, out s);
			Debug.Log("Play Games stand-in: leaderboard " + leaderboardId + ": " + string.Join(", ", (s ?? new List<long>()).OrderByDescending(v => v)));
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			if (!leaderboards.ContainsKey(board)) leaderboards[board] = new List<long>();
			leaderboards[board].Add(score);
			PluginAnswer.Later(() => PluginAnswer.Raise(callback, true));
		}
	}
}
