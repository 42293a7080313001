/*
 * Metric prefixes whose values are base-ten exponents (k = 3 means 10^3), plus a set of unit
 * symbols.
 */
namespace PSCADConfigurator.DataStructures.Units
{
    internal enum EnumPrefix
    {
        T = 12,
        G = 9,
        M = 6,
        k = 3,
        d = -1,
        /// <summary>
        /// NaN has exponent 0, which scales by 10^0 = 1.
        /// </summary>
        NaN = 0,
        m = -3,
        n = -9,
        μ = -6,
        p = -12
    }

    internal enum EnumUnit
    {
        A,
        V,
        m,
        s,
        Ω,
        W,
        VA,
        Hz,
        /// <summary>
        /// The @ lets the keyword var serve as a member name.
        /// </summary>
        @var,
        lx,
        NaN
    }
}
