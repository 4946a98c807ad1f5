/*
 * Parses, holds and writes back one signed 16-bit setting in the form "Key=n". SetFromText loads
 * and enables it from a device line. GetShort and SetShort act on the edited copy, which
 * ToDisplayString writes back.
 */
using System.Runtime.CompilerServices;
using BoolSettings;
using ByteSettings;
using StringSettings;
using UShortSettings;
using SettingsModel;
using SettingsBase;
using DeviceConfiguration;

namespace ShortSettings
{
	internal class ShortSetting : SettingItem
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ShortSetting(string sCommand) : base(sCommand)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Validate(string sData)
		{
			short nValue;
			// Accepts -32768 to 32767, so a negative line such as "Key=-150" is valid, while
			// "40000" fails.
			return short.TryParse(sData, out nValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToDisplayString()
		{
			// Yields, for example, "Key=-150" after loading, or "" if no line has been loaded yet.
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
			value = short.Parse(sValue);
			newValue = value;
			isEnabled = true;
			return true;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public short GetShort()
		{
			return newValue;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetShort(short nValue)
		{
			newValue = nValue;
		}

		private short value;

		private short newValue;
	}
}
