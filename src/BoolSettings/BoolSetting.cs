/*
 * Parses, holds and writes back one on/off setting in the form "Key=1" or "Key=0". SetFromText
 * loads a device line and enables the setting. GetFlag and SetFlag work on the edited copy, and
 * ToDisplayString writes that copy back.
 */
using System.Runtime.CompilerServices;
using ByteSettings;
using StringSettings;
using UShortSettings;
using ShortSettings;
using SettingsModel;
using SettingsBase;
using DeviceConfiguration;

namespace BoolSettings
{
	internal class BoolSetting : SettingItem
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BoolSetting(string sCommand) : base(sCommand)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Validate(string sData)
		{
			// Only the exact strings "1" and "0" pass. Values such as "true", " 1" or an empty
			// value fail.
			return sData == "1" || sData == "0";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToDisplayString()
		{
			// Returns "" until a line has been loaded, so calling SetFlag alone produces no
			// output.
			return isEnabled ? command + "=" + (newValue ? "1" : "0") : "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool SetFromText(string sMessage)
		{
			string sValue;
			if (!TryGetValue(sMessage, out sValue) || !Validate(sValue))
			{
				return false;
			}
			value = sValue == "1";
			newValue = value;
			isEnabled = true;
			return true;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetFlag()
		{
			return newValue;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFlag(bool bValue)
		{
			newValue = bValue;
		}

		private bool value;

		private bool newValue;
	}
}
