/*
 * Serves a fixed set of strings by decoding them on demand from one shared UTF-8 byte buffer and
 * caching each result in a parallel string array. Each public accessor is tied to one slot index,
 * a byte offset and a byte count. It returns the cached string when its slot is filled, and
 * otherwise passes those three numbers to the private decoder, which fills the slot and returns
 * it. Both static arrays must be assigned before the first accessor runs: at least 351 slots, and
 * a buffer of at least 8105 bytes, where the last range ends. The ranges sit back to back, so each
 * offset equals the previous offset plus the previous count.
 */
namespace d;

using System.Runtime.InteropServices;
using System.Text;

[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
internal partial class api
{
    /// <summary>
    /// Holds the UTF-8 bytes of every string, laid end to end; accessors address it only by offset
    /// and count. Nothing here assigns it, so it must be in place before the first call; if it is
    /// null, the first decode throws from Encoding.GetString. Once a slot holds a string, changing
    /// these bytes later does not change what that accessor returns.
    /// </summary>
    internal static byte[] lzn;
    /// <summary>
    /// Cache with one slot per accessor, indexed 0 through 350; a null slot means not yet decoded.
    /// The array is never created here, so any accessor called while this field is null throws
    /// NullReferenceException. Assigning a fresh array empties the cache, and every string is
    /// decoded again on its next call.
    /// </summary>
    internal static string[] lzo;
    /// <summary>
    /// Decodes c bytes starting at offset b and stores the result in slot a through ??=, which
    /// writes only while the slot is null and returns the slot's value either way. A negative value
    /// or a range past the buffer's end makes GetString throw ArgumentOutOfRangeException before
    /// anything is cached. The count is in bytes, so text with multi-byte characters yields fewer
    /// than c characters, and invalid UTF-8 sequences become U+FFFD rather than failing. Without
    /// locking, two threads missing the same slot may both decode, storing equal strings.
    /// </summary>
    static string lzp(int a, int b, int c) => lzo[a] ??= Encoding.UTF8.GetString(lzn, b, c);
    /// <summary>
    /// Reads slot 0 directly, so a cached call skips the decoder; on a miss it decodes bytes 0
    /// through 30. Each accessor must pass the same index it reads, or the check would test one
    /// slot while the decode fills another.
    /// </summary>
    public static string lzq() => lzo[0] ?? lzp(0, 0, 31);
    /// <summary>
    /// Shows the back-to-back layout: 0 + 31 = 31 is this start, and 31 + 11 = 42 is where the next
    /// accessor begins.
    /// </summary>
    public static string lzr() => lzo[1] ?? lzp(1, 31, 11);
    public static string lzs() => lzo[2] ?? lzp(2, 42, 6);
    public static string lzt() => lzo[3] ?? lzp(3, 48, 10);
    public static string lzu() => lzo[4] ?? lzp(4, 58, 10);
    public static string lzv() => lzo[5] ?? lzp(5, 68, 14);
    public static string lzw() => lzo[6] ?? lzp(6, 82, 8);
    /// <summary>
    /// A one-byte range at 90 yields one character only if that byte is below 0x80; a lone lead
    /// byte of a multi-byte sequence would decode to U+FFFD.
    /// </summary>
    public static string lzx() => lzo[7] ?? lzp(7, 90, 1);
    public static string lzy() => lzo[8] ?? lzp(8, 91, 8);
    public static string lzz() => lzo[9] ?? lzp(9, 99, 11);
    public static string maa() => lzo[10] ?? lzp(10, 110, 12);
    public static string mab() => lzo[11] ?? lzp(11, 122, 3);
    /// <summary>
    /// Follows the 3-byte range at 122, so it starts at 125; seven bytes take it to 131, and the
    /// next starts at 132.
    /// </summary>
    public static string mac() => lzo[12] ?? lzp(12, 125, 7);
    public static string mad() => lzo[13] ?? lzp(13, 132, 9);
    public static string mae() => lzo[14] ?? lzp(14, 141, 9);
    public static string maf() => lzo[15] ?? lzp(15, 150, 14);
    public static string mag() => lzo[16] ?? lzp(16, 164, 1);
    public static string mah() => lzo[17] ?? lzp(17, 165, 6);
    public static string mai() => lzo[18] ?? lzp(18, 171, 9);
    public static string maj() => lzo[19] ?? lzp(19, 180, 9);
    /// <summary>
    /// Ten bytes from 189 end at 198, which is why the next accessor starts at 199.
    /// </summary>
    public static string mak() => lzo[20] ?? lzp(20, 189, 10);
    public static string mal() => lzo[21] ?? lzp(21, 199, 11);
    public static string mam() => lzo[22] ?? lzp(22, 210, 9);
    public static string man() => lzo[23] ?? lzp(23, 219, 13);
    public static string mao() => lzo[24] ?? lzp(24, 232, 12);
    public static string map() => lzo[25] ?? lzp(25, 244, 14);
    /// <summary>
    /// A count of 0 makes GetString return an empty string without reading any byte. That string is
    /// non-null, so the slot counts as filled after the first call.
    /// </summary>
    public static string maq() => lzo[26] ?? lzp(26, 258, 0);
    /// <summary>
    /// Starts at 258 because the range before it is empty: 258 + 0 = 258, then 258 + 14 = 272 for
    /// the next one.
    /// </summary>
    public static string mar() => lzo[27] ?? lzp(27, 258, 14);
    public static string mas() => lzo[28] ?? lzp(28, 272, 1);
    public static string mat() => lzo[29] ?? lzp(29, 273, 12);
    public static string mau() => lzo[30] ?? lzp(30, 285, 12);
    public static string mav() => lzo[31] ?? lzp(31, 297, 14);
    public static string maw() => lzo[32] ?? lzp(32, 311, 12);
    public static string max() => lzo[33] ?? lzp(33, 323, 14);
    /// <summary>
    /// Three 16-byte ranges in a row: 337, 353 and 369, each start being the previous start plus
    /// 16, ending at 385.
    /// </summary>
    public static string may() => lzo[34] ?? lzp(34, 337, 16);
    public static string maz() => lzo[35] ?? lzp(35, 353, 16);
    public static string mba() => lzo[36] ?? lzp(36, 369, 16);
    public static string mbb() => lzo[37] ?? lzp(37, 385, 1);
    public static string mbc() => lzo[38] ?? lzp(38, 386, 5);
    public static string mbd() => lzo[39] ?? lzp(39, 391, 4);
    /// <summary>
    /// Seventeen bytes from 395 end before 412, the start of the next, 3-byte range.
    /// </summary>
    public static string mbe() => lzo[40] ?? lzp(40, 395, 17);
    public static string mbf() => lzo[41] ?? lzp(41, 412, 3);
    public static string mbg() => lzo[42] ?? lzp(42, 415, 5);
    public static string mbh() => lzo[43] ?? lzp(43, 420, 3);
    public static string mbi() => lzo[44] ?? lzp(44, 423, 2);
    /// <summary>
    /// The 37 bytes from 425 run through 461, so the following range starts at 462.
    /// </summary>
    public static string mbj() => lzo[45] ?? lzp(45, 425, 37);
    public static string mbk() => lzo[46] ?? lzp(46, 462, 6);
    public static string mbl() => lzo[47] ?? lzp(47, 468, 1);
    public static string mbm() => lzo[48] ?? lzp(48, 469, 3);
    public static string mbn() => lzo[49] ?? lzp(49, 472, 3);
    public static string mbo() => lzo[50] ?? lzp(50, 475, 2);
    /// <summary>
    /// Slots 51 through 56 are 2-byte ranges stepping 477, 479, 481, 483, 485 and 487; the 5-byte
    /// range after them begins at 489.
    /// </summary>
    public static string mbp() => lzo[51] ?? lzp(51, 477, 2);
    public static string mbq() => lzo[52] ?? lzp(52, 479, 2);
    public static string mbr() => lzo[53] ?? lzp(53, 481, 2);
    public static string mbs() => lzo[54] ?? lzp(54, 483, 2);
    public static string mbt() => lzo[55] ?? lzp(55, 485, 2);
    public static string mbu() => lzo[56] ?? lzp(56, 487, 2);
    public static string mbv() => lzo[57] ?? lzp(57, 489, 5);
    public static string mbw() => lzo[58] ?? lzp(58, 494, 10);
    public static string mbx() => lzo[59] ?? lzp(59, 504, 4);
    public static string mby() => lzo[60] ?? lzp(60, 508, 4);
    public static string mbz() => lzo[61] ?? lzp(61, 512, 5);
    /// <summary>
    /// Thirty bytes from 517 give 517 + 30 = 547 as the next start.
    /// </summary>
    public static string mca() => lzo[62] ?? lzp(62, 517, 30);
    public static string mcb() => lzo[63] ?? lzp(63, 547, 6);
    public static string mcc() => lzo[64] ?? lzp(64, 553, 8);
    public static string mcd() => lzo[65] ?? lzp(65, 561, 10);
    public static string mce() => lzo[66] ?? lzp(66, 571, 1);
    /// <summary>
    /// The 27 bytes from 572 end at 598; the next, 3-byte range starts at 599.
    /// </summary>
    public static string mcf() => lzo[67] ?? lzp(67, 572, 27);
    public static string mcg() => lzo[68] ?? lzp(68, 599, 3);
    public static string mch() => lzo[69] ?? lzp(69, 602, 6);
    public static string mci() => lzo[70] ?? lzp(70, 608, 16);
    public static string mcj() => lzo[71] ?? lzp(71, 624, 10);
    public static string mck() => lzo[72] ?? lzp(72, 634, 7);
    public static string mcl() => lzo[73] ?? lzp(73, 641, 4);
    public static string mcm() => lzo[74] ?? lzp(74, 645, 8);
    public static string mcn() => lzo[75] ?? lzp(75, 653, 7);
    public static string mco() => lzo[76] ?? lzp(76, 660, 2);
    public static string mcp() => lzo[77] ?? lzp(77, 662, 3);
    public static string mcq() => lzo[78] ?? lzp(78, 665, 5);
    public static string mcr() => lzo[79] ?? lzp(79, 670, 10);
    public static string mcs() => lzo[80] ?? lzp(80, 680, 13);
    public static string mct() => lzo[81] ?? lzp(81, 693, 4);
    public static string mcu() => lzo[82] ?? lzp(82, 697, 4);
    public static string mcv() => lzo[83] ?? lzp(83, 701, 3);
    public static string mcw() => lzo[84] ?? lzp(84, 704, 10);
    public static string mcx() => lzo[85] ?? lzp(85, 714, 8);
    public static string mcy() => lzo[86] ?? lzp(86, 722, 8);
    public static string mcz() => lzo[87] ?? lzp(87, 730, 7);
    public static string mda() => lzo[88] ?? lzp(88, 737, 6);
    public static string mdb() => lzo[89] ?? lzp(89, 743, 7);
    public static string mdc() => lzo[90] ?? lzp(90, 750, 6);
    public static string mdd() => lzo[91] ?? lzp(91, 756, 5);
    public static string mde() => lzo[92] ?? lzp(92, 761, 5);
    /// <summary>
    /// Two longer ranges in sequence: 766 + 39 = 805 starts the next, and 805 + 43 = 848 starts the
    /// one after.
    /// </summary>
    public static string mdf() => lzo[93] ?? lzp(93, 766, 39);
    public static string mdg() => lzo[94] ?? lzp(94, 805, 43);
    /// <summary>
    /// Sixty-eight bytes from 848 bring the running offset to 916.
    /// </summary>
    public static string mdh() => lzo[95] ?? lzp(95, 848, 68);
    public static string mdi() => lzo[96] ?? lzp(96, 916, 19);
    public static string mdj() => lzo[97] ?? lzp(97, 935, 6);
    public static string mdk() => lzo[98] ?? lzp(98, 941, 8);
    public static string mdl() => lzo[99] ?? lzp(99, 949, 10);
    public static string mdm() => lzo[100] ?? lzp(100, 959, 4);
    public static string mdn() => lzo[101] ?? lzp(101, 963, 4);
    public static string mdo() => lzo[102] ?? lzp(102, 967, 6);
    public static string mdp() => lzo[103] ?? lzp(103, 973, 1);
    public static string mdq() => lzo[104] ?? lzp(104, 974, 3);
    public static string mdr() => lzo[105] ?? lzp(105, 977, 6);
    public static string mds() => lzo[106] ?? lzp(106, 983, 3);
    public static string mdt() => lzo[107] ?? lzp(107, 986, 6);
    public static string mdu() => lzo[108] ?? lzp(108, 992, 4);
    public static string mdv() => lzo[109] ?? lzp(109, 996, 7);
    public static string mdw() => lzo[110] ?? lzp(110, 1003, 21);
    public static string mdx() => lzo[111] ?? lzp(111, 1024, 9);
    public static string mdy() => lzo[112] ?? lzp(112, 1033, 6);
    public static string mdz() => lzo[113] ?? lzp(113, 1039, 10);
    public static string mea() => lzo[114] ?? lzp(114, 1049, 19);
    /// <summary>
    /// Fifty-two bytes from 1068 bring the offset to 1120, where the next 8-byte range starts.
    /// </summary>
    public static string meb() => lzo[115] ?? lzp(115, 1068, 52);
    public static string mec() => lzo[116] ?? lzp(116, 1120, 8);
    public static string med() => lzo[117] ?? lzp(117, 1128, 6);
    public static string mee() => lzo[118] ?? lzp(118, 1134, 8);
    public static string mef() => lzo[119] ?? lzp(119, 1142, 10);
    public static string meg() => lzo[120] ?? lzp(120, 1152, 6);
    public static string meh() => lzo[121] ?? lzp(121, 1158, 6);
    public static string mei() => lzo[122] ?? lzp(122, 1164, 10);
    public static string mej() => lzo[123] ?? lzp(123, 1174, 6);
    public static string mek() => lzo[124] ?? lzp(124, 1180, 4);
    public static string mel() => lzo[125] ?? lzp(125, 1184, 12);
    public static string mem() => lzo[126] ?? lzp(126, 1196, 4);
    public static string men() => lzo[127] ?? lzp(127, 1200, 11);
    public static string meo() => lzo[128] ?? lzp(128, 1211, 3);
    public static string mep() => lzo[129] ?? lzp(129, 1214, 11);
    public static string meq() => lzo[130] ?? lzp(130, 1225, 5);
    public static string mer() => lzo[131] ?? lzp(131, 1230, 8);
    public static string mes() => lzo[132] ?? lzp(132, 1238, 13);
    public static string met() => lzo[133] ?? lzp(133, 1251, 8);
    public static string meu() => lzo[134] ?? lzp(134, 1259, 14);
    public static string mev() => lzo[135] ?? lzp(135, 1273, 22);
    public static string mew() => lzo[136] ?? lzp(136, 1295, 4);
    public static string mex() => lzo[137] ?? lzp(137, 1299, 7);
    public static string mey() => lzo[138] ?? lzp(138, 1306, 2);
    public static string mez() => lzo[139] ?? lzp(139, 1308, 10);
    /// <summary>
    /// A 75-byte range: 1318 + 75 = 1393 is the next start.
    /// </summary>
    public static string mfa() => lzo[140] ?? lzp(140, 1318, 75);
    public static string mfb() => lzo[141] ?? lzp(141, 1393, 23);
    /// <summary>
    /// Long ranges are decoded the same way as short ones. Here 1416 + 217 = 1633, and the whole
    /// decoded string is cached after the first call.
    /// </summary>
    public static string mfc() => lzo[142] ?? lzp(142, 1416, 217);
    public static string mfd() => lzo[143] ?? lzp(143, 1633, 25);
    public static string mfe() => lzo[144] ?? lzp(144, 1658, 122);
    public static string mff() => lzo[145] ?? lzp(145, 1780, 6);
    /// <summary>
    /// Both this range and slot 148 span 152 bytes, 1786 to 1938 and 1959 to 2111, but come from
    /// different offsets and have separate slots.
    /// </summary>
    public static string mfg() => lzo[146] ?? lzp(146, 1786, 152);
    public static string mfh() => lzo[147] ?? lzp(147, 1938, 21);
    public static string mfi() => lzo[148] ?? lzp(148, 1959, 152);
    public static string mfj() => lzo[149] ?? lzp(149, 2111, 8);
    /// <summary>
    /// The 221 bytes from 2119 end before 2340; the next, 12-byte range starts at 2340.
    /// </summary>
    public static string mfk() => lzo[150] ?? lzp(150, 2119, 221);
    public static string mfl() => lzo[151] ?? lzp(151, 2340, 12);
    public static string mfm() => lzo[152] ?? lzp(152, 2352, 114);
    public static string mfn() => lzo[153] ?? lzp(153, 2466, 8);
    /// <summary>
    /// A 176-byte range: 2474 + 176 = 2650 begins the short 4-byte range after it.
    /// </summary>
    public static string mfo() => lzo[154] ?? lzp(154, 2474, 176);
    public static string mfp() => lzo[155] ?? lzp(155, 2650, 4);
    public static string mfq() => lzo[156] ?? lzp(156, 2654, 6);
    public static string mfr() => lzo[157] ?? lzp(157, 2660, 5);
    public static string mfs() => lzo[158] ?? lzp(158, 2665, 10);
    public static string mft() => lzo[159] ?? lzp(159, 2675, 10);
    public static string mfu() => lzo[160] ?? lzp(160, 2685, 12);
    public static string mfv() => lzo[161] ?? lzp(161, 2697, 18);
    public static string mfw() => lzo[162] ?? lzp(162, 2715, 7);
    public static string mfx() => lzo[163] ?? lzp(163, 2722, 13);
    public static string mfy() => lzo[164] ?? lzp(164, 2735, 4);
    public static string mfz() => lzo[165] ?? lzp(165, 2739, 11);
    public static string mga() => lzo[166] ?? lzp(166, 2750, 6);
    public static string mgb() => lzo[167] ?? lzp(167, 2756, 15);
    public static string mgc() => lzo[168] ?? lzp(168, 2771, 11);
    public static string mgd() => lzo[169] ?? lzp(169, 2782, 8);
    public static string mge() => lzo[170] ?? lzp(170, 2790, 18);
    public static string mgf() => lzo[171] ?? lzp(171, 2808, 10);
    public static string mgg() => lzo[172] ?? lzp(172, 2818, 9);
    public static string mgh() => lzo[173] ?? lzp(173, 2827, 22);
    public static string mgi() => lzo[174] ?? lzp(174, 2849, 21);
    public static string mgj() => lzo[175] ?? lzp(175, 2870, 12);
    public static string mgk() => lzo[176] ?? lzp(176, 2882, 12);
    public static string mgl() => lzo[177] ?? lzp(177, 2894, 22);
    public static string mgm() => lzo[178] ?? lzp(178, 2916, 10);
    public static string mgn() => lzo[179] ?? lzp(179, 2926, 10);
    /// <summary>
    /// Three nearly equal ranges follow: 2936 + 28 = 2964, 2964 + 29 = 2993, and 2993 + 28 = 3021.
    /// </summary>
    public static string mgo() => lzo[180] ?? lzp(180, 2936, 28);
    public static string mgp() => lzo[181] ?? lzp(181, 2964, 29);
    public static string mgq() => lzo[182] ?? lzp(182, 2993, 28);
    public static string mgr() => lzo[183] ?? lzp(183, 3021, 24);
    public static string mgs() => lzo[184] ?? lzp(184, 3045, 24);
    public static string mgt() => lzo[185] ?? lzp(185, 3069, 8);
    public static string mgu() => lzo[186] ?? lzp(186, 3077, 8);
    public static string mgv() => lzo[187] ?? lzp(187, 3085, 27);
    public static string mgw() => lzo[188] ?? lzp(188, 3112, 17);
    public static string mgx() => lzo[189] ?? lzp(189, 3129, 155);
    /// <summary>
    /// This is the largest single range here: 285 bytes from 3284 end before 3569.
    /// </summary>
    public static string mgy() => lzo[190] ?? lzp(190, 3284, 285);
    public static string mgz() => lzo[191] ?? lzp(191, 3569, 60);
    public static string mha() => lzo[192] ?? lzp(192, 3629, 181);
    /// <summary>
    /// The 220 bytes from 3810 bring the running offset to 4030.
    /// </summary>
    public static string mhb() => lzo[193] ?? lzp(193, 3810, 220);
    public static string mhc() => lzo[194] ?? lzp(194, 4030, 78);
    public static string mhd() => lzo[195] ?? lzp(195, 4108, 127);
    public static string mhe() => lzo[196] ?? lzp(196, 4235, 97);
    public static string mhf() => lzo[197] ?? lzp(197, 4332, 168);
    public static string mhg() => lzo[198] ?? lzp(198, 4500, 54);
    public static string mhh() => lzo[199] ?? lzp(199, 4554, 25);
    public static string mhi() => lzo[200] ?? lzp(200, 4579, 23);
    public static string mhj() => lzo[201] ?? lzp(201, 4602, 42);
    public static string mhk() => lzo[202] ?? lzp(202, 4644, 13);
    public static string mhl() => lzo[203] ?? lzp(203, 4657, 6);
    public static string mhm() => lzo[204] ?? lzp(204, 4663, 5);
    public static string mhn() => lzo[205] ?? lzp(205, 4668, 22);
    public static string mho() => lzo[206] ?? lzp(206, 4690, 4);
    public static string mhp() => lzo[207] ?? lzp(207, 4694, 7);
    public static string mhq() => lzo[208] ?? lzp(208, 4701, 6);
    /// <summary>
    /// Eighty-six bytes from 4707 give 4793 as the next start.
    /// </summary>
    public static string mhr() => lzo[209] ?? lzp(209, 4707, 86);
    public static string mhs() => lzo[210] ?? lzp(210, 4793, 10);
    public static string mht() => lzo[211] ?? lzp(211, 4803, 3);
    public static string mhu() => lzo[212] ?? lzp(212, 4806, 17);
    public static string mhv() => lzo[213] ?? lzp(213, 4823, 5);
    public static string mhw() => lzo[214] ?? lzp(214, 4828, 37);
    public static string mhx() => lzo[215] ?? lzp(215, 4865, 4);
    public static string mhy() => lzo[216] ?? lzp(216, 4869, 13);
    public static string mhz() => lzo[217] ?? lzp(217, 4882, 15);
    public static string mia() => lzo[218] ?? lzp(218, 4897, 15);
    public static string mib() => lzo[219] ?? lzp(219, 4912, 15);
    /// <summary>
    /// The 116 bytes from 4927 end before 5043, where a 44-byte range starts.
    /// </summary>
    public static string mic() => lzo[220] ?? lzp(220, 4927, 116);
    public static string mid() => lzo[221] ?? lzp(221, 5043, 44);
    public static string mie() => lzo[222] ?? lzp(222, 5087, 100);
    public static string mif() => lzo[223] ?? lzp(223, 5187, 26);
    public static string mig() => lzo[224] ?? lzp(224, 5213, 9);
    public static string mih() => lzo[225] ?? lzp(225, 5222, 6);
    public static string mii() => lzo[226] ?? lzp(226, 5228, 6);
    public static string mij() => lzo[227] ?? lzp(227, 5234, 4);
    public static string mik() => lzo[228] ?? lzp(228, 5238, 52);
    public static string mil() => lzo[229] ?? lzp(229, 5290, 11);
    public static string mim() => lzo[230] ?? lzp(230, 5301, 9);
    public static string min() => lzo[231] ?? lzp(231, 5310, 8);
    public static string mio() => lzo[232] ?? lzp(232, 5318, 17);
    public static string mip() => lzo[233] ?? lzp(233, 5335, 5);
    public static string miq() => lzo[234] ?? lzp(234, 5340, 9);
    /// <summary>
    /// Eighty-eight bytes from 5349 give 5437 for the following 15-byte range.
    /// </summary>
    public static string mir() => lzo[235] ?? lzp(235, 5349, 88);
    public static string mis() => lzo[236] ?? lzp(236, 5437, 15);
    public static string mit() => lzo[237] ?? lzp(237, 5452, 8);
    public static string miu() => lzo[238] ?? lzp(238, 5460, 9);
    public static string miv() => lzo[239] ?? lzp(239, 5469, 3);
    public static string miw() => lzo[240] ?? lzp(240, 5472, 14);
    /// <summary>
    /// Two single-byte ranges sit side by side at 5486 and 5487, each cached in its own slot.
    /// </summary>
    public static string mix() => lzo[241] ?? lzp(241, 5486, 1);
    public static string miy() => lzo[242] ?? lzp(242, 5487, 1);
    public static string miz() => lzo[243] ?? lzp(243, 5488, 4);
    public static string mja() => lzo[244] ?? lzp(244, 5492, 7);
    public static string mjb() => lzo[245] ?? lzp(245, 5499, 5);
    /// <summary>
    /// Slots 246 through 250 are 3-byte ranges at 5504, 5507, 5510, 5513 and 5516, ending before
    /// 5519.
    /// </summary>
    public static string mjc() => lzo[246] ?? lzp(246, 5504, 3);
    public static string mjd() => lzo[247] ?? lzp(247, 5507, 3);
    public static string mje() => lzo[248] ?? lzp(248, 5510, 3);
    public static string mjf() => lzo[249] ?? lzp(249, 5513, 3);
    public static string mjg() => lzo[250] ?? lzp(250, 5516, 3);
    /// <summary>
    /// Slots 251 through 254 are 6-byte ranges at 5519, 5525, 5531 and 5537; the 5-byte range after
    /// them starts at 5543.
    /// </summary>
    public static string mjh() => lzo[251] ?? lzp(251, 5519, 6);
    public static string mji() => lzo[252] ?? lzp(252, 5525, 6);
    public static string mjj() => lzo[253] ?? lzp(253, 5531, 6);
    public static string mjk() => lzo[254] ?? lzp(254, 5537, 6);
    public static string mjl() => lzo[255] ?? lzp(255, 5543, 5);
    public static string mjm() => lzo[256] ?? lzp(256, 5548, 5);
    public static string mjn() => lzo[257] ?? lzp(257, 5553, 9);
    public static string mjo() => lzo[258] ?? lzp(258, 5562, 9);
    public static string mjp() => lzo[259] ?? lzp(259, 5571, 6);
    public static string mjq() => lzo[260] ?? lzp(260, 5577, 15);
    public static string mjr() => lzo[261] ?? lzp(261, 5592, 13);
    public static string mjs() => lzo[262] ?? lzp(262, 5605, 10);
    public static string mjt() => lzo[263] ?? lzp(263, 5615, 6);
    public static string mju() => lzo[264] ?? lzp(264, 5621, 17);
    public static string mjv() => lzo[265] ?? lzp(265, 5638, 26);
    public static string mjw() => lzo[266] ?? lzp(266, 5664, 17);
    public static string mjx() => lzo[267] ?? lzp(267, 5681, 12);
    public static string mjy() => lzo[268] ?? lzp(268, 5693, 15);
    /// <summary>
    /// A 32-byte range: 5708 + 32 = 5740 starts the next accessor.
    /// </summary>
    public static string mjz() => lzo[269] ?? lzp(269, 5708, 32);
    public static string mka() => lzo[270] ?? lzp(270, 5740, 14);
    public static string mkb() => lzo[271] ?? lzp(271, 5754, 15);
    public static string mkc() => lzo[272] ?? lzp(272, 5769, 19);
    public static string mkd() => lzo[273] ?? lzp(273, 5788, 22);
    public static string mke() => lzo[274] ?? lzp(274, 5810, 17);
    public static string mkf() => lzo[275] ?? lzp(275, 5827, 26);
    public static string mkg() => lzo[276] ?? lzp(276, 5853, 46);
    public static string mkh() => lzo[277] ?? lzp(277, 5899, 40);
    public static string mki() => lzo[278] ?? lzp(278, 5939, 24);
    public static string mkj() => lzo[279] ?? lzp(279, 5963, 36);
    public static string mkk() => lzo[280] ?? lzp(280, 5999, 42);
    public static string mkl() => lzo[281] ?? lzp(281, 6041, 30);
    public static string mkm() => lzo[282] ?? lzp(282, 6071, 34);
    public static string mkn() => lzo[283] ?? lzp(283, 6105, 48);
    public static string mko() => lzo[284] ?? lzp(284, 6153, 59);
    public static string mkp() => lzo[285] ?? lzp(285, 6212, 35);
    /// <summary>
    /// The 120 bytes from 6247 end before 6367.
    /// </summary>
    public static string mkq() => lzo[286] ?? lzp(286, 6247, 120);
    public static string mkr() => lzo[287] ?? lzp(287, 6367, 54);
    public static string mks() => lzo[288] ?? lzp(288, 6421, 45);
    /// <summary>
    /// A 155-byte range: 6466 + 155 = 6621, where the 108-byte range that follows begins.
    /// </summary>
    public static string mkt() => lzo[289] ?? lzp(289, 6466, 155);
    public static string mku() => lzo[290] ?? lzp(290, 6621, 108);
    public static string mkv() => lzo[291] ?? lzp(291, 6729, 21);
    public static string mkw() => lzo[292] ?? lzp(292, 6750, 19);
    public static string mkx() => lzo[293] ?? lzp(293, 6769, 97);
    /// <summary>
    /// The 173 bytes from 6866 end before 7039.
    /// </summary>
    public static string mky() => lzo[294] ?? lzp(294, 6866, 173);
    public static string mkz() => lzo[295] ?? lzp(295, 7039, 16);
    /// <summary>
    /// The 172 bytes from 7055 end before 7227, where a 5-byte range starts.
    /// </summary>
    public static string mla() => lzo[296] ?? lzp(296, 7055, 172);
    public static string mlb() => lzo[297] ?? lzp(297, 7227, 5);
    public static string mlc() => lzo[298] ?? lzp(298, 7232, 17);
    public static string mld() => lzo[299] ?? lzp(299, 7249, 19);
    public static string mle() => lzo[300] ?? lzp(300, 7268, 17);
    public static string mlf() => lzo[301] ?? lzp(301, 7285, 3);
    public static string mlg() => lzo[302] ?? lzp(302, 7288, 15);
    public static string mlh() => lzo[303] ?? lzp(303, 7303, 4);
    public static string mli() => lzo[304] ?? lzp(304, 7307, 8);
    public static string mlj() => lzo[305] ?? lzp(305, 7315, 6);
    public static string mlk() => lzo[306] ?? lzp(306, 7321, 5);
    public static string mll() => lzo[307] ?? lzp(307, 7326, 21);
    public static string mlm() => lzo[308] ?? lzp(308, 7347, 6);
    public static string mln() => lzo[309] ?? lzp(309, 7353, 4);
    /// <summary>
    /// Fifty-three bytes from 7357 give 7410 as the next start.
    /// </summary>
    public static string mlo() => lzo[310] ?? lzp(310, 7357, 53);
    public static string mlp() => lzo[311] ?? lzp(311, 7410, 4);
    public static string mlq() => lzo[312] ?? lzp(312, 7414, 8);
    public static string mlr() => lzo[313] ?? lzp(313, 7422, 5);
    public static string mls() => lzo[314] ?? lzp(314, 7427, 21);
    public static string mlt() => lzo[315] ?? lzp(315, 7448, 6);
    public static string mlu() => lzo[316] ?? lzp(316, 7454, 18);
    public static string mlv() => lzo[317] ?? lzp(317, 7472, 9);
    /// <summary>
    /// Sixty bytes from 7481 bring the offset to 7541.
    /// </summary>
    public static string mlw() => lzo[318] ?? lzp(318, 7481, 60);
    public static string mlx() => lzo[319] ?? lzp(319, 7541, 19);
    public static string mly() => lzo[320] ?? lzp(320, 7560, 24);
    public static string mlz() => lzo[321] ?? lzp(321, 7584, 17);
    public static string mma() => lzo[322] ?? lzp(322, 7601, 15);
    public static string mmb() => lzo[323] ?? lzp(323, 7616, 21);
    public static string mmc() => lzo[324] ?? lzp(324, 7637, 23);
    public static string mmd() => lzo[325] ?? lzp(325, 7660, 19);
    public static string mme() => lzo[326] ?? lzp(326, 7679, 3);
    public static string mmf() => lzo[327] ?? lzp(327, 7682, 25);
    public static string mmg() => lzo[328] ?? lzp(328, 7707, 4);
    public static string mmh() => lzo[329] ?? lzp(329, 7711, 10);
    public static string mmi() => lzo[330] ?? lzp(330, 7721, 12);
    public static string mmj() => lzo[331] ?? lzp(331, 7733, 12);
    public static string mmk() => lzo[332] ?? lzp(332, 7745, 12);
    public static string mml() => lzo[333] ?? lzp(333, 7757, 11);
    public static string mmm() => lzo[334] ?? lzp(334, 7768, 9);
    /// <summary>
    /// A 57-byte range: 7777 + 57 = 7834 begins the next, 16-byte range.
    /// </summary>
    public static string mmn() => lzo[335] ?? lzp(335, 7777, 57);
    public static string mmo() => lzo[336] ?? lzp(336, 7834, 16);
    public static string mmp() => lzo[337] ?? lzp(337, 7850, 8);
    public static string mmq() => lzo[338] ?? lzp(338, 7858, 10);
    public static string mmr() => lzo[339] ?? lzp(339, 7868, 8);
    public static string mms() => lzo[340] ?? lzp(340, 7876, 10);
    public static string mmt() => lzo[341] ?? lzp(341, 7886, 23);
    /// <summary>
    /// Fifty bytes from 7909 end before 7959.
    /// </summary>
    public static string mmu() => lzo[342] ?? lzp(342, 7909, 50);
    public static string mmv() => lzo[343] ?? lzp(343, 7959, 9);
    public static string mmw() => lzo[344] ?? lzp(344, 7968, 41);
    public static string mmx() => lzo[345] ?? lzp(345, 8009, 12);
    public static string mmy() => lzo[346] ?? lzp(346, 8021, 10);
    /// <summary>
    /// Forty-seven bytes from 8031 give 8078, the start of the 6-byte range after it.
    /// </summary>
    public static string mmz() => lzo[347] ?? lzp(347, 8031, 47);
    public static string mna() => lzo[348] ?? lzp(348, 8078, 6);
    public static string mnb() => lzo[349] ?? lzp(349, 8084, 9);
    /// <summary>
    /// This is the last slot, index 350, and 8093 + 12 = 8105. A buffer of at least 8105 bytes lets
    /// every accessor decode without an out-of-range error, and a cache of at least 351 slots keeps
    /// every index in bounds.
    /// </summary>
    public static string mnc() => lzo[350] ?? lzp(350, 8093, 12);
}
