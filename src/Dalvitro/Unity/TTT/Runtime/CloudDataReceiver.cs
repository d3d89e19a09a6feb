/*
 * Keeps a saved, duplicate-free set of changed cloud-save keys and broadcasts them as a UOB event
 * while active. KeysChanged from the store merges keys into a '|'-joined PlayerPrefs string, so
 * keys that arrive while inactive wait until HB switches the receiver on and flushes them through
 * IB. A one-shot IS subscription calls JD and KD on the store and, if already active, broadcasts
 * PS.
 */
using System.Linq;
using Lanrimex.Core.Diagnostics;
using UnityEngine;

namespace Dalvitro.Unity.TTT.Runtime
{
	[Logger(default(LogLevels), "/logs/cloudData.log", false, "")]
	public sealed class CloudDataReceiver : BU, System.IDisposable
	{
		readonly ICloudSaveStore database;

		bool isActive;

		public CloudDataReceiver(ICloudSaveStore database)
		{
			this.database = database;
			this.database.KeysChanged += new System.Action<string[]>(OnKeysChanged);
			RuntimeContext.Eventing.SubscribeToEvent<IS>(new System.Action<IS>(OnReady), null);
		}

		static string ChangedKeys
		{
			get
			{
				if (PlayerPrefs.HasKey("CloudDataReceiver.ChangedKeys"))
				{
					return PlayerPrefs.GetString("CloudDataReceiver.ChangedKeys");
				}
				return null;
			}
			set
			{
				// Null or empty deletes the PlayerPrefs entry instead of storing it, so the getter
				// then returns null; every write is saved at once.
				if (StringHelpers.IsNullOrEmpty(value))
				{
					PlayerPrefs.DeleteKey("CloudDataReceiver.ChangedKeys");
				}
				else
				{
					PlayerPrefs.SetString("CloudDataReceiver.ChangedKeys", value);
				}
				PlayerPrefs.Save();
			}
		}
		
		public void HB()
		{
			database.JD();
			database.KD();
			IB();
			isActive = true;
		}
		
		public void IB()
		{
			string s = ChangedKeys;
			if (StringHelpers.IsNullOrEmpty(s))
			{
				return;
			}
			TL.MB(this).AB("Broadcasting Received Changes", new object[0]);
			string[] changedKeys = s.Split(new char[]
			{
				'|'
			});
			// Cleared before the broadcast, so keys merged after this point start a new list
			// instead of being lost to a later clear.
			ChangedKeys = null;
			RuntimeContext.Eventing.BroadcastEvent<UOB>(new UOB(changedKeys));
		}

		public void Dispose()
		{
			RuntimeContext.Eventing.UnsubscribeFromEvent<IS>(new System.Action<IS>(OnReady));
		}
		
		public void JB()
		{
			isActive = false;
		}
		
		void OnKeysChanged(string[] keys)
		{
			string encodedKeys = ChangedKeys;
			if (StringHelpers.IsNullOrEmpty(encodedKeys))
			{
				ChangedKeys = string.Join("|", keys);
			}
			else
			{
				string[] storedKeys = encodedKeys.Split(new char[]
				{
					'|'
				});
				// Union drops duplicates and keeps stored order first: stored "a|b" plus {"b","c"}
				// becomes "a|b|c".
				string[] union = storedKeys.Union(keys).ToArray();
				ChangedKeys = string.Join("|", union);
			}
			if (!isActive)
			{
				return;
			}
			IB();
		}

		void OnReady(IS _)
		{
			RuntimeContext.Eventing.UnsubscribeFromEvent<IS>(new System.Action<IS>(OnReady));
			database.JD();
			database.KD();
			if (!isActive)
			{
				return;
			}
			RuntimeContext.Eventing.BroadcastEvent<PS>(new PS());
		}
	}
}
