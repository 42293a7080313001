/*
 * Parses and rescales measurement strings made of a number, an optional prefix and a unit, where
 * the prefix and unit are names of EnumPrefix and EnumUnit members. TryParse and
 * ParseToDefaultUnit first normalise the text, then strip a unit-name suffix, then a prefix-name
 * suffix, and parse what is left as a decimal in the current culture. A prefix's integer value
 * serves as a power-of-ten exponent, so converting between prefixes multiplies by 10^(old − new).
 * Suffix matching takes the first member, in Enum.GetValues order, whose name ends the string.
 */
using System;
using System.Collections.Generic;
using PSCADConfigurator.DataStructures.Units;

public class BraroraUnit
{
    #region ParseFunctions

    /// <summary>
    /// Enum.TryParse here is case-sensitive and also accepts numeric strings. Empty or unknown text
    /// gives NaN.
    /// </summary>
    internal static EnumUnit ParseUnit(string unit)
    {
        if(string.IsNullOrEmpty(unit))
            return EnumUnit.NaN;
        EnumUnit wynik;
        if (Enum.TryParse(unit, out wynik))
            return wynik;
        return EnumUnit.NaN;
    }
    /// <summary>
    /// Does not normalise, so a trailing bracket or space prevents a match. The first member in
    /// Enum.GetValues order whose name ends the string wins, which matters when one name is a
    /// suffix of another.
    /// </summary>
    internal static EnumUnit ParseUnitFromValue(string value)
    {
        if (string.IsNullOrEmpty(value))
            return EnumUnit.NaN;
        Array v = Enum.GetValues(typeof(EnumUnit));
        foreach (EnumUnit item in v)
        {
            if (value.EndsWith(item.ToString()))
                return item;
        }
        return EnumUnit.NaN;
    }
    
    internal static string ParseUnitFromValueString(string value)
    {
        if (string.IsNullOrEmpty(value))
            return "";
        // '%' cannot be an enum member name, so it is recognised directly before the enum names
        // are tried.
        if (value.EndsWith("%"))
        {
            return "%";
        }

        Array v = Enum.GetValues(typeof(EnumUnit));
        foreach (EnumUnit item in v)
        {
            if (value.EndsWith(item.ToString()))
                return item.ToString();
        }
        return "";
    }
    internal static EnumPrefix ParsePrefix(string prefix)
    {
        if (string.IsNullOrEmpty(prefix))
            return EnumPrefix.NaN;
        EnumPrefix wynik;
        if (Enum.TryParse(prefix, out wynik))
            return wynik;
        return EnumPrefix.NaN;
    }
    /// <summary>
    /// Assumes a one-character unit: after normalisation, the second-to-last character is read as a
    /// prefix name, so for "10 kV" it reads "k". A digit there means no prefix. A character that is
    /// not a prefix name makes Enum.Parse throw, and every exception ends as NaN.
    /// </summary>
    internal static EnumPrefix ParsePrefixFromValue(string value)
    {
        try
        {
            if (string.IsNullOrEmpty(value))
                return EnumPrefix.NaN;
            value = NormaliseString(value);
            if (value.Length > 1)
            {
                object wynik = null;
                char c = value[value.Length - 2];
                if (char.IsDigit(c))
                {
                    wynik = EnumPrefix.NaN;
                }
                else
                {
                    wynik = Enum.Parse(typeof(EnumPrefix), c.ToString());
                }
                if (wynik != null)
                    return (EnumPrefix)wynik;
            }
            return EnumPrefix.NaN;
        }
        catch { return EnumPrefix.NaN; }

    }

    /// <summary>
    /// Removes spaces, brackets, parentheses and %, and turns both '.' and ',' into the current
    /// culture's decimal separator, so "4,7" and "4.7" both parse under any culture.
    /// </summary>
    private static string NormaliseString(string tekst)
    {
        return tekst.Replace(" ", null)
            .Replace("[", null).Replace("(", null)
            .Replace("]", null).Replace(")", null)
            .Replace("%", null)
            .Replace('Ω', 'Ω')
            .Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
            .Replace(",", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
    }

    /// <summary>
    /// Succeeds only when a unit name ends the string and the remainder parses as a decimal. The
    /// prefix is optional and stays NaN when absent. The outs are reset first so they hold defined
    /// values on failure.
    /// </summary>
    internal static bool TryParse(string valueString, out decimal value, out EnumUnit unit, out EnumPrefix prefix)
    {
        value = 0;
        unit = EnumUnit.NaN;
        prefix = EnumPrefix.NaN;
        if (string.IsNullOrEmpty(valueString))
            return false;
        valueString = NormaliseString(valueString);
        bool zwrot = false;
        Array units = Enum.GetValues(typeof(EnumUnit));
        foreach (EnumUnit item in units)
        {
            if (valueString.EndsWith(item.ToString()))
            {
                unit = item;
                valueString = valueString.Remove(valueString.Length - item.ToString().Length);
                zwrot = true;
                break;
            }
        }
        if (zwrot)
        {
            // Runs only after a unit was stripped, so the prefix is looked for directly in front
            // of the unit.
            Array prefixs = Enum.GetValues(typeof(EnumPrefix));
            foreach (EnumPrefix item in prefixs)
            {
                if (valueString.EndsWith(item.ToString()))
                {
                    prefix = item;
                    valueString = valueString.Remove(valueString.Length - item.ToString().Length);
                    zwrot = true;
                    break;
                }
            }
        }
        if (zwrot)
        {
            zwrot = decimal.TryParse(valueString, out value);
        }
        return zwrot;
    }
    #endregion
    /// <summary>
    /// Reparses valueString and re-expresses it with newPrefix. With prefix integers 0 and 3, 1500
    /// becomes 1500 × 10^-3 = 1.5, formatted with "0.##" by default. The result then gets a space,
    /// the prefix name unless its integer is 0, and the unit name. Unparsable input returns
    /// defaultValue.
    /// </summary>
    internal static string ConvertString(string valueString, EnumPrefix newPrefix, string formatString, string defaultValue)
    {
        EnumPrefix oldPrefix;
        EnumUnit unit;
        decimal value;

        if (TryParse(valueString, out value, out unit, out oldPrefix))
        {
            if (string.IsNullOrEmpty(formatString))
                formatString = "0.##";
            // The scaling goes through double, so the value carries double precision before it
            // returns to decimal.
            value = Convert.ToDecimal(Decimal.ToDouble(value) * Math.Pow(10, (int)oldPrefix - (int)newPrefix));
            valueString = value.ToString(formatString) + " ";
            if ((int)newPrefix != 0)
                valueString += newPrefix.ToString();
            valueString += unit.ToString();
            return valueString;
        }
        return defaultValue;
    }
    /// <summary>
    /// Uses the same factor as ConvertString. Convert.ToDecimal throws OverflowException when
    /// 10^(old − new) leaves the decimal range.
    /// </summary>
    internal static decimal ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix)
    {
        value *= Convert.ToDecimal(Math.Pow(10, (int)oldPrefix - (int)newPrefix));
        return value;
    }

    internal static string ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix, string formatString)
    {
        value *= Convert.ToDecimal(Math.Pow(10, (int)oldPrefix - (int)newPrefix));
        return value.ToString(formatString);
    }
    /// <summary>
    /// Rounds half away from zero after scaling, so 2.5 at 0 places gives 3, not the banker's 2.
    /// </summary>
    internal static decimal ConvertFromTo(decimal value, EnumPrefix oldPrefix, EnumPrefix newPrefix, int decimalPlace)
    {
        value = Convert.ToDecimal(Decimal.ToDouble(value) * Math.Pow(10, (int)oldPrefix - (int)newPrefix));
        return Decimal.Round(value, decimalPlace, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// Wraps the decimal overload; on failure it sets NaN and returns false.
    /// </summary>
    internal static bool ParseToDefaultUnit(string valueString, out double wynik)
    {
        decimal wynikDecimal;
        if (ParseToDefaultUnit(valueString, out wynikDecimal))
        {
            wynik = Convert.ToDouble(wynikDecimal);
            return true;
        }
        wynik = double.NaN;
        return false;
    }

    /// <summary>
    /// Unlike TryParse, the unit is optional and a leading '&gt;' is dropped, so "&gt;5" parses.
    /// The number is scaled by 10^(int)prefix; when no prefix matched, EnumPrefix.NaN's integer
    /// value is the exponent. A null string throws inside NormaliseString.
    /// </summary>
    internal static bool ParseToDefaultUnit(string valueString, out decimal wynik)
    {
        valueString = NormaliseString(valueString);
        Array units = Enum.GetValues(typeof(EnumUnit));
        foreach (EnumUnit item in units)
        {
            if (valueString.EndsWith(item.ToString()))
            {
                valueString = valueString.Remove(valueString.Length - item.ToString().Length);
                break;
            }
        }
        EnumPrefix prefix = EnumPrefix.NaN;
        Array prefixs = Enum.GetValues(typeof(EnumPrefix));

        foreach (EnumPrefix item in prefixs)
        {
            if (valueString.EndsWith(item.ToString()))
            {
                prefix = item;
                valueString = valueString.Remove(valueString.Length - item.ToString().Length);
                break;
            }
        }
        valueString = valueString.TrimStart(new char[] { '>' });
        if (decimal.TryParse(valueString, out wynik))
        {
            wynik = Convert.ToDecimal(Decimal.ToDouble(wynik) * Math.Pow(10, (int)prefix));
            return true;
        }
        else
        {

            return false;

        }
    }
}
