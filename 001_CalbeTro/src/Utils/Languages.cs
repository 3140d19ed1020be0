/*
 * Translates a value into a localized string through a matching Resource.String field found by
 * reflection.
 */
using System;
using Android.App;

namespace CalbeTro.Utils
{
	public static class Languages
	{
		public static string Translate<T>(this T resourceString)
		{
			string resName = resourceString.ToString();

			// Non-string values get their type name as a prefix, so value Auto of enum Mode looks
			// up Mode_Auto. A missing or empty entry returns that name instead.
			if (resourceString.GetType() != typeof(string))
				resName = $"{resourceString.GetType().Name}_{resourceString.ToString()}";
		

			string traducao = string.Empty;
			try
			{
				int res = (int)typeof(Resource.String).GetField(resName).GetValue(null);
				traducao = Application.Context.GetString(res);
					
			}
			catch (Exception)
			{
				traducao = resName;
			}

			if (string.IsNullOrEmpty(traducao))
				traducao = resName;

			// Corrige a resco
			traducao = traducao.Replace(@"\n", Environment.NewLine);

			return traducao;
		}
	}
}
