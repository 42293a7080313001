using System;

using System.Globalization;

namespace Pomocnicze
{
    class tryParse
    {
        /// <summary>
        /// Parsowanie do typu float.
        /// </summary>
        /// <param name="text">Argument wejściowy.</param>
        /// <returns>Parsowana wartość, w przypadku błędu NaN.</returns>
        internal static float toFloat(string text)
        {
            // Any exception, including null, bad format or overflow, yields NaN. Callers must test
            // with float.IsNaN, since NaN never equals itself.
            try
            {
                return float.Parse(text, CultureInfo.InvariantCulture);
            }
            catch { }
            return float.NaN;
		}

		/// <summary>
		/// Parsowanie do typu float.
		/// </summary>
		/// <param name="text">Wyrażenie tekstowe do przeanalizowania</param>
		/// <param name="defaultValue">Wartość domyślna</param>
		/// <returns>Przetworzony element</returns>
		internal static float toFloat(string text, float defaultValue)
		{
			// Null, malformed or out-of-range text returns defaultValue instead of throwing.
			try
			{
				return float.Parse(text, CultureInfo.InvariantCulture);
			}
			catch { }
			return defaultValue;
		}

		/// <summary>
		/// Parsowanie do typu float.
		/// </summary>
		/// <param name="text">Wyrażenie tekstowe do przeanalizowania</param>
		/// <returns>Przetworzony element</returns>
		internal static float toFloat(object text)
		{
			try
			{
				// Non-string input, including null or an already boxed number, skips parsing and
				// yields NaN.
				if (text is string)
					return float.Parse((string)text, CultureInfo.InvariantCulture);
			}
			catch { }
			return float.NaN;
		}

		/// <summary>
		/// Parsowanie do typu decimal.
		/// </summary>
		/// <param name="text">Wyrażenie tekstowe do przeanalizowania</param>
		/// <returns>Przetworzony element</returns>
		internal static decimal? toDecimal(string text)
		{
			try
			{
				// Null marks failure, so a parsed "0" stays distinct from unparseable text.
				return decimal.Parse(text, CultureInfo.InvariantCulture);
			}
			catch { }
			return null;
		}

		/// <summary>
		/// Parsowanie do typu decimal.
		/// </summary>
		/// <param name="text">Wyrażenie tekstowe do przeanalizowania</param>
		/// <param name="defaultValue">Wartość domyślna</param>
		/// <returns>Przetworzony element</returns>
		internal static decimal toDecimal(string text, decimal defaultValue)
		{
			try
			{
				return decimal.Parse(text, CultureInfo.InvariantCulture);
			}
			catch { }
			return defaultValue;
		}

		/// <summary>
		/// Parsowanie do typu decimal.
		/// </summary>
		/// <param name="text">Wyrażenie tekstowe do przeanalizowania</param>
		/// <returns>Przetworzony element</returns>
		internal static decimal? toDecimal(object text)
		{
			try
			{
				// Non-string input, including null, yields null without parsing.
				if (text is string)
					return decimal.Parse((string)text, CultureInfo.InvariantCulture);
			}
			catch { }
			return null;
		}

        /// <summary>
        /// Parsowanie do typu DateTime.
        /// </summary>
        internal static DateTime? toDateTime(string text)
        {
            try
            {
                // Unlike the float and decimal parsers, this uses the current culture. The same
                // text can parse differently on another device locale.
                return DateTime.Parse(text);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Parsowanie do typu int.
        /// </summary>
        internal static int toInt(string text)
        {
            try
            {
                // The current culture applies here. Failure returns 0, which cannot be told apart
                // from a parsed "0".
                return int.Parse(text);
            }
            catch
            { }
            return 0;
        }

        /// <summary>
        /// Parsowanie do typu int.
        /// </summary>
        internal static int toInt(string text, int defaultValue)
        {
            try
            {
                return int.Parse(text);
            }
            catch { }
            return defaultValue;
        }

        /// <summary>
        /// Parsowanie do typu long.
        /// </summary>
        internal static long toLong(string text)
        {
            try
            {
                // Failure returns 0, which is indistinguishable from a real zero.
                return long.Parse(text);
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Parsowanie do typu long.
        /// </summary>
        internal static long toLong(string text, long defaultValue)
        {
            try
            {
                return long.Parse(text);
            }
            catch { }
            return defaultValue;
        }

        /// <summary>
        /// Parsowanie do typu bool.
        /// </summary>
        /// <remarks>Wartości 1 i 0 oznaczają odpowiednio true i false.</remarks>
        internal static bool toBool(string text)
        {
            return toBool(text, false);
        }

        /// <summary>
        /// Parsowanie do typu bool.
        /// </summary>
        /// <remarks>Wartości 1 i 0 oznaczają odpowiednio true i false.</remarks>
        internal static bool toBool(string text, bool defaultValue)
        {
            try
            {
                // Null skips parsing and returns defaultValue.
                if (text != null)
                {
                    // "1" and "0" are checked first because bool.Parse accepts only "True" or
                    // "False", ignoring case. For example, "2" falls through to defaultValue.
                    if (text == "1")
                        return true;
                    else if (text == "0")
                        return false;
                    else
                        return bool.Parse(text);
                }
            }
            catch { }
            return defaultValue;
        }
    }
}
