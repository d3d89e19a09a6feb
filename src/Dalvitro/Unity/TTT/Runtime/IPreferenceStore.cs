/*
 * Key-value preferences with typed getters and setters and an explicit Save. Unlike
 * ISettingsService, the getters take no fallback value.
 */
namespace Dalvitro.Unity.TTT.Runtime
{
	public interface IPreferenceStore
	{
		void Save();
		bool GetBool(string key);
		float GetFloat(string key);
		int GetInt(string key);
		string GetString(string key);
		void SetBool(string key, bool value);
		void SetFloat(string key, float value);
		void SetInt(string key, int value);
		void SetString(string key, string value);
	}
}
