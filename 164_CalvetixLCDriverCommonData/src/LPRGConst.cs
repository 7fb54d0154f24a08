/*
 * Names byte-sized function codes, one public constant per code, for use wherever a code is
 * written or compared. Values run from 0 to 245 with gaps, and a number not listed here has no
 * name in this class. Several groups follow fixed offsets: each name from BWAVE to BSVWAST equals
 * its A-prefixed counterpart plus 30, and each name from BRANGE2 to B3DEM equals its A-prefixed
 * counterpart plus 23. Because they are const, callers compile the numbers in, so a change here
 * reaches other assemblies only after they are rebuilt.
 */
namespace Calvetix.LCDriver.CommonData
{
    /// <summary>
    /// The class is not static and holds only constants, so an instance of it carries no data.
    /// Members are read as LPRGConst.NAME.
    /// </summary>
    public class LPRGConst
    {
        /// <summary>
        /// Codes 0 to 11 form one unbroken run that ends at APRES; 12 has no name.
        /// </summary>
        public const byte FUNCCODE_AFLOW = 0;
        public const byte FUNCCODE_BFLOW = 1;
        public const byte FUNCCODE_CFLOW = 2;
        public const byte FUNCCODE_DFLOW = 3;
        public const byte FUNCCODE_TFLOW = 4;
        public const byte FUNCCODE_BCONC = 5;
        public const byte FUNCCODE_CCONC = 6;
        public const byte FUNCCODE_DCONC = 7;
        public const byte FUNCCODE_BCURV = 8;
        public const byte FUNCCODE_CCURV = 9;
        public const byte FUNCCODE_DCURV = 10;
        public const byte FUNCCODE_APRES = 11;
        public const byte FUNCCODE_BPRES = 13;    // 0x0D : 13
        public const byte FUNCCODE_CPRES = 13;    // 0x0D : 13
        public const byte FUNCCODE_DPRES = 14;    // 0x0E : 14
        /// <summary>
        /// TFLOW3 and TFLOW4 sit right after DPRES at 15 and 16, while TFLOW2 is far away at 190.
        /// The numbered forms of one name are therefore not adjacent and must be looked up one by
        /// one.
        /// </summary>
        public const byte FUNCCODE_TFLOW3 = 15;   // 0x0F : 15
        public const byte FUNCCODE_TFLOW4 = 16;   // 0x10 : 16
        /// <summary>
        /// The A block spans 20 to 48 and skips 27, 41 and 42. The B block from 50 to 78 repeats it
        /// at plus 30 and skips 57, 71 and 72 to match, for example AGAIN2 at 28 and BGAIN2 at 58.
        /// </summary>
        public const byte FUNCCODE_AWAVE = 20;   // 0x14 : 20
        public const byte FUNCCODE_AWAVE2 = 21;   // 0x15 : 21
        public const byte FUNCCODE_AEXWAV = 22;   // 0x16 : 22
        public const byte FUNCCODE_AEMWAV = 23;   // 0x17 : 23
        public const byte FUNCCODE_APOT = 24;   // 0x18 : 24
        public const byte FUNCCODE_AGAIN = 25;   // 0x19 : 25
        public const byte FUNCCODE_ASENS = 26;   // 0x1A : 26
        public const byte FUNCCODE_AGAIN2 = 28;   // 0x1C : 28
        public const byte FUNCCODE_ARANGE = 29;   // 0x1D : 29
        public const byte FUNCCODE_AHV = 30;   // 0x1E : 30
        public const byte FUNCCODE_ARESP = 31;   // 0x1F : 31
        public const byte FUNCCODE_AMARK = 32;   // 0x20 : 32
        public const byte FUNCCODE_APOL = 33;   // 0x21 : 33
        public const byte FUNCCODE_ACELLT = 34;   // 0x22 : 34
        public const byte FUNCCODE_AZERO = 35;   // 0x23 : 35
        public const byte FUNCCODE_ASCAN = 36;   // 0x24 : 36
        public const byte FUNCCODE_ALAMP = 37;   // 0x25 : 37
        public const byte FUNCCODE_APOL2 = 38;   // 0x26 : 38
        public const byte FUNCCODE_ATEMP = 39;   // 0x27 : 39
        public const byte FUNCCODE_APLOT = 40;   // 0x28 : 40
        public const byte FUNCCODE_ABALANC = 43;   // 0x2B : 43
        public const byte FUNCCODE_ARCLOS = 44;   // 0x2C : 44
        public const byte FUNCCODE_ARFLOW = 45;   // 0x2D : 45
        public const byte FUNCCODE_ARNGA = 46;   // 0x2E : 46
        public const byte FUNCCODE_ARNGP = 47;   // 0x2F : 47
        public const byte FUNCCODE_ASVWAST = 48;   // 0x30 : 48
        public const byte FUNCCODE_BWAVE = 50;   // 0x32 : 50
        public const byte FUNCCODE_BWAVE2 = 51;   // 0x33 : 51
        public const byte FUNCCODE_BEXWAV = 52;   // 0x34 : 52
        public const byte FUNCCODE_BEMWAV = 53;   // 0x35 : 53
        public const byte FUNCCODE_BPOT = 54;   // 0x36 : 54
        public const byte FUNCCODE_BGAIN = 55;   // 0x37 : 55
        public const byte FUNCCODE_BSENS = 56;   // 0x38 : 56
        public const byte FUNCCODE_BGAIN2 = 58;   // 0x3A : 58
        public const byte FUNCCODE_BRANGE = 59;   // 0x3B : 59
        public const byte FUNCCODE_BHV = 60;   // 0x3C : 60
        public const byte FUNCCODE_BRESP = 61;   // 0x3D : 61
        public const byte FUNCCODE_BMARK = 62;   // 0x3E : 62
        public const byte FUNCCODE_BPOL = 63;   // 0x3F : 63
        public const byte FUNCCODE_BCELLT = 64;   // 0x40 : 64
        public const byte FUNCCODE_BZERO = 65;   // 0x41 : 65
        public const byte FUNCCODE_BSCAN = 66;   // 0x42 : 66
        public const byte FUNCCODE_BLAMP = 67;   // 0x43 : 67
        public const byte FUNCCODE_BPOL2 = 68;   // 0x44 : 68
        public const byte FUNCCODE_BTEMP = 69;   // 0x45 : 69
        public const byte FUNCCODE_BPLOT = 70;   // 0x46 : 70
        public const byte FUNCCODE_BBALANC = 73;   // 0x49 : 73
        public const byte FUNCCODE_BRCLOS = 74;   // 0x4A : 74
        public const byte FUNCCODE_BRFLOW = 75;   // 0x4B : 75
        public const byte FUNCCODE_BRNGA = 76;   // 0x4C : 76
        public const byte FUNCCODE_BRNGP = 77;   // 0x4D : 77
        public const byte FUNCCODE_BSVWAST = 78;   // 0x4E : 78
        /// <summary>
        /// Codes 80 to 99 run without gaps. RVA to RVD at 82 to 85 reappear with a B prefix at 191
        /// to 194, an offset of 109.
        /// </summary>
        public const byte FUNCCODE_OVENT = 80;   // 0x50 : 80
        public const byte FUNCCODE_SV2 = 81;   // 0x51 : 81
        public const byte FUNCCODE_RVA = 82;   // 0x52 : 82
        public const byte FUNCCODE_RVB = 83;   // 0x53 : 83
        public const byte FUNCCODE_RVC = 84;   // 0x54 : 84
        public const byte FUNCCODE_RVD = 85;   // 0x55 : 85
        public const byte FUNCCODE_SV = 86;   // 0x56 : 86
        public const byte FUNCCODE_EVENT = 87;   // 0x57 : 87
        public const byte FUNCCODE_DEGAS = 88;   // 0x58 : 88
        public const byte FUNCCODE_SYRSI = 89;   // 0x59 : 89
        public const byte FUNCCODE_SYRSO = 90;   // 0x5A : 90
        public const byte FUNCCODE_SYRNG = 91;   // 0x5B : 91
        public const byte FUNCCODE_RINSE = 92;   // 0x5C : 92
        public const byte FUNCCODE_SYRLVL = 93;   // 0x5D : 93
        public const byte FUNCCODE_INJECT = 94;   // 0x5E : 94
        public const byte FUNCCODE_SPRET = 95;   // 0x5F : 95
        public const byte FUNCCODE_START = 96;   // 0x60 : 96
        public const byte FUNCCODE_STOP = 97;   // 0x61 : 97
        public const byte FUNCCODE_POWER = 98;   // 0x62 : 98
        public const byte FUNCCODE_SPURGE = 99;   // 0x63 : 99
        /// <summary>
        /// The numbered-2 codes are split. CCONC2 and DCONC2 are 101 and 102, and CCURV2 and DCURV2
        /// are 104 and 105, while BCONC2 is 201 and BCURV2 is 206. 100 and 103 have no name.
        /// </summary>
        public const byte FUNCCODE_CCONC2 = 101;  // 0x65 : 101
        public const byte FUNCCODE_DCONC2 = 102;  // 0x66 : 102
        public const byte FUNCCODE_CCURV2 = 104;  // 0x68 : 104
        public const byte FUNCCODE_DCURV2 = 105;  // 0x69 : 105
        /// <summary>
        /// The 3 and 4 sets each take six consecutive codes in the order BCONC, CCONC, DCONC,
        /// BCURV, CCURV, DCURV: 106 to 111 for set 3 and 112 to 117 for set 4.
        /// </summary>
        public const byte FUNCCODE_BCONC3 = 106;  // 0x6A : 106
        public const byte FUNCCODE_CCONC3 = 107;  // 0x6B : 107
        public const byte FUNCCODE_DCONC3 = 108;  // 0x6C : 108
        public const byte FUNCCODE_BCURV3 = 109;  // 0x6D : 109
        public const byte FUNCCODE_CCURV3 = 110;  // 0x6E : 110
        public const byte FUNCCODE_DCURV3 = 111;  // 0x6F : 111
        public const byte FUNCCODE_BCONC4 = 112;  // 0x70 : 112
        public const byte FUNCCODE_CCONC4 = 113;  // 0x71 : 113
        public const byte FUNCCODE_DCONC4 = 114;  // 0x72 : 114
        public const byte FUNCCODE_BCURV4 = 115;  // 0x73 : 115
        public const byte FUNCCODE_CCURV4 = 116;  // 0x74 : 116
        public const byte FUNCCODE_DCURV4 = 117;  // 0x75 : 117
        /// <summary>
        /// Codes 134 to 143 and 157 to 166 are parallel lists in which each B-prefixed name is its
        /// A-prefixed counterpart plus 23, for example A3DSCAN at 141 and B3DSCAN at 164.
        /// </summary>
        public const byte FUNCCODE_ARANGE2 = 134; // 0x86 : 134
        public const byte FUNCCODE_AEXWAV2 = 135; // 0x87 : 135
        public const byte FUNCCODE_AEXWAV3 = 136; // 0x88 : 136
        public const byte FUNCCODE_AEXWAV4 = 137; // 0x89 : 137
        public const byte FUNCCODE_AEMWAV2 = 138; // 0x8A : 138
        public const byte FUNCCODE_AEMWAV3 = 139; // 0x8B : 139
        public const byte FUNCCODE_AEMWAV4 = 140; // 0x8C : 140
        public const byte FUNCCODE_A3DSCAN = 141; // 0x8D : 141
        public const byte FUNCCODE_A3DEX = 142;   // 0x8E : 142
        public const byte FUNCCODE_A3DEM = 143;   // 0x8F : 143
        /// <summary>
        /// PASV2 to PDSV2 at 153 to 156 are PASV to PDSV at 197 to 200 minus 44, in the same A, B,
        /// C, D order.
        /// </summary>
        public const byte FUNCCODE_PASV2 = 153;   // 0x99 : 153
        public const byte FUNCCODE_PBSV2 = 154;   // 0x9A : 154
        public const byte FUNCCODE_PCSV2 = 155;   // 0x9B : 155
        public const byte FUNCCODE_PDSV2 = 156;   // 0x9C : 156
        public const byte FUNCCODE_BRANGE2 = 157; // 0x9D : 157
        public const byte FUNCCODE_BEXWAV2 = 158; // 0x9E : 158
        public const byte FUNCCODE_BEXWAV3 = 159; // 0x9F : 159
        public const byte FUNCCODE_BEXWAV4 = 160; // 0xA0 : 160
        public const byte FUNCCODE_BEMWAV2 = 161; // 0xA1 : 161
        public const byte FUNCCODE_BEMWAV3 = 162; // 0xA2 : 162
        public const byte FUNCCODE_BEMWAV4 = 163; // 0xA3 : 163
        public const byte FUNCCODE_B3DSCAN = 164; // 0xA4 : 164
        public const byte FUNCCODE_B3DEX = 165;   // 0xA5 : 165
        public const byte FUNCCODE_B3DEM = 166;   // 0xA6 : 166
        /// <summary>
        /// CTORVL and CTORVR at 180 and 181 have B, C and D forms much later, at 240 to 242 and 243
        /// to 245. LINEART at 182 pairs with BLINEART to DLINEART at 186 to 188, and 185 has no
        /// name.
        /// </summary>
        public const byte FUNCCODE_CTORVL = 180;  // 0xB4 : 180
        public const byte FUNCCODE_CTORVR = 181;  // 0xB5 : 181
        public const byte FUNCCODE_LINEART = 182; // 0xB6 : 182
        public const byte FUNCCODE_EVENT2 = 183;  // 0xB7 : 183
        public const byte FUNCCODE_EVENT3 = 184;  // 0xB8 : 184
        public const byte FUNCCODE_BLINEART = 186;// 0xBA : 186
        public const byte FUNCCODE_CLINEART = 187;// 0xBB : 187
        public const byte FUNCCODE_DLINEART = 188;// 0xBC : 188
        public const byte FUNCCODE_TFLOW2 = 190;  // 0xBE : 190
        public const byte FUNCCODE_BRVA = 191;    // 0xBF : 191
        public const byte FUNCCODE_BRVB = 192;    // 0xC0 : 192
        public const byte FUNCCODE_BRVC = 193;    // 0xC1 : 193
        public const byte FUNCCODE_BRVD = 194;    // 0xC2 : 194
        /// <summary>
        /// Codes 195 to 202 run without gaps and mix B-prefixed and P-prefixed names.
        /// </summary>
        public const byte FUNCCODE_BSV  = 195;    // 0xC3 : 195
        public const byte FUNCCODE_BDEGAS = 196;  // 0xC4 : 196
        public const byte FUNCCODE_PASV   = 197;  // 0xC5 : 197
        public const byte FUNCCODE_PBSV   = 198;  // 0xC6 : 198
        public const byte FUNCCODE_PCSV   = 199;  // 0xC7 : 199
        public const byte FUNCCODE_PDSV   = 200;  // 0xC8 : 200
        public const byte FUNCCODE_BCONC2 = 201;  // 0xC9 : 201
        public const byte FUNCCODE_PPURG  = 202;  // 0xCA : 202
        public const byte FUNCCODE_BCURV2 = 206;  // 0xCE : 206
        public const byte FUNCCODE_SPSW   = 211;  // 0xD3 : 211
        /// <summary>
        /// ASVLVL, APOT2 and AECDT at 212 to 214 map to BSVLVL, BPOT2 and BECDT at 220 to 222 by
        /// adding 8.
        /// </summary>
        public const byte FUNCCODE_ASVLVL = 212;  // 0xD4 : 212
        public const byte FUNCCODE_APOT2  = 213;  // 0xD5 : 213
        public const byte FUNCCODE_AECDT  = 214;  // 0xD6 : 214
        public const byte FUNCCODE_BSVLVL = 220;  // 0xDC : 220
        public const byte FUNCCODE_BPOT2  = 221;  // 0xDD : 221
        public const byte FUNCCODE_BECDT  = 222;  // 0xDE : 222
        /// <summary>
        /// The PTEMP codes take 224 to 227 in A, B, C, D order, one apart.
        /// </summary>
        public const byte FUNCCODE_APTEMP = 224;  // 0xE0 : 224
        public const byte FUNCCODE_BPTEMP = 225;  // 0xE1 : 225
        public const byte FUNCCODE_CPTEMP = 226;  // 0xE2 : 226
        public const byte FUNCCODE_DPTEMP = 227;  // 0xE3 : 227
        /// <summary>
        /// STLOOP, LOOP and HOLD are consecutive at 231 to 233. They are followed by BOVENT, COVENT
        /// and DOVENT at 234 to 236, whose A-less counterpart OVENT is 80.
        /// </summary>
        public const byte FUNCCODE_STLOOP = 231;  // 0xE7 : 231
        public const byte FUNCCODE_LOOP = 232;    // 0xE8 : 232
        public const byte FUNCCODE_HOLD = 233;    // 0xE9 : 233
        public const byte FUNCCODE_BOVENT = 234;  // 0xEA : 234
        public const byte FUNCCODE_COVENT = 235;  // 0xEB : 235
        public const byte FUNCCODE_DOVENT = 236;  // 0xEC : 236
        /// <summary>
        /// The highest code is 245, so 246 to 255 are still free. A code above 255 would not
        /// compile as a byte constant.
        /// </summary>
        public const byte FUNCCODE_BCTORVL = 240; // 0xF0 : 240
        public const byte FUNCCODE_CCTORVL = 241; // 0xF1 : 241
        public const byte FUNCCODE_DCTORVL = 242; // 0xF2 : 242
        public const byte FUNCCODE_BCTORVR = 243; // 0xF3 : 243
        public const byte FUNCCODE_CCTORVR = 244; // 0xF4 : 244
        public const byte FUNCCODE_DCTORVR = 245; // 0xF5 : 245
    }
}
