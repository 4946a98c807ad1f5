using System.Runtime.CompilerServices;
using BoolSettings;
using ByteSettings;
using StringSettings;
using UShortSettings;
using ShortSettings;
using SettingsModel;
using SettingsBase;
using DeviceConfiguration;

namespace SettingsModel
{
	/// <summary>
	/// Holds the setting items in one array. Lookups and removal go by a string key.
	/// </summary>
	internal class SettingCollection
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SettingCollection()
		{
		}

		/// <summary>
		/// The key is matched against the items' own keys.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SettingItem FindSetting(string s)
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveSetting(string s)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetGroupName()
		{
			return null;
		}

		private SettingItem[] items;
	}
}
