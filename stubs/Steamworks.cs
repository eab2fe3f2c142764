// Stand-in for Steamworks.NET and its SteamManager: no Steam client; the achievements the game sets are kept in memory and stored when told.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Steamworks
{
	public struct AppId_t
	{
		public uint m_AppId;
	}

	public struct CGameID
	{
		private readonly ulong id;

		public CGameID(AppId_t appId)
		{
			id = appId.m_AppId;
		}

		public static explicit operator ulong(CGameID gameId)
		{
			return gameId.id;
		}
	}

	public struct UserAchievementStored_t
	{
		public ulong m_nGameID;
		public string m_rgchAchievementName;
	}

	public static class SteamUtils
	{
		// The stand-in's own application id.
		public static AppId_t GetAppID()
		{
			return new AppId_t { m_AppId = 1 };
		}
	}

	public class Callback<T>
	{
		internal static readonly List<Action<T>> listeners = new List<Action<T>>();

		public static Callback<T> Create(Action<T> listener)
		{
			listeners.Add(listener);
			return new Callback<T>();
		}
	}

	public static class SteamUserStats
	{
		private static readonly HashSet<string> set = new HashSet<string>();
		private static readonly HashSet<string> stored = new HashSet<string>();

		// Achieved once stored.
		public static bool GetAchievement(string name, out bool achieved)
		{
			achieved = stored.Contains(name);
			return true;
		}

		public static bool SetAchievement(string name)
		{
			set.Add(name);
			return true;
		}

		// Stores what was set and tells the callbacks of each achievement stored.
		public static bool StoreStats()
		{
			foreach (string name in set) {
				if (stored.Add(name)) {
					foreach (Action<UserAchievementStored_t> listener in Callback<UserAchievementStored_t>.listeners.ToArray()) {
						listener(new UserAchievementStored_t { m_nGameID = SteamUtils.GetAppID().m_AppId, m_rgchAchievementName = name });
					}
				}
			}
			set.Clear();
			return true;
		}
	}
}

public class SteamManager : MonoBehaviour
{
	public static bool Initialized
	{
		get { return true; }
	}
}
