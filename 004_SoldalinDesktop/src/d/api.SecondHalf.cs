/*
 * Exposes 351 parameterless static string accessors, tied to slots 351 through 701. Each accessor
 * returns lzo[slot] when that entry is non-null, and otherwise returns whatever lzp(slot, a, b)
 * produces. Slots rise by one per method in declaration order, and the slot read from lzo is the
 * same number passed as lzp's first argument. The second argument to lzp starts at 8105, and every
 * later one equals the previous call's second argument plus its third, ending at 18027 + 17 =
 * 18044. Nothing here declares fields or writes to lzo, so the accessors add no shared state or
 * required call order of their own.
 */
namespace d {

internal partial class api {
    /// <summary>
    /// The ?? operator evaluates its right side only when lzo[351] is null, so a non-null entry is
    /// returned without calling lzp. A null entry leads to lzp(351, 8105, 12), whose result is
    /// returned unchanged. No line here assigns lzo[351], so unless lzp fills that slot, every call
    /// repeats the lzp call.
    /// </summary>
    public static string mnd() {
        return lzo[351] ?? lzp(351, 8105, 12);
    }
    /// <summary>
    /// 8117 equals 8105 + 12, the second and third arguments used by mnd. Every later method
    /// follows the same chaining down to nap. Changing the third argument of one entry while
    /// keeping the chain intact therefore means shifting the second argument of every later method
    /// by the same difference.
    /// </summary>
    public static string mne() {
        return lzo[352] ?? lzp(352, 8117, 28);
    }
    public static string mnf() {
        return lzo[353] ?? lzp(353, 8145, 28);
    }
    /// <summary>
    /// The third argument 233 is the largest of the opening run. Traced through the chain, 8173 +
    /// 233 = 8406, which is exactly the second argument mnh passes for slot 355.
    /// </summary>
    public static string mng() {
        return lzo[354] ?? lzp(354, 8173, 233);
    }
    public static string mnh() {
        return lzo[355] ?? lzp(355, 8406, 19);
    }
    public static string mni() {
        return lzo[356] ?? lzp(356, 8425, 19);
    }
    public static string mnj() {
        return lzo[357] ?? lzp(357, 8444, 19);
    }
    public static string mnk() {
        return lzo[358] ?? lzp(358, 8463, 19);
    }
    public static string mnl() {
        return lzo[359] ?? lzp(359, 8482, 20);
    }
    public static string mnm() {
        return lzo[360] ?? lzp(360, 8502, 20);
    }
    public static string mnn() {
        return lzo[361] ?? lzp(361, 8522, 13);
    }
    public static string mno() {
        return lzo[362] ?? lzp(362, 8535, 13);
    }
    public static string mnp() {
        return lzo[363] ?? lzp(363, 8548, 49);
    }
    public static string mnq() {
        return lzo[364] ?? lzp(364, 8597, 33);
    }
    public static string mnr() {
        return lzo[365] ?? lzp(365, 8630, 7);
    }
    public static string mns() {
        return lzo[366] ?? lzp(366, 8637, 11);
    }
    /// <summary>
    /// Short third arguments chain the same way as long ones. Here 8648 + 3 = 8651, the second
    /// argument that mnu uses for slot 368.
    /// </summary>
    public static string mnt() {
        return lzo[367] ?? lzp(367, 8648, 3);
    }
    public static string mnu() {
        return lzo[368] ?? lzp(368, 8651, 15);
    }
    public static string mnv() {
        return lzo[369] ?? lzp(369, 8666, 15);
    }
    public static string mnw() {
        return lzo[370] ?? lzp(370, 8681, 12);
    }
    public static string mnx() {
        return lzo[371] ?? lzp(371, 8693, 19);
    }
    public static string mny() {
        return lzo[372] ?? lzp(372, 8712, 21);
    }
    public static string mnz() {
        return lzo[373] ?? lzp(373, 8733, 69);
    }
    public static string moa() {
        return lzo[374] ?? lzp(374, 8802, 78);
    }
    public static string mob() {
        return lzo[375] ?? lzp(375, 8880, 94);
    }
    public static string moc() {
        return lzo[376] ?? lzp(376, 8974, 8);
    }
    public static string mod() {
        return lzo[377] ?? lzp(377, 8982, 5);
    }
    public static string moe() {
        return lzo[378] ?? lzp(378, 8987, 8);
    }
    public static string mof() {
        return lzo[379] ?? lzp(379, 8995, 5);
    }
    public static string mog() {
        return lzo[380] ?? lzp(380, 9000, 38);
    }
    public static string moh() {
        return lzo[381] ?? lzp(381, 9038, 11);
    }
    public static string moi() {
        return lzo[382] ?? lzp(382, 9049, 6);
    }
    public static string moj() {
        return lzo[383] ?? lzp(383, 9055, 15);
    }
    public static string mok() {
        return lzo[384] ?? lzp(384, 9070, 30);
    }
    public static string mol() {
        return lzo[385] ?? lzp(385, 9100, 26);
    }
    public static string mom() {
        return lzo[386] ?? lzp(386, 9126, 16);
    }
    public static string mon() {
        return lzo[387] ?? lzp(387, 9142, 12);
    }
    public static string moo() {
        return lzo[388] ?? lzp(388, 9154, 14);
    }
    public static string mop() {
        return lzo[389] ?? lzp(389, 9168, 17);
    }
    public static string moq() {
        return lzo[390] ?? lzp(390, 9185, 36);
    }
    public static string mor() {
        return lzo[391] ?? lzp(391, 9221, 15);
    }
    public static string mos() {
        return lzo[392] ?? lzp(392, 9236, 22);
    }
    public static string mot() {
        return lzo[393] ?? lzp(393, 9258, 15);
    }
    public static string mou() {
        return lzo[394] ?? lzp(394, 9273, 15);
    }
    public static string mov() {
        return lzo[395] ?? lzp(395, 9288, 26);
    }
    public static string mow() {
        return lzo[396] ?? lzp(396, 9314, 65);
    }
    public static string mox() {
        return lzo[397] ?? lzp(397, 9379, 81);
    }
    public static string moy() {
        return lzo[398] ?? lzp(398, 9460, 7);
    }
    public static string moz() {
        return lzo[399] ?? lzp(399, 9467, 11);
    }
    /// <summary>
    /// Slot numbers follow declaration position: the k-th accessor from the top uses slot 350 + k.
    /// mnd is first and uses 351, and mpa is fiftieth (23 names from mnd to mnz, 26 from moa to
    /// moz, then mpa), which gives 350 + 50 = 400.
    /// </summary>
    public static string mpa() {
        return lzo[400] ?? lzp(400, 9478, 9);
    }
    public static string mpb() {
        return lzo[401] ?? lzp(401, 9487, 14);
    }
    public static string mpc() {
        return lzo[402] ?? lzp(402, 9501, 16);
    }
    public static string mpd() {
        return lzo[403] ?? lzp(403, 9517, 17);
    }
    public static string mpe() {
        return lzo[404] ?? lzp(404, 9534, 16);
    }
    public static string mpf() {
        return lzo[405] ?? lzp(405, 9550, 13);
    }
    public static string mpg() {
        return lzo[406] ?? lzp(406, 9563, 9);
    }
    public static string mph() {
        return lzo[407] ?? lzp(407, 9572, 16);
    }
    /// <summary>
    /// The third argument 2 moves the chain on by two: 9588 + 2 = 9590 for mpj, slot 409.
    /// </summary>
    public static string mpi() {
        return lzo[408] ?? lzp(408, 9588, 2);
    }
    public static string mpj() {
        return lzo[409] ?? lzp(409, 9590, 21);
    }
    public static string mpk() {
        return lzo[410] ?? lzp(410, 9611, 11);
    }
    public static string mpl() {
        return lzo[411] ?? lzp(411, 9622, 2);
    }
    public static string mpm() {
        return lzo[412] ?? lzp(412, 9624, 12);
    }
    public static string mpn() {
        return lzo[413] ?? lzp(413, 9636, 24);
    }
    public static string mpo() {
        return lzo[414] ?? lzp(414, 9660, 19);
    }
    public static string mpp() {
        return lzo[415] ?? lzp(415, 9679, 7);
    }
    public static string mpq() {
        return lzo[416] ?? lzp(416, 9686, 25);
    }
    public static string mpr() {
        return lzo[417] ?? lzp(417, 9711, 13);
    }
    public static string mps() {
        return lzo[418] ?? lzp(418, 9724, 6);
    }
    public static string mpt() {
        return lzo[419] ?? lzp(419, 9730, 15);
    }
    public static string mpu() {
        return lzo[420] ?? lzp(420, 9745, 12);
    }
    public static string mpv() {
        return lzo[421] ?? lzp(421, 9757, 10);
    }
    public static string mpw() {
        return lzo[422] ?? lzp(422, 9767, 12);
    }
    public static string mpx() {
        return lzo[423] ?? lzp(423, 9779, 28);
    }
    public static string mpy() {
        return lzo[424] ?? lzp(424, 9807, 23);
    }
    public static string mpz() {
        return lzo[425] ?? lzp(425, 9830, 21);
    }
    public static string mqa() {
        return lzo[426] ?? lzp(426, 9851, 15);
    }
    public static string mqb() {
        return lzo[427] ?? lzp(427, 9866, 27);
    }
    public static string mqc() {
        return lzo[428] ?? lzp(428, 9893, 12);
    }
    public static string mqd() {
        return lzo[429] ?? lzp(429, 9905, 8);
    }
    /// <summary>
    /// The third argument 1 is the smallest value that appears. It still advances the chain: 9913 +
    /// 1 = 9914, the second argument of mqf for slot 431.
    /// </summary>
    public static string mqe() {
        return lzo[430] ?? lzp(430, 9913, 1);
    }
    public static string mqf() {
        return lzo[431] ?? lzp(431, 9914, 8);
    }
    public static string mqg() {
        return lzo[432] ?? lzp(432, 9922, 4);
    }
    public static string mqh() {
        return lzo[433] ?? lzp(433, 9926, 10);
    }
    public static string mqi() {
        return lzo[434] ?? lzp(434, 9936, 12);
    }
    public static string mqj() {
        return lzo[435] ?? lzp(435, 9948, 26);
    }
    public static string mqk() {
        return lzo[436] ?? lzp(436, 9974, 6);
    }
    public static string mql() {
        return lzo[437] ?? lzp(437, 9980, 21);
    }
    public static string mqm() {
        return lzo[438] ?? lzp(438, 10001, 19);
    }
    public static string mqn() {
        return lzo[439] ?? lzp(439, 10020, 16);
    }
    public static string mqo() {
        return lzo[440] ?? lzp(440, 10036, 23);
    }
    /// <summary>
    /// Three large third arguments chain in turn: 10059 + 84 = 10143 for mqq, 10143 + 51 = 10194
    /// for mqr, and 10194 + 91 = 10285 for mqs.
    /// </summary>
    public static string mqp() {
        return lzo[441] ?? lzp(441, 10059, 84);
    }
    public static string mqq() {
        return lzo[442] ?? lzp(442, 10143, 51);
    }
    public static string mqr() {
        return lzo[443] ?? lzp(443, 10194, 91);
    }
    public static string mqs() {
        return lzo[444] ?? lzp(444, 10285, 23);
    }
    public static string mqt() {
        return lzo[445] ?? lzp(445, 10308, 21);
    }
    public static string mqu() {
        return lzo[446] ?? lzp(446, 10329, 11);
    }
    public static string mqv() {
        return lzo[447] ?? lzp(447, 10340, 6);
    }
    public static string mqw() {
        return lzo[448] ?? lzp(448, 10346, 12);
    }
    public static string mqx() {
        return lzo[449] ?? lzp(449, 10358, 19);
    }
    public static string mqy() {
        return lzo[450] ?? lzp(450, 10377, 8);
    }
    public static string mqz() {
        return lzo[451] ?? lzp(451, 10385, 21);
    }
    public static string mra() {
        return lzo[452] ?? lzp(452, 10406, 8);
    }
    public static string mrb() {
        return lzo[453] ?? lzp(453, 10414, 7);
    }
    public static string mrc() {
        return lzo[454] ?? lzp(454, 10421, 20);
    }
    public static string mrd() {
        return lzo[455] ?? lzp(455, 10441, 8);
    }
    public static string mre() {
        return lzo[456] ?? lzp(456, 10449, 2);
    }
    public static string mrf() {
        return lzo[457] ?? lzp(457, 10451, 8);
    }
    public static string mrg() {
        return lzo[458] ?? lzp(458, 10459, 3);
    }
    public static string mrh() {
        return lzo[459] ?? lzp(459, 10462, 14);
    }
    public static string mri() {
        return lzo[460] ?? lzp(460, 10476, 10);
    }
    public static string mrj() {
        return lzo[461] ?? lzp(461, 10486, 17);
    }
    public static string mrk() {
        return lzo[462] ?? lzp(462, 10503, 16);
    }
    public static string mrl() {
        return lzo[463] ?? lzp(463, 10519, 17);
    }
    public static string mrm() {
        return lzo[464] ?? lzp(464, 10536, 7);
    }
    public static string mrn() {
        return lzo[465] ?? lzp(465, 10543, 24);
    }
    public static string mro() {
        return lzo[466] ?? lzp(466, 10567, 9);
    }
    public static string mrp() {
        return lzo[467] ?? lzp(467, 10576, 14);
    }
    public static string mrq() {
        return lzo[468] ?? lzp(468, 10590, 17);
    }
    public static string mrr() {
        return lzo[469] ?? lzp(469, 10607, 10);
    }
    public static string mrs() {
        return lzo[470] ?? lzp(470, 10617, 19);
    }
    public static string mrt() {
        return lzo[471] ?? lzp(471, 10636, 10);
    }
    public static string mru() {
        return lzo[472] ?? lzp(472, 10646, 21);
    }
    public static string mrv() {
        return lzo[473] ?? lzp(473, 10667, 8);
    }
    public static string mrw() {
        return lzo[474] ?? lzp(474, 10675, 28);
    }
    public static string mrx() {
        return lzo[475] ?? lzp(475, 10703, 21);
    }
    public static string mry() {
        return lzo[476] ?? lzp(476, 10724, 12);
    }
    public static string mrz() {
        return lzo[477] ?? lzp(477, 10736, 15);
    }
    public static string msa() {
        return lzo[478] ?? lzp(478, 10751, 25);
    }
    public static string msb() {
        return lzo[479] ?? lzp(479, 10776, 24);
    }
    public static string msc() {
        return lzo[480] ?? lzp(480, 10800, 20);
    }
    public static string msd() {
        return lzo[481] ?? lzp(481, 10820, 18);
    }
    public static string mse() {
        return lzo[482] ?? lzp(482, 10838, 5);
    }
    public static string msf() {
        return lzo[483] ?? lzp(483, 10843, 6);
    }
    public static string msg() {
        return lzo[484] ?? lzp(484, 10849, 20);
    }
    public static string msh() {
        return lzo[485] ?? lzp(485, 10869, 13);
    }
    public static string msi() {
        return lzo[486] ?? lzp(486, 10882, 12);
    }
    public static string msj() {
        return lzo[487] ?? lzp(487, 10894, 28);
    }
    public static string msk() {
        return lzo[488] ?? lzp(488, 10922, 15);
    }
    public static string msl() {
        return lzo[489] ?? lzp(489, 10937, 28);
    }
    public static string msm() {
        return lzo[490] ?? lzp(490, 10965, 26);
    }
    public static string msn() {
        return lzo[491] ?? lzp(491, 10991, 19);
    }
    public static string mso() {
        return lzo[492] ?? lzp(492, 11010, 10);
    }
    public static string msp() {
        return lzo[493] ?? lzp(493, 11020, 8);
    }
    public static string msq() {
        return lzo[494] ?? lzp(494, 11028, 13);
    }
    public static string msr() {
        return lzo[495] ?? lzp(495, 11041, 26);
    }
    public static string mss() {
        return lzo[496] ?? lzp(496, 11067, 21);
    }
    public static string mst() {
        return lzo[497] ?? lzp(497, 11088, 64);
    }
    public static string msu() {
        return lzo[498] ?? lzp(498, 11152, 20);
    }
    public static string msv() {
        return lzo[499] ?? lzp(499, 11172, 14);
    }
    public static string msw() {
        return lzo[500] ?? lzp(500, 11186, 15);
    }
    public static string msx() {
        return lzo[501] ?? lzp(501, 11201, 23);
    }
    public static string msy() {
        return lzo[502] ?? lzp(502, 11224, 17);
    }
    public static string msz() {
        return lzo[503] ?? lzp(503, 11241, 8);
    }
    public static string mta() {
        return lzo[504] ?? lzp(504, 11249, 15);
    }
    public static string mtb() {
        return lzo[505] ?? lzp(505, 11264, 27);
    }
    public static string mtc() {
        return lzo[506] ?? lzp(506, 11291, 23);
    }
    public static string mtd() {
        return lzo[507] ?? lzp(507, 11314, 3);
    }
    public static string mte() {
        return lzo[508] ?? lzp(508, 11317, 31);
    }
    public static string mtf() {
        return lzo[509] ?? lzp(509, 11348, 25);
    }
    public static string mtg() {
        return lzo[510] ?? lzp(510, 11373, 21);
    }
    public static string mth() {
        return lzo[511] ?? lzp(511, 11394, 30);
    }
    public static string mti() {
        return lzo[512] ?? lzp(512, 11424, 86);
    }
    public static string mtj() {
        return lzo[513] ?? lzp(513, 11510, 17);
    }
    public static string mtk() {
        return lzo[514] ?? lzp(514, 11527, 9);
    }
    public static string mtl() {
        return lzo[515] ?? lzp(515, 11536, 4);
    }
    public static string mtm() {
        return lzo[516] ?? lzp(516, 11540, 8);
    }
    public static string mtn() {
        return lzo[517] ?? lzp(517, 11548, 51);
    }
    public static string mto() {
        return lzo[518] ?? lzp(518, 11599, 23);
    }
    public static string mtp() {
        return lzo[519] ?? lzp(519, 11622, 12);
    }
    public static string mtq() {
        return lzo[520] ?? lzp(520, 11634, 12);
    }
    public static string mtr() {
        return lzo[521] ?? lzp(521, 11646, 36);
    }
    public static string mts() {
        return lzo[522] ?? lzp(522, 11682, 42);
    }
    public static string mtt() {
        return lzo[523] ?? lzp(523, 11724, 7);
    }
    public static string mtu() {
        return lzo[524] ?? lzp(524, 11731, 4);
    }
    public static string mtv() {
        return lzo[525] ?? lzp(525, 11735, 21);
    }
    public static string mtw() {
        return lzo[526] ?? lzp(526, 11756, 11);
    }
    public static string mtx() {
        return lzo[527] ?? lzp(527, 11767, 47);
    }
    public static string mty() {
        return lzo[528] ?? lzp(528, 11814, 28);
    }
    public static string mtz() {
        return lzo[529] ?? lzp(529, 11842, 32);
    }
    public static string mua() {
        return lzo[530] ?? lzp(530, 11874, 22);
    }
    public static string mub() {
        return lzo[531] ?? lzp(531, 11896, 75);
    }
    /// <summary>
    /// Four consecutive large entries keep the chain unbroken: 11971 + 116 = 12087 (mud), 12087 +
    /// 145 = 12232 (mue), 12232 + 163 = 12395 (muf), and 12395 + 135 = 12530 (mug).
    /// </summary>
    public static string muc() {
        return lzo[532] ?? lzp(532, 11971, 116);
    }
    public static string mud() {
        return lzo[533] ?? lzp(533, 12087, 145);
    }
    public static string mue() {
        return lzo[534] ?? lzp(534, 12232, 163);
    }
    public static string muf() {
        return lzo[535] ?? lzp(535, 12395, 135);
    }
    public static string mug() {
        return lzo[536] ?? lzp(536, 12530, 6);
    }
    public static string muh() {
        return lzo[537] ?? lzp(537, 12536, 12);
    }
    public static string mui() {
        return lzo[538] ?? lzp(538, 12548, 2);
    }
    public static string muj() {
        return lzo[539] ?? lzp(539, 12550, 11);
    }
    public static string muk() {
        return lzo[540] ?? lzp(540, 12561, 49);
    }
    /// <summary>
    /// Another third argument of 1: 12610 + 1 = 12611, the second argument that mum passes for slot
    /// 542.
    /// </summary>
    public static string mul() {
        return lzo[541] ?? lzp(541, 12610, 1);
    }
    public static string mum() {
        return lzo[542] ?? lzp(542, 12611, 42);
    }
    public static string mun() {
        return lzo[543] ?? lzp(543, 12653, 102);
    }
    public static string muo() {
        return lzo[544] ?? lzp(544, 12755, 11);
    }
    public static string mup() {
        return lzo[545] ?? lzp(545, 12766, 10);
    }
    public static string muq() {
        return lzo[546] ?? lzp(546, 12776, 4);
    }
    public static string mur() {
        return lzo[547] ?? lzp(547, 12780, 17);
    }
    public static string mus() {
        return lzo[548] ?? lzp(548, 12797, 12);
    }
    public static string mut() {
        return lzo[549] ?? lzp(549, 12809, 24);
    }
    public static string muu() {
        return lzo[550] ?? lzp(550, 12833, 11);
    }
    public static string muv() {
        return lzo[551] ?? lzp(551, 12844, 37);
    }
    public static string muw() {
        return lzo[552] ?? lzp(552, 12881, 123);
    }
    public static string mux() {
        return lzo[553] ?? lzp(553, 13004, 20);
    }
    public static string muy() {
        return lzo[554] ?? lzp(554, 13024, 14);
    }
    public static string muz() {
        return lzo[555] ?? lzp(555, 13038, 11);
    }
    public static string mva() {
        return lzo[556] ?? lzp(556, 13049, 11);
    }
    public static string mvb() {
        return lzo[557] ?? lzp(557, 13060, 119);
    }
    public static string mvc() {
        return lzo[558] ?? lzp(558, 13179, 3);
    }
    public static string mvd() {
        return lzo[559] ?? lzp(559, 13182, 49);
    }
    public static string mve() {
        return lzo[560] ?? lzp(560, 13231, 10);
    }
    public static string mvf() {
        return lzo[561] ?? lzp(561, 13241, 14);
    }
    /// <summary>
    /// mvg, mvh and mvi use third arguments 2, 2 and 1. Their second arguments therefore step
    /// 13255, 13257, 13259, and mvj picks up at 13260.
    /// </summary>
    public static string mvg() {
        return lzo[562] ?? lzp(562, 13255, 2);
    }
    public static string mvh() {
        return lzo[563] ?? lzp(563, 13257, 2);
    }
    public static string mvi() {
        return lzo[564] ?? lzp(564, 13259, 1);
    }
    public static string mvj() {
        return lzo[565] ?? lzp(565, 13260, 8);
    }
    public static string mvk() {
        return lzo[566] ?? lzp(566, 13268, 184);
    }
    public static string mvl() {
        return lzo[567] ?? lzp(567, 13452, 6);
    }
    public static string mvm() {
        return lzo[568] ?? lzp(568, 13458, 157);
    }
    public static string mvn() {
        return lzo[569] ?? lzp(569, 13615, 17);
    }
    public static string mvo() {
        return lzo[570] ?? lzp(570, 13632, 81);
    }
    public static string mvp() {
        return lzo[571] ?? lzp(571, 13713, 129);
    }
    public static string mvq() {
        return lzo[572] ?? lzp(572, 13842, 41);
    }
    public static string mvr() {
        return lzo[573] ?? lzp(573, 13883, 68);
    }
    public static string mvs() {
        return lzo[574] ?? lzp(574, 13951, 87);
    }
    public static string mvt() {
        return lzo[575] ?? lzp(575, 14038, 37);
    }
    public static string mvu() {
        return lzo[576] ?? lzp(576, 14075, 47);
    }
    /// <summary>
    /// The third argument 268 is the largest in the sequence. Traced through the chain, 14122 + 268
    /// = 14390, the second argument of mvw for slot 578.
    /// </summary>
    public static string mvv() {
        return lzo[577] ?? lzp(577, 14122, 268);
    }
    public static string mvw() {
        return lzo[578] ?? lzp(578, 14390, 41);
    }
    public static string mvx() {
        return lzo[579] ?? lzp(579, 14431, 38);
    }
    public static string mvy() {
        return lzo[580] ?? lzp(580, 14469, 177);
    }
    public static string mvz() {
        return lzo[581] ?? lzp(581, 14646, 24);
    }
    public static string mwa() {
        return lzo[582] ?? lzp(582, 14670, 38);
    }
    public static string mwb() {
        return lzo[583] ?? lzp(583, 14708, 9);
    }
    public static string mwc() {
        return lzo[584] ?? lzp(584, 14717, 2);
    }
    public static string mwd() {
        return lzo[585] ?? lzp(585, 14719, 27);
    }
    public static string mwe() {
        return lzo[586] ?? lzp(586, 14746, 41);
    }
    public static string mwf() {
        return lzo[587] ?? lzp(587, 14787, 6);
    }
    public static string mwg() {
        return lzo[588] ?? lzp(588, 14793, 12);
    }
    public static string mwh() {
        return lzo[589] ?? lzp(589, 14805, 15);
    }
    public static string mwi() {
        return lzo[590] ?? lzp(590, 14820, 59);
    }
    public static string mwj() {
        return lzo[591] ?? lzp(591, 14879, 132);
    }
    public static string mwk() {
        return lzo[592] ?? lzp(592, 15011, 2);
    }
    public static string mwl() {
        return lzo[593] ?? lzp(593, 15013, 16);
    }
    public static string mwm() {
        return lzo[594] ?? lzp(594, 15029, 10);
    }
    public static string mwn() {
        return lzo[595] ?? lzp(595, 15039, 8);
    }
    public static string mwo() {
        return lzo[596] ?? lzp(596, 15047, 108);
    }
    public static string mwp() {
        return lzo[597] ?? lzp(597, 15155, 33);
    }
    public static string mwq() {
        return lzo[598] ?? lzp(598, 15188, 20);
    }
    public static string mwr() {
        return lzo[599] ?? lzp(599, 15208, 78);
    }
    public static string mws() {
        return lzo[600] ?? lzp(600, 15286, 10);
    }
    public static string mwt() {
        return lzo[601] ?? lzp(601, 15296, 14);
    }
    public static string mwu() {
        return lzo[602] ?? lzp(602, 15310, 85);
    }
    public static string mwv() {
        return lzo[603] ?? lzp(603, 15395, 11);
    }
    public static string mww() {
        return lzo[604] ?? lzp(604, 15406, 11);
    }
    public static string mwx() {
        return lzo[605] ?? lzp(605, 15417, 136);
    }
    public static string mwy() {
        return lzo[606] ?? lzp(606, 15553, 39);
    }
    public static string mwz() {
        return lzo[607] ?? lzp(607, 15592, 11);
    }
    public static string mxa() {
        return lzo[608] ?? lzp(608, 15603, 5);
    }
    public static string mxb() {
        return lzo[609] ?? lzp(609, 15608, 10);
    }
    public static string mxc() {
        return lzo[610] ?? lzp(610, 15618, 14);
    }
    public static string mxd() {
        return lzo[611] ?? lzp(611, 15632, 25);
    }
    public static string mxe() {
        return lzo[612] ?? lzp(612, 15657, 8);
    }
    public static string mxf() {
        return lzo[613] ?? lzp(613, 15665, 11);
    }
    public static string mxg() {
        return lzo[614] ?? lzp(614, 15676, 65);
    }
    public static string mxh() {
        return lzo[615] ?? lzp(615, 15741, 18);
    }
    public static string mxi() {
        return lzo[616] ?? lzp(616, 15759, 4);
    }
    public static string mxj() {
        return lzo[617] ?? lzp(617, 15763, 114);
    }
    public static string mxk() {
        return lzo[618] ?? lzp(618, 15877, 19);
    }
    public static string mxl() {
        return lzo[619] ?? lzp(619, 15896, 15);
    }
    public static string mxm() {
        return lzo[620] ?? lzp(620, 15911, 88);
    }
    public static string mxn() {
        return lzo[621] ?? lzp(621, 15999, 10);
    }
    /// <summary>
    /// mxo through mxt all use the third argument 7. Their second arguments rise 16009, 16016,
    /// 16023, 16030, 16037, 16044 in equal steps, and mxu continues at 16044 + 7 = 16051.
    /// </summary>
    public static string mxo() {
        return lzo[622] ?? lzp(622, 16009, 7);
    }
    public static string mxp() {
        return lzo[623] ?? lzp(623, 16016, 7);
    }
    public static string mxq() {
        return lzo[624] ?? lzp(624, 16023, 7);
    }
    public static string mxr() {
        return lzo[625] ?? lzp(625, 16030, 7);
    }
    public static string mxs() {
        return lzo[626] ?? lzp(626, 16037, 7);
    }
    public static string mxt() {
        return lzo[627] ?? lzp(627, 16044, 7);
    }
    public static string mxu() {
        return lzo[628] ?? lzp(628, 16051, 8);
    }
    public static string mxv() {
        return lzo[629] ?? lzp(629, 16059, 10);
    }
    public static string mxw() {
        return lzo[630] ?? lzp(630, 16069, 9);
    }
    public static string mxx() {
        return lzo[631] ?? lzp(631, 16078, 15);
    }
    public static string mxy() {
        return lzo[632] ?? lzp(632, 16093, 11);
    }
    public static string mxz() {
        return lzo[633] ?? lzp(633, 16104, 14);
    }
    public static string mya() {
        return lzo[634] ?? lzp(634, 16118, 11);
    }
    public static string myb() {
        return lzo[635] ?? lzp(635, 16129, 10);
    }
    public static string myc() {
        return lzo[636] ?? lzp(636, 16139, 10);
    }
    public static string myd() {
        return lzo[637] ?? lzp(637, 16149, 6);
    }
    public static string mye() {
        return lzo[638] ?? lzp(638, 16155, 8);
    }
    public static string myf() {
        return lzo[639] ?? lzp(639, 16163, 8);
    }
    public static string myg() {
        return lzo[640] ?? lzp(640, 16171, 8);
    }
    public static string myh() {
        return lzo[641] ?? lzp(641, 16179, 9);
    }
    public static string myi() {
        return lzo[642] ?? lzp(642, 16188, 4);
    }
    public static string myj() {
        return lzo[643] ?? lzp(643, 16192, 12);
    }
    public static string myk() {
        return lzo[644] ?? lzp(644, 16204, 87);
    }
    public static string myl() {
        return lzo[645] ?? lzp(645, 16291, 82);
    }
    public static string mym() {
        return lzo[646] ?? lzp(646, 16373, 125);
    }
    /// <summary>
    /// myn and myo both pass 177 as the third argument. Their second arguments, 16498 and 16675,
    /// differ by exactly that amount, and myp continues at 16675 + 177 = 16852.
    /// </summary>
    public static string myn() {
        return lzo[647] ?? lzp(647, 16498, 177);
    }
    public static string myo() {
        return lzo[648] ?? lzp(648, 16675, 177);
    }
    public static string myp() {
        return lzo[649] ?? lzp(649, 16852, 56);
    }
    public static string myq() {
        return lzo[650] ?? lzp(650, 16908, 77);
    }
    public static string myr() {
        return lzo[651] ?? lzp(651, 16985, 97);
    }
    public static string mys() {
        return lzo[652] ?? lzp(652, 17082, 93);
    }
    public static string myt() {
        return lzo[653] ?? lzp(653, 17175, 14);
    }
    public static string myu() {
        return lzo[654] ?? lzp(654, 17189, 14);
    }
    public static string myv() {
        return lzo[655] ?? lzp(655, 17203, 17);
    }
    public static string myw() {
        return lzo[656] ?? lzp(656, 17220, 8);
    }
    public static string myx() {
        return lzo[657] ?? lzp(657, 17228, 21);
    }
    public static string myy() {
        return lzo[658] ?? lzp(658, 17249, 13);
    }
    public static string myz() {
        return lzo[659] ?? lzp(659, 17262, 24);
    }
    public static string mza() {
        return lzo[660] ?? lzp(660, 17286, 21);
    }
    public static string mzb() {
        return lzo[661] ?? lzp(661, 17307, 19);
    }
    public static string mzc() {
        return lzo[662] ?? lzp(662, 17326, 28);
    }
    public static string mzd() {
        return lzo[663] ?? lzp(663, 17354, 7);
    }
    public static string mze() {
        return lzo[664] ?? lzp(664, 17361, 3);
    }
    public static string mzf() {
        return lzo[665] ?? lzp(665, 17364, 38);
    }
    public static string mzg() {
        return lzo[666] ?? lzp(666, 17402, 31);
    }
    public static string mzh() {
        return lzo[667] ?? lzp(667, 17433, 12);
    }
    public static string mzi() {
        return lzo[668] ?? lzp(668, 17445, 19);
    }
    public static string mzj() {
        return lzo[669] ?? lzp(669, 17464, 7);
    }
    public static string mzk() {
        return lzo[670] ?? lzp(670, 17471, 20);
    }
    public static string mzl() {
        return lzo[671] ?? lzp(671, 17491, 13);
    }
    public static string mzm() {
        return lzo[672] ?? lzp(672, 17504, 7);
    }
    public static string mzn() {
        return lzo[673] ?? lzp(673, 17511, 14);
    }
    public static string mzo() {
        return lzo[674] ?? lzp(674, 17525, 12);
    }
    public static string mzp() {
        return lzo[675] ?? lzp(675, 17537, 10);
    }
    public static string mzq() {
        return lzo[676] ?? lzp(676, 17547, 10);
    }
    public static string mzr() {
        return lzo[677] ?? lzp(677, 17557, 8);
    }
    public static string mzs() {
        return lzo[678] ?? lzp(678, 17565, 21);
    }
    public static string mzt() {
        return lzo[679] ?? lzp(679, 17586, 24);
    }
    public static string mzu() {
        return lzo[680] ?? lzp(680, 17610, 19);
    }
    public static string mzv() {
        return lzo[681] ?? lzp(681, 17629, 27);
    }
    public static string mzw() {
        return lzo[682] ?? lzp(682, 17656, 10);
    }
    public static string mzx() {
        return lzo[683] ?? lzp(683, 17666, 26);
    }
    public static string mzy() {
        return lzo[684] ?? lzp(684, 17692, 17);
    }
    public static string mzz() {
        return lzo[685] ?? lzp(685, 17709, 12);
    }
    /// <summary>
    /// The names roll over from mzz to naa, yet the slot keeps rising by one, from 685 to 686. The
    /// slot number, not the alphabetical order of names, ties each accessor to its lzo entry and
    /// its first lzp argument.
    /// </summary>
    public static string naa() {
        return lzo[686] ?? lzp(686, 17721, 24);
    }
    public static string nab() {
        return lzo[687] ?? lzp(687, 17745, 21);
    }
    public static string nac() {
        return lzo[688] ?? lzp(688, 17766, 10);
    }
    public static string nad() {
        return lzo[689] ?? lzp(689, 17776, 28);
    }
    public static string nae() {
        return lzo[690] ?? lzp(690, 17804, 13);
    }
    public static string naf() {
        return lzo[691] ?? lzp(691, 17817, 35);
    }
    public static string nag() {
        return lzo[692] ?? lzp(692, 17852, 12);
    }
    public static string nah() {
        return lzo[693] ?? lzp(693, 17864, 33);
    }
    public static string nai() {
        return lzo[694] ?? lzp(694, 17897, 15);
    }
    public static string naj() {
        return lzo[695] ?? lzp(695, 17912, 23);
    }
    public static string nak() {
        return lzo[696] ?? lzp(696, 17935, 13);
    }
    public static string nal() {
        return lzo[697] ?? lzp(697, 17948, 28);
    }
    public static string nam() {
        return lzo[698] ?? lzp(698, 17976, 22);
    }
    public static string nan() {
        return lzo[699] ?? lzp(699, 17998, 17);
    }
    public static string nao() {
        return lzo[700] ?? lzp(700, 18015, 12);
    }
    /// <summary>
    /// nap is the last accessor, using slot 701. Its second and third arguments sum to 18027 + 17 =
    /// 18044, and no accessor here uses that value as a second argument.
    /// </summary>
    public static string nap() {
        return lzo[701] ?? lzp(701, 18027, 17);
    }
}

}
