/*
 * Static facade that the rest of the game reads settings through: its static constructor resolves
 * an IConfiguration and an IMetaAdapter from the SL locator once, and every property then forwards
 * to one of them on each read. Most values come from the configuration object, while the app
 * version and DoFUrl come from the meta adapter. Both services must be registered with SL before
 * any Config member is first touched, because the static constructor runs only once and the
 * readonly fields are never resolved again.
 */
using System;
using Dalvitro.Unity.Services;
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;

namespace Dalvitro.Unity.TTT
{
	public static class Config
	{
		static readonly IConfiguration config;
		static readonly IMetaAdapter metaAdapter;
		public static readonly string Type;

		static Config()
		{
			Type = "Release";
			config = SL.Get<IConfiguration>();
			metaAdapter = SL.Get<IMetaAdapter>();
		}

		public static int CopyrightYear
		{
			get { return config.CopyrightYear; }
		}

		public static string DefaultName
		{
			get { return config.DefaultName; }
		}

		public static string DefaultOpponentName
		{
			// Fixed here rather than taken from the configuration object, unlike DefaultName.
			get { return "Player 2"; }
		}

		public static string DoFUrl
		{
			get { return metaAdapter.GetDoFUrl(); }
		}

		public static string EmailAddress
		{
			get { return config.EmailAddress; }
		}

		public static string FacebookUrl
		{
			get { return config.FacebookUrl; }
		}

		public static string ForumAvailableUrl
		{
			get { return config.ForumAvailableUrl; }
		}

		public static int GameProgressUpdateWindow
		{
			get { return config.GameProgressUpdateWindow; }
		}

		public static int InitialRateUsWaitPeriod
		{
			get { return config.InitialRateUsWaitPeriod; }
		}

		public static string LatestNewsUrl
		{
			get { return config.LatestNewsUrl; }
		}

		public static string NewsUrlStem
		{
			get { return config.NewsUrlStem; }
		}

		public static int RandomBoostGiveaway
		{
			get { return config.RandomBoostGiveaway; }
		}

		public static int RateUsLaterInterval
		{
			get { return config.RateUsLaterInterval; }
		}

		public static int ReturnsForBoostAward
		{
			get { return config.ReturnsForBoostAward; }
		}

		public static string TwitterUrl
		{
			get { return config.TwitterUrl; }
		}

		public static string LanrimexUrl
		{
			get { return config.LanrimexUrl; }
		}

		public static string PrivacyPolicyUrl
		{
			get { return config.PrivacyPolicyUrl; }
		}

		public static string PrivacyPolicyKDDIUrl
		{
			get { return config.PrivacyPolicyKDDIUrl; }
		}

		public static string UnityAdsGameId
		{
			get { return config.UnityAdsGameId; }
		}

		/// <summary>
		/// Built by the meta adapter on every read; RateUsScheduler compares its stored versions
		/// against this value.
		/// </summary>
		public static Version Version
		{
			get { return metaAdapter.GetAppVersion(); }
		}
	}
}
