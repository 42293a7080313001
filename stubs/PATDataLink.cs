// Stand-in for PATDataLink, the maker's meter-communication library, of which this plug-in uses only
// enums. Where the files name one value in two ways, both names share that value.
namespace PATDataLink.CommunicationHandlers
{
    public class CommunicationHandler
    {
        public enum MeasurementType
        {
            none = 0,
            VisualInspection = 1,
            AllVisualInspection = 2,
            Idelta = 3,
            IEC = 4,
            IPE = 5, InitialPeakCurrent = IPE,
            Isub = 6, test_isub = Isub,
            It = 7, IT = It,
            RCD = 8, RCDmeasurement = RCD,
            RCD_AutoKA = 9, RCDtest = RCD_AutoKA, ST_RCD_IEC = RCD_AutoKA,
            RISO = 10, Riso = RISO,
            RPE = 11, Rpe = RPE,
            P = 12, PowerTest = P, Info_Power = P,
            IClamp = 13,
            HV = 14, Hipot = HV,
        }
    }
}

namespace PATDataLink.CommunicationHandlers.ProcedureSettings
{
    public class RPESettings
    {
        public enum RPECurrent { Current200mA = 0, mA_200 = Current200mA, Current10A = 1, A_10 = Current10A, Current25A = 2, A_25 = Current25A, Auto = 3 }
    }
}

namespace PATDataLink.CommunicationHandlers.ProcedureSettings.HVTestSettings
{
    public enum HVMode { _500 = 0, _1500 = 1, HV1500 = _1500, _3000 = 2, HV3000 = _3000 }
}

namespace PATDataLink.CommunicationHandlers.ProcedureSettings.RCDSettings
{
    public enum RCDCurrent { _10mA = 0, RCD10mA = _10mA, _15mA = 1, RCD15mA = _15mA, _30mA = 2, RCD30mA = _30mA }
    public enum RCDPhase { Positiv = 0, Dodatnia = Positiv, Negativ = 1, Ujemna = Negativ, Off = 2, Obie = Off }
    public enum RCDType { _Normal = 0, Normal = _Normal, _Short = 1, Short = _Short }
}

namespace PATDataLink.CommunicationHandlers.ProcedureSettings.RISOSettings
{
    public enum RISOVoltage { _100V = 1, DC100V = _100V, _250V = 2, DC250V = _250V, _500V = 3, DC500V = _500V, _1000V = 4 }
}
