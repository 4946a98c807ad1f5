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
	/// <summary>
	/// Flag-valued setting. It keeps two bool fields of the same kind.
	/// </summary>
	internal class BoolSetting : SettingItem
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BoolSetting(string sCommand) : base(sCommand)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Validate(string sData)
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToDisplayString()
		{
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool SetFromText(string sMessage)
		{
			return true;
		}

		/// <summary>
		/// Accessor pair for the flag, marked SpecialName like property accessors.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool GetFlag()
		{
			return true;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFlag(bool _Value)
		{
		}

		private bool value;

		private bool newValue;
	}
}
