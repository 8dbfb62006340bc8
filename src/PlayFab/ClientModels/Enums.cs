using PlayFab.Json;

namespace PlayFab.ClientModels
{
    /// <summary>
    /// Values follow declaration order, USCentral 0 through Australia 6. Inserting a member shifts
    /// every later value.
    /// </summary>
    public enum Region
    {
        USCentral,
        USEast,
        EUWest,
        Singapore,
        Japan,
        Brazil,
        Australia
    }

    /// <summary>
    /// Invalid is 0, so an unset TradeStatus reads as Invalid rather than any real state.
    /// </summary>
    public enum TradeStatus
    {
        Invalid,
        Opening,
        Open,
        Accepting,
        Accepted,
        Filled,
        Cancelled
    }

    /// <summary>
    /// Complete is 0, so an unset MatchmakeStatus reads as Complete, not as a failure.
    /// </summary>
    public enum MatchmakeStatus
    {
        Complete,
        Waiting,
        GameNotFound,
        NoAvailableSlots,
        SessionClosed,
    }

    /// <summary>
    /// Open is 0 and therefore the default state.
    /// </summary>
    public enum GameInstanceState
    {
        Open,
        Closed,
    }

    /// <summary>
    /// Unknown is 7, not 0, so an unset origin reads as Organic. Adding members only at the end
    /// keeps existing numbers.
    /// </summary>
    public enum UserOrigination
    {
        Organic,
        Steam,
        Google,
        Amazon,
        Facebook,
        Kongregate,
        GamersFirst,
        Unknown,
        IOS,
        LoadTest,
        Android,
        PSN,
        GameCenter,
        CustomId,
        XboxLive,
        Parse
    }

    /// <summary>
    /// Private is 0, so data defaults to Private when no permission is given.
    /// </summary>
    public enum UserDataPermission
    {
        Private,
        Public
    }

    /// <summary>
    /// None is 0 and therefore the default status.
    /// </summary>
    public enum TitleActivationStatus
    {
        None,
        ActivatedTitleKey,
        PendingSteam,
        ActivatedSteam,
        RevokedSteam
    }

    /// <summary>
    /// Conversion to/from ISO 4217 related to Microsoft.SqlServer.Types.SqlMoney
    /// </summary>
    public enum Currency
    {
        /// <summary>
        /// unit 784, 2 digits, UAE Dirham
        /// </summary>
        AED,
        /// <summary>
        /// unit 971, 2 digits, Afghani
        /// </summary>
        AFN,
        /// <summary>
        /// unit 8, 2 digits, Lek
        /// </summary>
        ALL,
        /// <summary>
        /// unit 51, 2 digits, Armenian Dram
        /// </summary>
        AMD,
        /// <summary>
        /// unit 532, 2 digits, Netherlands Antillean Guilder
        /// </summary>
        ANG,
        /// <summary>
        /// unit 973, 2 digits, Kwanza
        /// </summary>
        AOA,
        /// <summary>
        /// unit 32, 2 digits, Argentine Peso
        /// </summary>
        ARS,
        /// <summary>
        /// unit 36, 2 digits, Australian Dollar
        /// </summary>
        AUD,
        /// <summary>
        /// unit 533, 2 digits, Aruban Florin
        /// </summary>
        AWG,
        /// <summary>
        /// unit 944, 2 digits, Azerbaijan Manat
        /// </summary>
        AZN,
        /// <summary>
        /// unit 977, 2 digits, Convertible Mark
        /// </summary>
        BAM,
        /// <summary>
        /// unit 52, 2 digits, Barbados Dollar
        /// </summary>
        BBD,
        /// <summary>
        /// unit 50, 2 digits, Taka
        /// </summary>
        BDT,
        /// <summary>
        /// unit 975, 2 digits, Bulgarian Lev
        /// </summary>
        BGN,
        /// <summary>
        /// unit 48, 3 digits, Bahraini Dinar
        /// </summary>
        BHD,
        /// <summary>
        /// unit 108, 0 digits, Burundi Franc
        /// </summary>
        BIF,
        /// <summary>
        /// unit 60, 2 digits, Bermudian Dollar
        /// </summary>
        BMD,
        /// <summary>
        /// unit 96, 2 digits, Brunei Dollar
        /// </summary>
        BND,
        /// <summary>
        /// unit 68, 2 digits, Boliviano
        /// </summary>
        BOB,
        /// <summary>
        /// unit 986, 2 digits, Brazilian Real
        /// </summary>
        BRL,
        /// <summary>
        /// unit 44, 2 digits, Bahamian Dollar
        /// </summary>
        BSD,
        /// <summary>
        /// unit 64, 2 digits, Ngultrum
        /// </summary>
        BTN,
        /// <summary>
        /// unit 72, 2 digits, Pula
        /// </summary>
        BWP,
        /// <summary>
        /// unit 974, 0 digits, Belarussian Ruble
        /// </summary>
        BYR,
        /// <summary>
        /// unit 84, 2 digits, Belize Dollar
        /// </summary>
        BZD,
        /// <summary>
        /// unit 124, 2 digits, Canadian Dollar
        /// </summary>
        CAD,
        /// <summary>
        /// unit 976, 2 digits, Franc Congolais
        /// </summary>
        CDF,
        /// <summary>
        /// unit 756, 2 digits, Swiss Franc
        /// </summary>
        CHF,
        /// <summary>
        /// unit 152, 0 digits, Chilean Peso
        /// </summary>
        CLP,
        /// <summary>
        /// unit 156, 2 digits, Yuan Renminbi
        /// </summary>
        CNY,
        /// <summary>
        /// unit 170, 2 digits, Colombian Peso
        /// </summary>
        COP,
        /// <summary>
        /// unit 188, 2 digits, Costa Rican Colon
        /// </summary>
        CRC,
        /// <summary>
        /// unit 931, 2 digits, Peso Convertible
        /// </summary>
        CUC,
        /// <summary>
        /// unit 192, 2 digits, Cuban Peso
        /// </summary>
        CUP,
        /// <summary>
        /// unit 132, 2 digits, Cape Verde Escudo
        /// </summary>
        CVE,
        /// <summary>
        /// unit 203, 2 digits, Koruna
        /// </summary>
        CZK,
        /// <summary>
        /// unit 262, 0 digits, Djibouti Franc
        /// </summary>
        DJF,
        /// <summary>
        /// unit 208, 2 digits, Danish Krone
        /// </summary>
        DKK,
        /// <summary>
        /// unit 214, 2 digits, Dominican Peso
        /// </summary>
        DOP,
        /// <summary>
        /// unit 12, 2 digits, Algerian Dinar
        /// </summary>
        DZD,
        /// <summary>
        /// unit 818, 2 digits, Egyptian Pound
        /// </summary>
        EGP,
        /// <summary>
        /// unit 232, 2 digits, Nakfa
        /// </summary>
        ERN,
        /// <summary>
        /// unit 230, 2 digits, Ethiopian Birr
        /// </summary>
        ETB,
        /// <summary>
        /// unit 978, 2 digits, Euro
        /// </summary>
        EUR,
        /// <summary>
        /// unit 242, 2 digits, Fiji Dollar
        /// </summary>
        FJD,
        /// <summary>
        /// unit 238, 2 digits, Falkland Islands Pound
        /// </summary>
        FKP,
        /// <summary>
        /// unit 826, 2 digits, Pound Sterling
        /// </summary>
        GBP,
        /// <summary>
        /// unit 981, 2 digits, Lari
        /// </summary>
        GEL,
        /// <summary>
        /// unit 831, 2 digits, Guernsey Pound
        /// </summary>
        GGP,
        /// <summary>
        /// unit 936, 2 digits, Ghana Cedi
        /// </summary>
        GHS,
        /// <summary>
        /// unit 292, 2 digits, Gibraltar Pound
        /// </summary>
        GIP,
        /// <summary>
        /// unit 270, 2 digits, Dalasi
        /// </summary>
        GMD,
        /// <summary>
        /// unit 324, 0 digits, Guinea Franc
        /// </summary>
        GNF,
        /// <summary>
        /// unit 320, 2 digits, Quetzal
        /// </summary>
        GTQ,
        /// <summary>
        /// unit 328, 2 digits, Guyana Dollar
        /// </summary>
        GYD,
        /// <summary>
        /// unit 344, 2 digits, Hong Kong Dollar
        /// </summary>
        HKD,
        /// <summary>
        /// unit 340, 2 digits, Lempira
        /// </summary>
        HNL,
        /// <summary>
        /// unit 191, 2 digits, Croatian Kuna
        /// </summary>
        HRK,
        /// <summary>
        /// unit 332, 2 digits, Gourde
        /// </summary>
        HTG,
        /// <summary>
        /// unit 348, 2 digits, Forint
        /// </summary>
        HUF,
        /// <summary>
        /// unit 360, 2 digits, Rupiah
        /// </summary>
        IDR,
        /// <summary>
        /// unit 376, 2 digits, New Israeli Sheqel
        /// </summary>
        ILS,
        /// <summary>
        /// unit 833, 2 digits, Isle of Man Pound
        /// </summary>
        IMP,
        /// <summary>
        /// unit 356, 2 digits, Indian Rupee
        /// </summary>
        INR,
        /// <summary>
        /// unit 368, 3 digits, Iraqi Dinar
        /// </summary>
        IQD,
        /// <summary>
        /// unit 364, 2 digits, Iranian Rial
        /// </summary>
        IRR,
        /// <summary>
        /// unit 352, 0 digits, Iceland Krona
        /// </summary>
        ISK,
        /// <summary>
        /// unit 832, 2 digits, Jersey Pound
        /// </summary>
        JEP,
        /// <summary>
        /// unit 388, 2 digits, Jamaican Dollar
        /// </summary>
        JMD,
        /// <summary>
        /// unit 400, 3 digits, Jordanian Dinar
        /// </summary>
        JOD,
        /// <summary>
        /// unit 392, 0 digits, Yen
        /// </summary>
        JPY,
        /// <summary>
        /// unit 404, 2 digits, Kenyan Shilling
        /// </summary>
        KES,
        /// <summary>
        /// unit 417, 2 digits, Som
        /// </summary>
        KGS,
        /// <summary>
        /// unit 116, 2 digits, Riel
        /// </summary>
        KHR,
        /// <summary>
        /// unit 174, 0 digits, Comoro Franc
        /// </summary>
        KMF,
        /// <summary>
        /// unit 408, 2 digits, North Korean Won
        /// </summary>
        KPW,
        /// <summary>
        /// unit 410, 0 digits, Won
        /// </summary>
        KRW,
        /// <summary>
        /// unit 414, 3 digits, Kuwaiti Dinar
        /// </summary>
        KWD,
        /// <summary>
        /// unit 136, 2 digits, Cayman Islands Dollar
        /// </summary>
        KYD,
        /// <summary>
        /// unit 398, 2 digits, Tenge
        /// </summary>
        KZT,
        /// <summary>
        /// unit 418, 2 digits, Kip
        /// </summary>
        LAK,
        /// <summary>
        /// unit 422, 2 digits, Lebanese Pound
        /// </summary>
        LBP,
        /// <summary>
        /// unit 144, 2 digits, Sri Lanka Rupee
        /// </summary>
        LKR,
        /// <summary>
        /// unit 430, 2 digits, Liberian Dollar
        /// </summary>
        LRD,
        /// <summary>
        /// unit 426, 2 digits, Loti
        /// </summary>
        LSL,
        /// <summary>
        /// unit 434, 3 digits, Libyan Dinar
        /// </summary>
        LYD,
        /// <summary>
        /// unit 504, 2 digits, Moroccan Dirham
        /// </summary>
        MAD,
        /// <summary>
        /// unit 498, 2 digits, Moldovan Leu
        /// </summary>
        MDL,
        /// <summary>
        /// unit 969, 2 digits, Malagasy Ariary
        /// </summary>
        MGA,
        /// <summary>
        /// unit 807, 2 digits, Denar
        /// </summary>
        MKD,
        /// <summary>
        /// unit 104, 2 digits, Kyat
        /// </summary>
        MMK,
        /// <summary>
        /// unit 496, 2 digits, Tugrik
        /// </summary>
        MNT,
        /// <summary>
        /// unit 446, 2 digits, Pataca
        /// </summary>
        MOP,
        /// <summary>
        /// unit 478, 2 digits, Ouguiya
        /// </summary>
        MRO,
        /// <summary>
        /// unit 480, 2 digits, Mauritius Rupee
        /// </summary>
        MUR,
        /// <summary>
        /// unit 462, 2 digits, Rufiyaa
        /// </summary>
        MVR,
        /// <summary>
        /// unit 454, 2 digits, Malawi Kwacha
        /// </summary>
        MWK,
        /// <summary>
        /// unit 484, 2 digits, Mexican Peso
        /// </summary>
        MXN,
        /// <summary>
        /// unit 458, 2 digits, Malaysian Ringgit
        /// </summary>
        MYR,
        /// <summary>
        /// unit 943, 2 digits, Mozambique Metical
        /// </summary>
        MZN,
        /// <summary>
        /// unit 516, 2 digits, Namibia Dollar
        /// </summary>
        NAD,
        /// <summary>
        /// unit 566, 2 digits, Naira
        /// </summary>
        NGN,
        /// <summary>
        /// unit 558, 2 digits, Cordoba Oro
        /// </summary>
        NIO,
        /// <summary>
        /// unit 578, 2 digits, Norwegian Krone
        /// </summary>
        NOK,
        /// <summary>
        /// unit 524, 2 digits, Nepalese Rupee
        /// </summary>
        NPR,
        /// <summary>
        /// unit 554, 2 digits, New Zealand Dollar
        /// </summary>
        NZD,
        /// <summary>
        /// unit 512, 3 digits, Rial Omani
        /// </summary>
        OMR,
        /// <summary>
        /// unit 590, 2 digits, Balboa
        /// </summary>
        PAB,
        /// <summary>
        /// unit 604, 2 digits, Nuevo Sol
        /// </summary>
        PEN,
        /// <summary>
        /// unit 598, 2 digits, Kina
        /// </summary>
        PGK,
        /// <summary>
        /// unit 608, 2 digits, Philippine Peso
        /// </summary>
        PHP,
        /// <summary>
        /// unit 586, 2 digits, Pakistan Rupee
        /// </summary>
        PKR,
        /// <summary>
        /// unit 985, 2 digits, Zloty
        /// </summary>
        PLN,
        /// <summary>
        /// unit 600, 0 digits, Guarani
        /// </summary>
        PYG,
        /// <summary>
        /// unit 634, 2 digits, Qatari Rial
        /// </summary>
        QAR,
        /// <summary>
        /// unit 946, 2 digits, Romanian Leu
        /// </summary>
        RON,
        /// <summary>
        /// unit 941, 2 digits, Serbian Dinar
        /// </summary>
        RSD,
        /// <summary>
        /// unit 643, 2 digits, Russian Ruble
        /// </summary>
        RUB,
        /// <summary>
        /// unit 646, 0 digits, Rwanda Franc
        /// </summary>
        RWF,
        /// <summary>
        /// unit 682, 2 digits, Saudi Riyal
        /// </summary>
        SAR,
        /// <summary>
        /// unit 90, 2 digits, Solomon Islands Dollar
        /// </summary>
        SBD,
        /// <summary>
        /// unit 690, 2 digits, Seychelles Rupee
        /// </summary>
        SCR,
        /// <summary>
        /// unit 938, 2 digits, Sudanese Pound
        /// </summary>
        SDG,
        /// <summary>
        /// unit 752, 2 digits, Swedish Krona
        /// </summary>
        SEK,
        /// <summary>
        /// unit 702, 2 digits, Singapore Dollar
        /// </summary>
        SGD,
        /// <summary>
        /// unit 654, 2 digits, Saint Helena Pound
        /// </summary>
        SHP,
        /// <summary>
        /// unit 694, 0 digits, Leone
        /// </summary>
        SLL,
        /// <summary>
        /// unit 706, 2 digits, Somali Shilling
        /// </summary>
        SOS,
        /// <summary>
        /// unit 955, 2 digits, Luhnia
        /// </summary>
        SPL,
        /// <summary>
        /// unit 968, 2 digits, Surinam Dollar
        /// </summary>
        SRD,
        /// <summary>
        /// unit 678, 2 digits, Dobra
        /// </summary>
        STD,
        /// <summary>
        /// unit 222, 2 digits, El Salvador Colon
        /// </summary>
        SVC,
        /// <summary>
        /// unit 760, 2 digits, Syrian Pound
        /// </summary>
        SYP,
        /// <summary>
        /// unit 748, 2 digits, Lilangeni
        /// </summary>
        SZL,
        /// <summary>
        /// unit 764, 2 digits, Baht
        /// </summary>
        THB,
        /// <summary>
        /// unit 972, 2 digits, Somoni
        /// </summary>
        TJS,
        /// <summary>
        /// unit 934, 2 digits, Turkmenistan New Manat
        /// </summary>
        TMT,
        /// <summary>
        /// unit 788, 3 digits, Tunisian Dinar
        /// </summary>
        TND,
        /// <summary>
        /// unit 776, 2 digits, Pa’anga
        /// </summary>
        TOP,
        /// <summary>
        /// unit 949, 2 digits, New Turkish Lira
        /// </summary>
        TRY,
        /// <summary>
        /// unit 780, 2 digits, Trinidad and Tobago Dollar
        /// </summary>
        TTD,
        /// <summary>
        /// unit 977, 2 digits, New Taiwan Dollar
        /// </summary>
        TVD,
        /// <summary>
        /// unit 901, 2 digits, New Taiwan Dollar
        /// </summary>
        TWD,
        /// <summary>
        /// unit 834, 2 digits, Tanzanian Shilling
        /// </summary>
        TZS,
        /// <summary>
        /// unit 980, 2 digits, Hryvnia
        /// </summary>
        UAH,
        /// <summary>
        /// unit 800, 0 digits, Uganda Shilling
        /// </summary>
        UGX,
        /// <summary>
        /// unit 840, 2 digits, US Dollar
        /// </summary>
        USD,
        /// <summary>
        /// unit 940, 2 digits, Peso Uruguayo
        /// </summary>
        UYU,
        /// <summary>
        /// unit 860, 2 digits, Uzbekistan Sum
        /// </summary>
        UZS,
        /// <summary>
        /// unit 937, 2 digits, Bolivar Fuerte
        /// </summary>
        VEF,
        /// <summary>
        /// unit 704, 0 digits, Dong
        /// </summary>
        VND,
        /// <summary>
        /// unit 548, 0 digits, Vatu
        /// </summary>
        VUV,
        /// <summary>
        /// unit 882, 2 digits, Tala
        /// </summary>
        WST,
        /// <summary>
        /// unit 950, 0 digits, CFA Franc BEAC
        /// </summary>
        XAF,
        /// <summary>
        /// unit 951, 2 digits, East Caribbean Dollar
        /// </summary>
        XCD,
        /// <summary>
        /// unit 960, 2 digits, SDR (Special Drawing Right)
        /// </summary>
        XDR,
        /// <summary>
        /// unit 952, 0 digits, CFA Franc BCEAO
        /// </summary>
        XOF,
        /// <summary>
        /// unit 953, 0 digits, CFP Franc
        /// </summary>
        XPF,
        /// <summary>
        /// unit 886, 2 digits, Yemeni Rial
        /// </summary>
        YER,
        /// <summary>
        /// unit 710, 2 digits, Rand
        /// </summary>
        ZAR,
        /// <summary>
        /// unit 967, 2 digits, Zambian Kwacha
        /// </summary>
        ZMW,
        /// <summary>
        /// unit 716, 2 digits, Zimbabwe Dollar
        /// </summary>
        ZWD
    }
}
