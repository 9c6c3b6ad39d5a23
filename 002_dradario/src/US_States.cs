/*
 * Byte codes for the fifty US states by postal abbreviation, with NONE as zero.
 */
namespace dradario
{
    public enum US_States : byte
    {
        /// <summary>
        /// Zero is the type's default, so an unset field reads as NONE; codes 1 to 50 follow the
        /// alphabetical order of the state names, ending with WY at 50.
        /// </summary>
        NONE = 0,
        AL = 1,
        AK = 2,
        AZ = 3,
        AR = 4,
        CA = 5,
        CO = 6,
        CT = 7,
        DE = 8,
        FL = 9,
        GA = 10,
        HI = 11,
        ID = 12,
        IL = 13,
        IN = 14,
        IA = 15,
        KS = 16,
        KY = 17,
        LA = 18,
        ME = 19,
        MD = 20,
        MA = 21,
        MI = 22,
        MN = 23,
        MS = 24,
        MO = 25,
        MT = 26,
        NE = 27,
        NV = 28,
        NH = 29,
        NJ = 30,
        NM = 31,
        NY = 32,
        NC = 33,
        ND = 34,
        OH = 35,
        OK = 36,
        OR = 37,
        PA = 38,
        RI = 39,
        SC = 40,
        SD = 41,
        TN = 42,
        TX = 43,
        UT = 44,
        VT = 45,
        VA = 46,
        WA = 47,
        WV = 48,
        WI = 49,
        WY = 50
    }
}
