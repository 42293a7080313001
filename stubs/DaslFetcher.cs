// Stand-in for DaslFetcher, the maker's host program that loads this plug-in (not rebuilt here):
// the file descriptions that it hands in and takes back, as plain data.
namespace DaslFetcher.Structures.Base
{
    public class MemoryStructure
    {
        public enum MemoryType { OTHERS, SettingFile, AutoProc }
    }
}

namespace DaslFetcher.Structures
{
    public class FileParameters
    {
        public enum FileType { Normal, ManualFile, DMD, procedureType3, AutoProcedureProperty, UserProcedureProperty, DevelopAutoProcedure, DevelopUserProcedure }

        public string Path;
        public FileType Type;
        public string Description;
    }

    public class FilesStructure
    {
        public FileParameters FileInformation;
        public Base.MemoryStructure.MemoryType StructureType;
        public string Destinition;
        public bool Overwrite;
        public bool Delete;
    }
}
