/*
 * Base for the typed settings. It keeps the key, extracts the value part of a "Key=value" line and
 * supplies default Validate, ToDisplayString and SetFromText that the subclasses override.
 */
using System.Runtime.CompilerServices;
using BoolSettings;
using ByteSettings;
using StringSettings;
using UShortSettings;
using ShortSettings;
using SettingsModel;
using DeviceConfiguration;

namespace SettingsBase
{
	internal class SettingItem
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SettingItem(string sCommand)
		{
			command = sCommand;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected bool TryGetValue(string sLine, out string sValue)
		{
			// Matches by prefix including "=". For key "Apn", the line "Apn=internet" yields
			// "internet", while "ApnX=1" or a null line yields false and null.
			if (sLine != null && sLine.StartsWith(command + "="))
			{
				sValue = sLine.Substring(command.Length + 1);
				return true;
			}
			sValue = null;
			return false;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetKey()
		{
			return command;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool Validate(string sData)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string ToDisplayString()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool SetFromText(string sMessage)
		{
			return true;
		}

		protected string command;

		/// <summary>
		/// Subclasses set this only after a successful SetFromText; while it is false, their
		/// ToDisplayString returns "".
		/// </summary>
		protected bool isEnabled;
	}
}
