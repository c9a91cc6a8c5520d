namespace Nice.Systems
{
	/// <summary>
	/// Radio coding of a remote or of a receiver memory. The value is sent as one byte to the
	/// programming box (radio read, listen mode), so FLOR is 0. Names that the program spells in
	/// other ways are aliases of the same value. ALL, and the other "none/unknown" names that the
	/// catalogue queries take, mean "no coding filter".
	/// </summary>
	public enum CodingTypeEnum
	{
		FLOR = 0,
		FLO = 1,
		HCS = 2,
		BIO = 3,
		FLOR_INFO = 4,
		FLOR_CERT = 5,
		FLOR_CERT_INFO = 6,
		MHS = 7,
		MOT = 8,
		MOM = 9,

		// Codings of the receiver and of the programming box radio that have no memory layout here
		FLOR2 = 10,
		ORoll = 11,
		Silent = 12,
		TwoByte = 13,
		Empty = 14,
		FastLearn = 15,
		ROLLING_CODE_868 = 16,
		BinNoEncoding = 18,
		VDS = 19,
		Flor16 = 20,
		TraditionalBiDir = 21,
		TraditionalRadioBox = 22,
		Original = 23,
		CodingType_0772S = 24,
		Radiocomando = 25,
		BoxPC = 26,
		FLO_DIP = 27,
		FlorBase = 28,
		FlorAgility = 29,
		Other = 30,
		/// <summary>Generic rolling-code remotes: their code cannot be changed or restored.</summary>
		Rolling = 17,

		UNDEFINED = 0xFE,
		Undefined = UNDEFINED,

		/// <summary>No coding filter: catalogue lists give every model.</summary>
		ALL = 0xFF,
		All = ALL,
		None = ALL,
		CODE_NONE = ALL,
		UNKNOWN = ALL,
		Unknown = ALL,
		CodingType_Unknown = ALL,
		Invalid = ALL,

		// FLOR rolling code
		Flor = FLOR,
		Roll = FLOR,
		ROLL = FLOR,
		ROLLING_CODE = FLOR,
		Smart4Qube = FLOR,
		CodingType_O80 = FLOR,
		FLOR_433 = FLOR,
		TraditionalMonoDir = FLOR,
		CentroQube = FLOR_INFO,

		// FLOR certified (Opera)
		OPERA = FLOR_CERT,
		Opera = FLOR_CERT,
		CodingType_Opera_Cert = FLOR_CERT,
		Era64k = FLOR_CERT,
		FLAMP = FLOR_CERT,
		FlorRoll = FLOR_CERT,
		NICE = FLOR_CERT,
		NiceOneChron = FLOR_CERT,
		RolliXProQube = FLOR_CERT,

		Flo = FLO,
		Floor = FLO,

		Hcs = HCS,
		SMILO = HCS,
		SMXS = HCS,
		Fix = HCS,
		CLC = HCS,

		BiDi = BIO,
		Standard = BIO,
		BioQube = BIO,
		UNI = BIO,
		Bin = BIO,

		// MOON family: MOT is read optically, MOM (transponder) through the transponder reader
		NICE_BM_3_13 = MOT,
		SMXIOneRow = MOT,
		Neo = MOT,
		SonyDCX11 = MOT,
		MOON = MOM,
		MOON_TP = MOM,
		SMXI = MOM,
		SMXITwoRows = MOM,
		NICE_BM_2_14 = MOM,
		At4T = MOM,
		Transponder = MOM,

		// Radio codings read through the radio receiver
		SonyRM = FLOR,
		NiceAHFB = FLO,
		SaraRC1 = HCS,
		MirlProc = BIO,
		Smit05 = FLOR_INFO,
		CdaMc8Rf = FLOR_CERT,
		ToshibaCT90104 = FLOR_CERT_INFO,
		SonyRM31 = MHS
	}
}
