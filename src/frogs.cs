/*
 * Reads and writes typed values in the appSettings section of the executable's config file. Each
 * getter reopens the file through read, and each setter opens it, changes one existing key, saves
 * it and refreshes the section. Dates are stored as yyyy-MM-dd text and int arrays as
 * semicolon-separated lists, so the getters and setters must agree on these formats. Below the
 * class sit a row-status enum and small plain data structs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;

namespace FGWS
{
	public class GlobalAppSettings
	{
		// Mono's RefreshSection does nothing, so ConfigurationManager.AppSettings keeps the values
		// read at start; the get methods read the executable's config file, which the set methods
		// write, instead.
		private static string read(string appSettingName)
		{
			KeyValueConfigurationElement e = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[appSettingName];
			// A key absent from the file gives null here rather than an exception.
			return e == null ? null : e.Value;
		}

		public static string getString(string appSettingName)
		{
			return read(appSettingName);
		}

		public static DateTime getDateTime(string appSettingName)
		{
			System.Globalization.DateTimeFormatInfo dtfi = (new System.Globalization.CultureInfo("en-GB", false)).DateTimeFormat;
			// Only a four-digit year, two-digit month and two-digit day joined by hyphens parse;
			// any other text throws a FormatException.
			return DateTime.ParseExact(read(appSettingName), "yyyy-MM-dd", dtfi);
		}

		public static int getInt(string appSettingName)
		{
			// A missing key reaches Convert as null, which gives 0.
			return Convert.ToInt32(read(appSettingName));
		}

		public static bool getBoolean(string appSettingName)
		{
			// Text is matched to True or False without regard to case, a missing key gives false,
			// and anything else throws.
			return Convert.ToBoolean(read(appSettingName));
		}

		public static int[] getIntArray(string appSettingName)
		{
			// Empty tokens are dropped, so "1;;2;3;" yields [1, 2, 3].
			string[] tokens = read(appSettingName).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			List<int> list = new List<int>();
			foreach (var str in tokens)
				list.Add(Convert.ToInt32(str));
			return list.ToArray();
		}

		public static void setString(string appSettingName, string value)
		{
			var currentConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			// The key must already exist in the file, because the setters never add one.
			currentConfig.AppSettings.Settings[appSettingName].Value = value;
			currentConfig.Save();
			// Refresh clears .NET's cached section; the get methods read the saved file (see read).
			System.Configuration.ConfigurationManager.RefreshSection("appSettings");
		}

		public static void setDateTime(string appSettingName, DateTime value)
		{
			System.Globalization.DateTimeFormatInfo dtfi = (new System.Globalization.CultureInfo("en-GB", false)).DateTimeFormat;
			var currentConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			// This uses the same format and culture as getDateTime, so a saved date reads back
			// unchanged.
			currentConfig.AppSettings.Settings[appSettingName].Value = value.ToString("yyyy-MM-dd", dtfi);
			currentConfig.Save();
			System.Configuration.ConfigurationManager.RefreshSection("appSettings");
		}

		public static void setInt(string appSettingName, int value)
		{
			var currentConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			currentConfig.AppSettings.Settings[appSettingName].Value = Convert.ToString(value);
			currentConfig.Save();
			System.Configuration.ConfigurationManager.RefreshSection("appSettings");
		}

		public static void setBoolean(string appSettingName, bool value)
		{
			var currentConfig = System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			// This writes True or False, which getBoolean reads back.
			currentConfig.AppSettings.Settings[appSettingName].Value = Convert.ToString(value);
			currentConfig.Save();
			System.Configuration.ConfigurationManager.RefreshSection("appSettings");
		}
	}

	/// <summary>
	/// The values are set explicitly, so a stored int from 0 to 3 casts straight to its member.
	/// </summary>
	internal enum AppRowStatus : int
	{
		None = 0,
		New = 1,
		Edited = 2,
		Removed = 3,
	}

	internal struct EmgHvst
	{
		public int emg_dd;
		public int emg_mm;
		public int hvst_dd;
		public int hvst_mm;
	}

	internal struct IntSinglePair
	{
		public int ival;
		public float fval;
	}

	internal struct MetabolismStruct
	{
		public ArrayList alSubs;
		public string sCommentTable;
		public string sCompoundTable;
		public string sTransformationTable;
	}

	internal struct TEFF
	{
		public float Tlb;
		public float Tub;
	}

	internal struct TSUMS
	{
		public float TSUM_1;
		public float TSUM_2;
	}

}
