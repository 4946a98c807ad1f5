/*
 * Parses, holds and writes back one 0–255 numeric setting in the form "Key=n". SetFromText
 * validates a device line, loads it and enables the setting. GetByte and SetByte work on the
 * edited copy, and ToDisplayString writes that copy back.
 */
using System.Runtime.CompilerServices;
using BoolSettings;
using StringSettings;
using UShortSettings;
using ShortSettings;
using SettingsModel;
using SettingsBase;
using DeviceConfiguration;

namespace ByteSettings
{
	internal class ByteSetting : SettingItem
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ByteSetting(string sCommand) : base(sCommand)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Validate(string sData)
		{
			byte nValue;
			// Uses byte.TryParse with the current culture. "255" passes, while "256", "-1" and ""
			// fail.
			return byte.TryParse(sData, out nValue);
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
			// This parse cannot throw, because Validate has just accepted the same text.
			value = byte.Parse(sValue);
			newValue = value;
			isEnabled = true;
			return true;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte GetByte()
		{
			return newValue;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetByte(byte nValue)
		{
			newValue = nValue;
		}

		private byte value;

		private byte newValue;
	}
}
