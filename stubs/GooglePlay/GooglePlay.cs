// Stand-in for the Google Play plug-in (SA_Singleton, GooglePlayConnection, GooglePlayManager): a
// plain sign-in and leaderboard service. connect() always succeeds; each leaderboard keeps the
// best score submitted to it, and showing a leaderboard prints it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SA_Singleton<T> : MonoBehaviour where T : MonoBehaviour {
	static T _instance;

	public static T instance {
		get {
			if (_instance == null) {
				GameObject holder = new GameObject (typeof (T).Name);
				DontDestroyOnLoad (holder);
				_instance = holder.AddComponent<T> ();
			}
			return _instance;
		}
	}
}

public class GooglePlayConnectionResult {
	public bool IsSuccess { get; set; }
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection> {
	public static Action<GooglePlayConnectionResult> ActionConnectionResultReceived = delegate { };

	public bool isInitialized { get; private set; }

	public void connect () {
		isInitialized = true;
		ActionConnectionResultReceived (new GooglePlayConnectionResult { IsSuccess = true });
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager> {
	readonly Dictionary<string, long> bestScores = new Dictionary<string, long> ();

	public void submitScoreById (string leaderboardId, long score) {
		long best;
		if (!bestScores.TryGetValue (leaderboardId, out best) || score > best) bestScores[leaderboardId] = score;
	}

	public void ShowLeaderBoardById (string leaderboardId) {
		long best;
		Console.WriteLine ("Leaderboard " + leaderboardId + ": " + (bestScores.TryGetValue (leaderboardId, out best) ? best.ToString () : "no scores"));
	}
}
