/*
 * Checks the encrypted local store through PlayerPrefs. Values read back and are stored under the
 * key from GetKeyUsedForStorage rather than the plain one. Once deleted or unreadable, they read
 * as the default.
 */
using Dalvitro.Unity.TTT.Data;
using Dalvitro.Unity.TTT.Interfaces;
using UnityEngine;
using Xunit;

namespace Tests.Saving
{
	public class EncryptedSettingsTests
	{
		private sealed class Salts : IDatumSaltProvider
		{
			public string GetForLocalKey(string key) { return key + "device"; }
			public string GetForCloudKey(string key) { return key; }
		}

		private static string StorageKey(string key)
		{
			// The store is built only to map a key to its storage key, with every constructor
			// argument left null.
			return new EncryptedStore(null, null, null, null, null, null).GetKeyUsedForStorage(key);
		}

		[Fact]
		public void ASettingIsKeptEncryptedUnderAHashedKeyAndReadsBack()
		{
			var store = LocalStore.CreateEncrypted(new Salts());
			store.SaveString("Tests.Profile.Name", "Ada");

			Assert.Equal("Ada", store.LoadString("Tests.Profile.Name", ""));
			Assert.False(PlayerPrefs.HasKey("Tests.Profile.Name"));
			string stored = PlayerPrefs.GetString(StorageKey("Tests.Profile.Name"));
			Assert.NotEqual("", stored);
			Assert.DoesNotContain("Ada", stored);
		}

		[Fact]
		public void ADeletedSettingIsGoneAndReadsAsTheDefault()
		{
			var store = LocalStore.CreateEncrypted(new Salts());
			store.SaveInt("Tests.Trophies.Count", 1);
			Assert.True(store.HasKey("Tests.Trophies.Count"));

			store.DeleteKey("Tests.Trophies.Count");
			Assert.False(store.HasKey("Tests.Trophies.Count"));
			Assert.Equal(0, store.LoadInt("Tests.Trophies.Count", 0));
		}

		[Fact]
		public void AStoredValueThatDoesNotDecryptReadsAsTheDefault()
		{
			var store = LocalStore.CreateEncrypted(new Salts());
			store.SaveInt("Tests.Career.CurrentLevel", 3);
			// Overwrites the encrypted 3 with plain text, so the load can't decrypt it and returns
			// the 7 passed as the default.
			PlayerPrefs.SetString(StorageKey("Tests.Career.CurrentLevel"), "not a saved value");

			Assert.Equal(7, store.LoadInt("Tests.Career.CurrentLevel", 7));
		}
	}
}
