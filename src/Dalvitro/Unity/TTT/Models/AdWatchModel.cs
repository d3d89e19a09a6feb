/*
 * Defines a fixed ladder of six ad-watch tiers, each with an id, a career level and a reputation
 * threshold, plus a static provider that answers lookups against that ladder.
 * AdWatchProvider.Initialise must run before any other provider member, since each one reads the
 * static models array that it fills. Each model waits to configure its ad state until
 * AvailableReputation is first read. At that point it invokes the reward delegate and passes the
 * result, with the id, to Settings.Career.Ads.Configure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvitro.Unity.Extensions;
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Data.Datums;
using Dalvitro.Unity.TTT.Interfaces;
using Dalvitro.Unity.TTT.RemoteConfig;
using Dalvitro.Unity.TTT.Services.Adverts;

namespace Dalvitro.Unity.TTT.Models
{
    public class AdWatchModel
    {
        /// <summary>
        /// Built once on first access, so the reward delegate and Configure run only when
        /// AvailableReputation is first read.
        /// </summary>
        private readonly Lazy<IAdState> state;

        public AdWatchModel(int id, CareerLevel level, int threshold, Func<int> initialReputation)
        {
	        state = new Lazy<IAdState>(() => Settings.Career.Ads.Configure(id, initialReputation()));
            Id = id;
            Level = level;
            Threshold = threshold;
        }

        /// <summary>
        /// Used only by CreateNullObject, so this path never sets up ad state.
        /// </summary>
        private AdWatchModel(int id, CareerLevel level, int threshold)
        {
            Id = id;
            Level = level;
            Threshold = threshold;
        }
		
		public int AvailableReputation => state.Get.AvailableReputation;

		public int Id { get; }

        public CareerLevel Level { get; }

        public int Threshold { get; }

        /// <summary>
        /// GetById returns this in place of null when no id matches: id 0, Club level, threshold 0.
        /// </summary>
        public static AdWatchModel CreateNullObject() => new AdWatchModel(0, CareerLevel.Club, 0);
    }

	public static class AdWatchProvider
	{
		private static AdWatchModel[] models;

		public static int NextAdThreshold
		{
			get
			{
			    // Ids past the last tier clamp to it. With LastUnlockedId at 5 or more, nextId is
			    // at least 6, so the sixth model's threshold of 225000 is returned. A nextId with
			    // no model yields 0.
			    var nextId = Settings.Career.Ads.LastUnlockedId + 1;
			    
			    if (nextId >= 6) 
			        return models[5].Threshold;
			    
			    return models.FirstOrDefault(m => m.Id == nextId)?.Threshold ?? 0;
			}
		}
		
		public static void Initialise(IRemoteConfigAdapter remoteConfig)
		{
			// Kept in ascending threshold order. GetMaxIdWithThresholdBelowReputation depends on
			// that order, and NextAdThreshold depends on there being six entries. The fallback
			// rewards match those in RemoteConfigDefaults.
			models = new []
			{
				new AdWatchModel(1, CareerLevel.Club, 3000,
				    remoteConfig.GetInt(RemoteConfigKeys.AdReputationReward_Club1, 300)),
				new AdWatchModel(2, CareerLevel.Club, 10000,
				    remoteConfig.GetInt(RemoteConfigKeys.AdReputationReward_Club2, 300)),

				new AdWatchModel(3, CareerLevel.National, 48000,
				    remoteConfig.GetInt(RemoteConfigKeys.AdReputationReward_National1, 600)),
                new AdWatchModel(4, CareerLevel.National, 77000,
				    remoteConfig.GetInt(RemoteConfigKeys.AdReputationReward_National2, 600)),

                new AdWatchModel(5, CareerLevel.International, 147000,
				    remoteConfig.GetInt(RemoteConfigKeys.AdReputationReward_International1, 1000)),
				new AdWatchModel(6, CareerLevel.International, 225000,
				    remoteConfig.GetInt(RemoteConfigKeys.AdReputationReward_International2, 1000)),
            };
		}

		public static IEnumerable<AdWatchModel> GetAll() => models;		

		public static AdWatchModel GetById(int id) => models.FirstOrDefault(m => m.Id == id) ?? AdWatchModel.CreateNullObject();

		/// <summary>
		/// Returns the id of the last model whose threshold does not exceed r, stopping at the
		/// first that does. For r = 50000, thresholds 3000, 10000 and 48000 pass and 77000 stops
		/// the walk, giving 3. Any r below 3000 still gives 1, and r at or above 225000 gives 6.
		/// </summary>
		public static int GetMaxIdWithThresholdBelowReputation(int r)
		{
			var lastPreviousModel = models[0];
			foreach (var model in models)
			{
				if (model.Threshold > r)
					return lastPreviousModel.Id;

				lastPreviousModel = model;
			}
			return lastPreviousModel.Id;
		}

		/// <summary>
		/// Each of these builds a new list on every call, filtered by career level and kept in
		/// array order.
		/// </summary>
		public static IList<AdWatchModel> GetForInternational() => models.Where(m => m.Level == CareerLevel.International).ToList();

		public static IList<AdWatchModel> GetForClub() => models.Where(m => m.Level == CareerLevel.Club).ToList();

		public static IList<AdWatchModel> GetForNational() => models.Where(m => m.Level == CareerLevel.National).ToList();
	}
}
