/*
 * Builds the fixed list of named, typed settings and looks them up by key. FindSetting is the
 * lookup DeviceSettings uses both for parsing and for every property. RemoveSetting shrinks the
 * list by one, and GetGroupName joins the keys in list order.
 */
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
	internal class SettingCollection
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SettingCollection()
		{
			// These key strings must match the ones DeviceSettings uses. Each item's type sets its
			// parsing rules; for example, PinCode holds at most 4 characters and the other texts
			// 32.
			items = new SettingItem[]
			{
				new StringSetting("PinCode", 4),
				new BoolSetting("UsePINInMenu"),
				new StringSetting("UserNumber1", 32),
				new StringSetting("UserNumber2", 32),
				new StringSetting("UserNumber3", 32),
				new StringSetting("UserNumber4", 32),
				new BoolSetting("UseSMS"),
				new BoolSetting("SMSRedirection"),
				new UShortSetting("CanSpeed"),
				new UShortSetting("CanModuleId"),
				new ByteSetting("KickSens"),
				new ByteSetting("MoveSens"),
				new ByteSetting("SlopeSens"),
				new BoolSetting("ImmoStatus"),
				new UShortSetting("BatteryLowVoltage"),
				new ShortSetting("BatteryVoltageCalibration"),
				new StringSetting("Balans", 32),
				new StringSetting("Apn", 32),
				new StringSetting("APNUser", 32),
				new StringSetting("APNPassword", 32),
				new StringSetting("PrimaryDNS", 32),
				new StringSetting("SecondaryDNS", 32),
				new BoolSetting("IPUseSSL"),
				new StringSetting("IPServerAddress", 32),
				new UShortSetting("IPServerPort"),
				new StringSetting("IPServerUser", 32),
				new StringSetting("IPServerPassword", 32)
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SettingItem FindSetting(string sKey)
		{
			for (int i = 0; i < items.Length; i++)
			{
				// Ordinal, case-sensitive comparison; with duplicate keys the first one wins, and
				// an unknown key returns null.
				if (items[i].GetKey() == sKey)
				{
					return items[i];
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveSetting(string sKey)
		{
			// For an unknown key FindSetting returns null, which no element equals, so IndexOf
			// gives -1 and nothing is removed.
			int nIndex = System.Array.IndexOf(items, FindSetting(sKey));
			if (nIndex < 0)
			{
				return;
			}
			SettingItem[] newItems = new SettingItem[items.Length - 1];
			System.Array.Copy(items, newItems, nIndex);
			// Copies the items after the removed one, shifted down. With 5 items and nIndex 2,
			// items 0–1 come from the first copy and items 3–4 land at positions 2–3.
			System.Array.Copy(items, nIndex + 1, newItems, nIndex, newItems.Length - nIndex);
			items = newItems;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetGroupName()
		{
			string[] keys = new string[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				keys[i] = items[i].GetKey();
			}
			// Gives "PinCode,UsePINInMenu,..." for the full list, or "" once the list is empty.
			return string.Join(",", keys);
		}

		private SettingItem[] items;
	}
}
