/*
 * Parses, holds and writes back one unsigned 16-bit setting in the form "Key=n". SetFromText loads
 * and enables it from a device line. GetUShort and SetUShort act on the edited copy, which
 * ToDisplayString writes back.
 */
using System.Runtime.CompilerServices;
using BoolSettings;
using ByteSettings;
using StringSettings;
using ShortSettings;
using SettingsModel;
using SettingsBase;
using DeviceConfiguration;

namespace UShortSettings
{
	internal class UShortSetting : SettingItem
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UShortSetting(string sCommand) : base(sCommand)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Validate(string sData)
		{
			ushort nValue;
			// Accepts 0 to 65535. "-1" and "65536" fail, and the line is then ignored.
			return ushort.TryParse(sData, out nValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToDisplayString()
		{
			return isEnabled ? command + "=" + newValue : "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool SetFromText(string sMessage)
		{
			string sValue;
			if (!TryGetValue(sMessage, out sValue) || !Validate(sValue))
			{
				return false;
			}
			value = ushort.Parse(sValue);
			newValue = value;
			// isEnabled turns on only here, after a successful load, and only then does
			// ToDisplayString emit this setting.
			isEnabled = true;
			return true;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ushort GetUShort()
		{
			return newValue;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetUShort(ushort nValue)
		{
			newValue = nValue;
		}

		private ushort value;

		private ushort newValue;
	}
}
