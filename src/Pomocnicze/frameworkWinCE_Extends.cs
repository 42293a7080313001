/*
 * Static helpers that read facts about the running assembly: its version string, and the folder
 * and file name taken from its code base. They also list the numeric values of an enum through
 * reflection and define the program's exit codes.
 */
using System;
using System.IO;
using System.Reflection;

namespace Pomocnicze
{
    class frameworkWinCE_Extends
    {
        internal static string GetApplicationVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        internal static string GetApplicationPath()
        {
            // CodeBase gives the assembly file's location; only the directory part is kept, and a
            // trailing backslash is added so callers can append a file name directly.
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\";
        }

        internal static int[] GetValues(Type enumType)
        {
            if (enumType.BaseType == typeof(Enum))
            {
                // An enum type's public static fields are its named members, so the array holds
                // one entry per name, in the order GetFields returns them; names sharing a value
                // each add an entry.
                FieldInfo[] fieldInfos =
                    enumType.GetFields(BindingFlags.Static | BindingFlags.Public);
                int[] enumVal = new int[fieldInfos.Length];

                for (int i = 0; i < fieldInfos.Length; i++)
                {
                    enumVal[i] = (int)fieldInfos[i].GetValue(null);
                }
                return enumVal;
            }
            else
                throw new ArgumentException("enumType parameter is not a System.Enum");
        }

        public enum ExitCode : int
    {
        Error = -1,
        SerwisClose = 0,
        ConnectToPC = 1,
        PowerOff = 2,
        UpdateNeed = 3,
        Close = 4,
        Reset = 5
    }

        internal static string GetApplicationFileName()
        {
            return Path.GetFileName(Assembly.GetExecutingAssembly().GetName().CodeBase);
        }
    }
}
