/*
 * Maps each index from 336 to 675 to a string through one static accessor per index, and every
 * accessor takes the same two-step path. It first reads the slot for its index in the shared
 * CachedStrings table and returns that value when it is non-null. Only a null slot leads to a call
 * to DecodeAndCache with the same index, a start position and a length. The 340 ranges lie end to
 * end, from 26658 up to 31965, because each start is the previous start plus the previous length.
 * Editing any one length therefore shifts every later start.
 */
using System.Runtime.CompilerServices;

namespace Schema
{
	internal partial class StringTable
	{
		/// <summary>
		/// Accessor for index 336, the lowest index in this set. Each accessor uses its index three
		/// times: in its name, as the CachedStrings slot it reads, and as the first argument to
		/// DecodeAndCache. A copy edited for a new index must change all three together. Otherwise
		/// it reads one slot while passing a different index on the slow path.
		/// </summary>
		public static string GetString336()
		{
			// The ?? operator evaluates its right side only when CachedStrings[336] is null, so
			// any non-null value already in that slot is returned without calling DecodeAndCache.
			// The range begins at 26658 and covers 21 units, so 26658 + 21 = 26679, which is
			// exactly the start that GetString337 passes.
			return StringTable.CachedStrings[336] ?? StringTable.DecodeAndCache(336, 26658, 21);
		}

		public static string GetString337()
		{
			// The chaining shows that the second argument acts as a start position and the third
			// as a length. Here 26679 + 57 = 26736, the start used by GetString338. At 57 units
			// this is the longest range among the first twelve entries, 336 through 347.
			return StringTable.CachedStrings[337] ?? StringTable.DecodeAndCache(337, 26679, 57);
		}

		public static string GetString338()
		{
			// 26736 + 22 = 26758 feeds GetString339. If this length were changed to 23, for
			// example, every later start from 26758 onward would have to grow by 1. Otherwise each
			// later range would begin one unit inside the range before it.
			return StringTable.CachedStrings[338] ?? StringTable.DecodeAndCache(338, 26736, 22);
		}

		public static string GetString339()
		{
			// Fourteen units from 26758 end at 26772. The method passes the start and length
			// through unchanged and checks neither of them itself.
			return StringTable.CachedStrings[339] ?? StringTable.DecodeAndCache(339, 26758, 14);
		}

		public static string GetString340()
		{
			// 26772 + 24 = 26796. Every accessor here indexes CachedStrings directly, so the table
			// must be assigned, and must accept every index up to 675, before any of these methods
			// runs. Index 675 is the highest one read in this set.
			return StringTable.CachedStrings[340] ?? StringTable.DecodeAndCache(340, 26772, 24);
		}

		public static string GetString341()
		{
			return StringTable.CachedStrings[341] ?? StringTable.DecodeAndCache(341, 26796, 13);
		}

		public static string GetString342()
		{
			// 26809 + 28 = 26837. Whenever the slot is still null after a call, the next call
			// repeats the same DecodeAndCache call with identical arguments. This holds even when
			// the previous call returned null, because the ?? test looks only at the slot.
			return StringTable.CachedStrings[342] ?? StringTable.DecodeAndCache(342, 26809, 28);
		}

		public static string GetString343()
		{
			// 26837 + 12 = 26849, the start of GetString344. Swapping the lengths of two
			// neighbouring entries without also moving the start between them would make the two
			// ranges overlap or leave a gap.
			return StringTable.CachedStrings[343] ?? StringTable.DecodeAndCache(343, 26837, 12);
		}

		public static string GetString344()
		{
			return StringTable.CachedStrings[344] ?? StringTable.DecodeAndCache(344, 26849, 10);
		}

		public static string GetString345()
		{
			return StringTable.CachedStrings[345] ?? StringTable.DecodeAndCache(345, 26859, 25);
		}

		public static string GetString346()
		{
			return StringTable.CachedStrings[346] ?? StringTable.DecodeAndCache(346, 26884, 12);
		}

		public static string GetString347()
		{
			// 26896 + 31 = 26927. The slot read and the fallback call sit in one expression. On a
			// non-null slot the whole method costs one table read and nothing more.
			return StringTable.CachedStrings[347] ?? StringTable.DecodeAndCache(347, 26896, 31);
		}

		public static string GetString348()
		{
			return StringTable.CachedStrings[348] ?? StringTable.DecodeAndCache(348, 26927, 15);
		}

		public static string GetString349()
		{
			return StringTable.CachedStrings[349] ?? StringTable.DecodeAndCache(349, 26942, 14);
		}

		public static string GetString350()
		{
			return StringTable.CachedStrings[350] ?? StringTable.DecodeAndCache(350, 26956, 13);
		}

		public static string GetString351()
		{
			// 43 units from 26969 end at 27012, the start of GetString352. This is the longest
			// range before the block of long entries that begins at index 369.
			return StringTable.CachedStrings[351] ?? StringTable.DecodeAndCache(351, 26969, 43);
		}

		public static string GetString352()
		{
			return StringTable.CachedStrings[352] ?? StringTable.DecodeAndCache(352, 27012, 11);
		}

		public static string GetString353()
		{
			return StringTable.CachedStrings[353] ?? StringTable.DecodeAndCache(353, 27023, 21);
		}

		public static string GetString354()
		{
			return StringTable.CachedStrings[354] ?? StringTable.DecodeAndCache(354, 27044, 10);
		}

		public static string GetString355()
		{
			// 27054 + 38 = 27092, the start of GetString356.
			return StringTable.CachedStrings[355] ?? StringTable.DecodeAndCache(355, 27054, 38);
		}

		public static string GetString356()
		{
			return StringTable.CachedStrings[356] ?? StringTable.DecodeAndCache(356, 27092, 11);
		}

		public static string GetString357()
		{
			return StringTable.CachedStrings[357] ?? StringTable.DecodeAndCache(357, 27103, 23);
		}

		public static string GetString358()
		{
			// 27126 + 7 = 27133. The next entry covers just one unit, so a mistaken length here
			// would push GetString359 off its single position.
			return StringTable.CachedStrings[358] ?? StringTable.DecodeAndCache(358, 27126, 7);
		}

		public static string GetString359()
		{
			// A one-unit range: 27133 + 1 = 27134. Short lengths follow the same chaining rule as
			// long ones, so this entry's start still decides where GetString360 begins.
			return StringTable.CachedStrings[359] ?? StringTable.DecodeAndCache(359, 27133, 1);
		}

		public static string GetString360()
		{
			// 27134 + 6 = 27140. That end value is used twice in a row, by GetString361 and by
			// GetString362.
			return StringTable.CachedStrings[360] ?? StringTable.DecodeAndCache(360, 27134, 6);
		}

		public static string GetString361()
		{
			// The length here is 0, the only zero in this set, so the range starts and ends at
			// 27140 and covers no units. Its start is the same as GetString362's. The two ranges
			// do not overlap because this one spans nothing.
			return StringTable.CachedStrings[361] ?? StringTable.DecodeAndCache(361, 27140, 0);
		}

		public static string GetString362()
		{
			// Shares the start 27140 with GetString361 because the entry before it has length 0.
			// Then 27140 + 7 = 27147 feeds GetString363. Giving GetString361 a non-zero length
			// would require moving this start and every start after it.
			return StringTable.CachedStrings[362] ?? StringTable.DecodeAndCache(362, 27140, 7);
		}

		public static string GetString363()
		{
			return StringTable.CachedStrings[363] ?? StringTable.DecodeAndCache(363, 27147, 2);
		}

		public static string GetString364()
		{
			// 27149 + 35 = 27184. A length of 35 is well above the typical 7 to 20 in this set,
			// but it needs no special handling; the method shape stays the same for any length.
			return StringTable.CachedStrings[364] ?? StringTable.DecodeAndCache(364, 27149, 35);
		}

		public static string GetString365()
		{
			return StringTable.CachedStrings[365] ?? StringTable.DecodeAndCache(365, 27184, 8);
		}

		public static string GetString366()
		{
			return StringTable.CachedStrings[366] ?? StringTable.DecodeAndCache(366, 27192, 2);
		}

		public static string GetString367()
		{
			return StringTable.CachedStrings[367] ?? StringTable.DecodeAndCache(367, 27194, 3);
		}

		public static string GetString368()
		{
			return StringTable.CachedStrings[368] ?? StringTable.DecodeAndCache(368, 27197, 7);
		}

		public static string GetString369()
		{
			// Opens a run of ten long entries, 369 through 378. 27204 + 51 = 27255, the start of
			// GetString370.
			return StringTable.CachedStrings[369] ?? StringTable.DecodeAndCache(369, 27204, 51);
		}

		public static string GetString370()
		{
			// 27255 + 112 = 27367. This is the first length in the set above 100.
			return StringTable.CachedStrings[370] ?? StringTable.DecodeAndCache(370, 27255, 112);
		}

		public static string GetString371()
		{
			// 27367 + 155 = 27522, the start of GetString372.
			return StringTable.CachedStrings[371] ?? StringTable.DecodeAndCache(371, 27367, 155);
		}

		public static string GetString372()
		{
			// At 174 units this is the longest range in the set: 27522 + 174 = 27696. Because the
			// lengths are passed as plain int arguments, no entry is limited by the method itself.
			return StringTable.CachedStrings[372] ?? StringTable.DecodeAndCache(372, 27522, 174);
		}

		public static string GetString373()
		{
			// 27696 + 85 = 27781, the start of GetString374.
			return StringTable.CachedStrings[373] ?? StringTable.DecodeAndCache(373, 27696, 85);
		}

		public static string GetString374()
		{
			return StringTable.CachedStrings[374] ?? StringTable.DecodeAndCache(374, 27781, 89);
		}

		public static string GetString375()
		{
			return StringTable.CachedStrings[375] ?? StringTable.DecodeAndCache(375, 27870, 73);
		}

		public static string GetString376()
		{
			return StringTable.CachedStrings[376] ?? StringTable.DecodeAndCache(376, 27943, 86);
		}

		public static string GetString377()
		{
			// 28029 + 94 = 28123, the start of GetString378.
			return StringTable.CachedStrings[377] ?? StringTable.DecodeAndCache(377, 28029, 94);
		}

		public static string GetString378()
		{
			// Closes the long run that began at GetString369. The ten lengths, 51, 112, 155, 174,
			// 85, 89, 73, 86, 94 and 37, add up to 956, and 27204 + 956 = 28160. That total
			// matches this range's end, which confirms the chain has no gaps across the run.
			return StringTable.CachedStrings[378] ?? StringTable.DecodeAndCache(378, 28123, 37);
		}

		public static string GetString379()
		{
			return StringTable.CachedStrings[379] ?? StringTable.DecodeAndCache(379, 28160, 8);
		}

		public static string GetString380()
		{
			return StringTable.CachedStrings[380] ?? StringTable.DecodeAndCache(380, 28168, 4);
		}

		public static string GetString381()
		{
			return StringTable.CachedStrings[381] ?? StringTable.DecodeAndCache(381, 28172, 7);
		}

		public static string GetString382()
		{
			// First of five consecutive one-unit ranges, 382 through 386. They cover positions
			// 28179, 28180, 28181, 28182 and 28183 in turn, and GetString387 picks up at 28184.
			return StringTable.CachedStrings[382] ?? StringTable.DecodeAndCache(382, 28179, 1);
		}

		public static string GetString383()
		{
			return StringTable.CachedStrings[383] ?? StringTable.DecodeAndCache(383, 28180, 1);
		}

		public static string GetString384()
		{
			return StringTable.CachedStrings[384] ?? StringTable.DecodeAndCache(384, 28181, 1);
		}

		public static string GetString385()
		{
			return StringTable.CachedStrings[385] ?? StringTable.DecodeAndCache(385, 28182, 1);
		}

		public static string GetString386()
		{
			// Last of the one-unit run: 28183 + 1 = 28184. Each of the five entries still has its
			// own index and slot, so no two of them share a cached value.
			return StringTable.CachedStrings[386] ?? StringTable.DecodeAndCache(386, 28183, 1);
		}

		public static string GetString387()
		{
			// 28184 + 4 = 28188. From here the lengths settle back into the 8 to 18 range seen
			// through most of the set.
			return StringTable.CachedStrings[387] ?? StringTable.DecodeAndCache(387, 28184, 4);
		}

		public static string GetString388()
		{
			return StringTable.CachedStrings[388] ?? StringTable.DecodeAndCache(388, 28188, 10);
		}

		public static string GetString389()
		{
			return StringTable.CachedStrings[389] ?? StringTable.DecodeAndCache(389, 28198, 4);
		}

		public static string GetString390()
		{
			return StringTable.CachedStrings[390] ?? StringTable.DecodeAndCache(390, 28202, 8);
		}

		public static string GetString391()
		{
			return StringTable.CachedStrings[391] ?? StringTable.DecodeAndCache(391, 28210, 8);
		}

		public static string GetString392()
		{
			return StringTable.CachedStrings[392] ?? StringTable.DecodeAndCache(392, 28218, 10);
		}

		public static string GetString393()
		{
			return StringTable.CachedStrings[393] ?? StringTable.DecodeAndCache(393, 28228, 13);
		}

		public static string GetString394()
		{
			// 28241 + 10 = 28251. Several entries after this one are also 10 or 11 units long.
			// Each one still needs its own start, because starts are given as absolute positions
			// rather than as offsets from the previous entry.
			return StringTable.CachedStrings[394] ?? StringTable.DecodeAndCache(394, 28241, 10);
		}

		public static string GetString395()
		{
			return StringTable.CachedStrings[395] ?? StringTable.DecodeAndCache(395, 28251, 11);
		}

		public static string GetString396()
		{
			return StringTable.CachedStrings[396] ?? StringTable.DecodeAndCache(396, 28262, 10);
		}

		public static string GetString397()
		{
			return StringTable.CachedStrings[397] ?? StringTable.DecodeAndCache(397, 28272, 10);
		}

		public static string GetString398()
		{
			return StringTable.CachedStrings[398] ?? StringTable.DecodeAndCache(398, 28282, 11);
		}

		public static string GetString399()
		{
			return StringTable.CachedStrings[399] ?? StringTable.DecodeAndCache(399, 28293, 16);
		}

		public static string GetString400()
		{
			return StringTable.CachedStrings[400] ?? StringTable.DecodeAndCache(400, 28309, 14);
		}

		public static string GetString401()
		{
			return StringTable.CachedStrings[401] ?? StringTable.DecodeAndCache(401, 28323, 9);
		}

		public static string GetString402()
		{
			return StringTable.CachedStrings[402] ?? StringTable.DecodeAndCache(402, 28332, 13);
		}

		public static string GetString403()
		{
			return StringTable.CachedStrings[403] ?? StringTable.DecodeAndCache(403, 28345, 13);
		}

		public static string GetString404()
		{
			return StringTable.CachedStrings[404] ?? StringTable.DecodeAndCache(404, 28358, 10);
		}

		public static string GetString405()
		{
			// 28368 + 18 = 28386, the start of GetString406.
			return StringTable.CachedStrings[405] ?? StringTable.DecodeAndCache(405, 28368, 18);
		}

		public static string GetString406()
		{
			return StringTable.CachedStrings[406] ?? StringTable.DecodeAndCache(406, 28386, 9);
		}

		public static string GetString407()
		{
			// 28395 + 5 = 28400. A length under 7 is rare in this stretch.
			return StringTable.CachedStrings[407] ?? StringTable.DecodeAndCache(407, 28395, 5);
		}

		public static string GetString408()
		{
			return StringTable.CachedStrings[408] ?? StringTable.DecodeAndCache(408, 28400, 11);
		}

		public static string GetString409()
		{
			return StringTable.CachedStrings[409] ?? StringTable.DecodeAndCache(409, 28411, 13);
		}

		public static string GetString410()
		{
			return StringTable.CachedStrings[410] ?? StringTable.DecodeAndCache(410, 28424, 12);
		}

		public static string GetString411()
		{
			return StringTable.CachedStrings[411] ?? StringTable.DecodeAndCache(411, 28436, 13);
		}

		public static string GetString412()
		{
			return StringTable.CachedStrings[412] ?? StringTable.DecodeAndCache(412, 28449, 10);
		}

		public static string GetString413()
		{
			return StringTable.CachedStrings[413] ?? StringTable.DecodeAndCache(413, 28459, 10);
		}

		public static string GetString414()
		{
			return StringTable.CachedStrings[414] ?? StringTable.DecodeAndCache(414, 28469, 12);
		}

		public static string GetString415()
		{
			return StringTable.CachedStrings[415] ?? StringTable.DecodeAndCache(415, 28481, 14);
		}

		public static string GetString416()
		{
			return StringTable.CachedStrings[416] ?? StringTable.DecodeAndCache(416, 28495, 9);
		}

		public static string GetString417()
		{
			return StringTable.CachedStrings[417] ?? StringTable.DecodeAndCache(417, 28504, 12);
		}

		public static string GetString418()
		{
			return StringTable.CachedStrings[418] ?? StringTable.DecodeAndCache(418, 28516, 11);
		}

		public static string GetString419()
		{
			return StringTable.CachedStrings[419] ?? StringTable.DecodeAndCache(419, 28527, 13);
		}

		public static string GetString420()
		{
			return StringTable.CachedStrings[420] ?? StringTable.DecodeAndCache(420, 28540, 12);
		}

		public static string GetString421()
		{
			return StringTable.CachedStrings[421] ?? StringTable.DecodeAndCache(421, 28552, 15);
		}

		public static string GetString422()
		{
			// 28567 + 18 = 28585, the start of GetString423.
			return StringTable.CachedStrings[422] ?? StringTable.DecodeAndCache(422, 28567, 18);
		}

		public static string GetString423()
		{
			return StringTable.CachedStrings[423] ?? StringTable.DecodeAndCache(423, 28585, 12);
		}

		public static string GetString424()
		{
			return StringTable.CachedStrings[424] ?? StringTable.DecodeAndCache(424, 28597, 7);
		}

		public static string GetString425()
		{
			return StringTable.CachedStrings[425] ?? StringTable.DecodeAndCache(425, 28604, 10);
		}

		public static string GetString426()
		{
			return StringTable.CachedStrings[426] ?? StringTable.DecodeAndCache(426, 28614, 10);
		}

		public static string GetString427()
		{
			return StringTable.CachedStrings[427] ?? StringTable.DecodeAndCache(427, 28624, 12);
		}

		public static string GetString428()
		{
			return StringTable.CachedStrings[428] ?? StringTable.DecodeAndCache(428, 28636, 13);
		}

		public static string GetString429()
		{
			return StringTable.CachedStrings[429] ?? StringTable.DecodeAndCache(429, 28649, 12);
		}

		public static string GetString430()
		{
			return StringTable.CachedStrings[430] ?? StringTable.DecodeAndCache(430, 28661, 13);
		}

		public static string GetString431()
		{
			return StringTable.CachedStrings[431] ?? StringTable.DecodeAndCache(431, 28674, 15);
		}

		public static string GetString432()
		{
			return StringTable.CachedStrings[432] ?? StringTable.DecodeAndCache(432, 28689, 13);
		}

		public static string GetString433()
		{
			return StringTable.CachedStrings[433] ?? StringTable.DecodeAndCache(433, 28702, 13);
		}

		public static string GetString434()
		{
			return StringTable.CachedStrings[434] ?? StringTable.DecodeAndCache(434, 28715, 15);
		}

		public static string GetString435()
		{
			return StringTable.CachedStrings[435] ?? StringTable.DecodeAndCache(435, 28730, 8);
		}

		public static string GetString436()
		{
			return StringTable.CachedStrings[436] ?? StringTable.DecodeAndCache(436, 28738, 15);
		}

		public static string GetString437()
		{
			// Twenty units from 28753 end at 28773. GetString438 also spans 20 units and ends at
			// 28793.
			return StringTable.CachedStrings[437] ?? StringTable.DecodeAndCache(437, 28753, 20);
		}

		public static string GetString438()
		{
			return StringTable.CachedStrings[438] ?? StringTable.DecodeAndCache(438, 28773, 20);
		}

		public static string GetString439()
		{
			return StringTable.CachedStrings[439] ?? StringTable.DecodeAndCache(439, 28793, 17);
		}

		public static string GetString440()
		{
			return StringTable.CachedStrings[440] ?? StringTable.DecodeAndCache(440, 28810, 17);
		}

		public static string GetString441()
		{
			return StringTable.CachedStrings[441] ?? StringTable.DecodeAndCache(441, 28827, 13);
		}

		public static string GetString442()
		{
			return StringTable.CachedStrings[442] ?? StringTable.DecodeAndCache(442, 28840, 15);
		}

		public static string GetString443()
		{
			return StringTable.CachedStrings[443] ?? StringTable.DecodeAndCache(443, 28855, 17);
		}

		public static string GetString444()
		{
			return StringTable.CachedStrings[444] ?? StringTable.DecodeAndCache(444, 28872, 18);
		}

		public static string GetString445()
		{
			return StringTable.CachedStrings[445] ?? StringTable.DecodeAndCache(445, 28890, 21);
		}

		public static string GetString446()
		{
			return StringTable.CachedStrings[446] ?? StringTable.DecodeAndCache(446, 28911, 19);
		}

		public static string GetString447()
		{
			return StringTable.CachedStrings[447] ?? StringTable.DecodeAndCache(447, 28930, 12);
		}

		public static string GetString448()
		{
			// Another single-unit range: 28942 + 1 = 28943. GetString449 must start at 28943, not
			// at 28942.
			return StringTable.CachedStrings[448] ?? StringTable.DecodeAndCache(448, 28942, 1);
		}

		public static string GetString449()
		{
			return StringTable.CachedStrings[449] ?? StringTable.DecodeAndCache(449, 28943, 18);
		}

		public static string GetString450()
		{
			return StringTable.CachedStrings[450] ?? StringTable.DecodeAndCache(450, 28961, 9);
		}

		public static string GetString451()
		{
			return StringTable.CachedStrings[451] ?? StringTable.DecodeAndCache(451, 28970, 13);
		}

		public static string GetString452()
		{
			return StringTable.CachedStrings[452] ?? StringTable.DecodeAndCache(452, 28983, 14);
		}

		public static string GetString453()
		{
			return StringTable.CachedStrings[453] ?? StringTable.DecodeAndCache(453, 28997, 12);
		}

		public static string GetString454()
		{
			// 29009 + 15 = 29024, the start of GetString455.
			return StringTable.CachedStrings[454] ?? StringTable.DecodeAndCache(454, 29009, 15);
		}

		public static string GetString455()
		{
			return StringTable.CachedStrings[455] ?? StringTable.DecodeAndCache(455, 29024, 12);
		}

		public static string GetString456()
		{
			return StringTable.CachedStrings[456] ?? StringTable.DecodeAndCache(456, 29036, 16);
		}

		public static string GetString457()
		{
			return StringTable.CachedStrings[457] ?? StringTable.DecodeAndCache(457, 29052, 10);
		}

		public static string GetString458()
		{
			return StringTable.CachedStrings[458] ?? StringTable.DecodeAndCache(458, 29062, 18);
		}

		public static string GetString459()
		{
			return StringTable.CachedStrings[459] ?? StringTable.DecodeAndCache(459, 29080, 9);
		}

		public static string GetString460()
		{
			return StringTable.CachedStrings[460] ?? StringTable.DecodeAndCache(460, 29089, 9);
		}

		public static string GetString461()
		{
			return StringTable.CachedStrings[461] ?? StringTable.DecodeAndCache(461, 29098, 11);
		}

		public static string GetString462()
		{
			// 29109 + 23 = 29132, the start of GetString463.
			return StringTable.CachedStrings[462] ?? StringTable.DecodeAndCache(462, 29109, 23);
		}

		public static string GetString463()
		{
			return StringTable.CachedStrings[463] ?? StringTable.DecodeAndCache(463, 29132, 19);
		}

		public static string GetString464()
		{
			return StringTable.CachedStrings[464] ?? StringTable.DecodeAndCache(464, 29151, 9);
		}

		public static string GetString465()
		{
			return StringTable.CachedStrings[465] ?? StringTable.DecodeAndCache(465, 29160, 9);
		}

		public static string GetString466()
		{
			return StringTable.CachedStrings[466] ?? StringTable.DecodeAndCache(466, 29169, 16);
		}

		public static string GetString467()
		{
			return StringTable.CachedStrings[467] ?? StringTable.DecodeAndCache(467, 29185, 13);
		}

		public static string GetString468()
		{
			return StringTable.CachedStrings[468] ?? StringTable.DecodeAndCache(468, 29198, 13);
		}

		public static string GetString469()
		{
			return StringTable.CachedStrings[469] ?? StringTable.DecodeAndCache(469, 29211, 16);
		}

		public static string GetString470()
		{
			return StringTable.CachedStrings[470] ?? StringTable.DecodeAndCache(470, 29227, 14);
		}

		public static string GetString471()
		{
			return StringTable.CachedStrings[471] ?? StringTable.DecodeAndCache(471, 29241, 15);
		}

		public static string GetString472()
		{
			return StringTable.CachedStrings[472] ?? StringTable.DecodeAndCache(472, 29256, 7);
		}

		public static string GetString473()
		{
			return StringTable.CachedStrings[473] ?? StringTable.DecodeAndCache(473, 29263, 9);
		}

		public static string GetString474()
		{
			return StringTable.CachedStrings[474] ?? StringTable.DecodeAndCache(474, 29272, 13);
		}

		public static string GetString475()
		{
			// 29285 + 22 = 29307, the start of GetString476.
			return StringTable.CachedStrings[475] ?? StringTable.DecodeAndCache(475, 29285, 22);
		}

		public static string GetString476()
		{
			return StringTable.CachedStrings[476] ?? StringTable.DecodeAndCache(476, 29307, 14);
		}

		public static string GetString477()
		{
			return StringTable.CachedStrings[477] ?? StringTable.DecodeAndCache(477, 29321, 9);
		}

		public static string GetString478()
		{
			return StringTable.CachedStrings[478] ?? StringTable.DecodeAndCache(478, 29330, 12);
		}

		public static string GetString479()
		{
			return StringTable.CachedStrings[479] ?? StringTable.DecodeAndCache(479, 29342, 21);
		}

		public static string GetString480()
		{
			return StringTable.CachedStrings[480] ?? StringTable.DecodeAndCache(480, 29363, 10);
		}

		public static string GetString481()
		{
			return StringTable.CachedStrings[481] ?? StringTable.DecodeAndCache(481, 29373, 18);
		}

		public static string GetString482()
		{
			return StringTable.CachedStrings[482] ?? StringTable.DecodeAndCache(482, 29391, 17);
		}

		public static string GetString483()
		{
			return StringTable.CachedStrings[483] ?? StringTable.DecodeAndCache(483, 29408, 22);
		}

		public static string GetString484()
		{
			// 29430 + 23 = 29453. The next entry, GetString485, is only 6 units long and ends at
			// 29459.
			return StringTable.CachedStrings[484] ?? StringTable.DecodeAndCache(484, 29430, 23);
		}

		public static string GetString485()
		{
			return StringTable.CachedStrings[485] ?? StringTable.DecodeAndCache(485, 29453, 6);
		}

		public static string GetString486()
		{
			return StringTable.CachedStrings[486] ?? StringTable.DecodeAndCache(486, 29459, 11);
		}

		public static string GetString487()
		{
			return StringTable.CachedStrings[487] ?? StringTable.DecodeAndCache(487, 29470, 25);
		}

		public static string GetString488()
		{
			// 29495 + 30 = 29525, the start of GetString489.
			return StringTable.CachedStrings[488] ?? StringTable.DecodeAndCache(488, 29495, 30);
		}

		public static string GetString489()
		{
			return StringTable.CachedStrings[489] ?? StringTable.DecodeAndCache(489, 29525, 11);
		}

		public static string GetString490()
		{
			// First of two 40-unit ranges in a row. 29536 + 40 = 29576, and GetString491 then runs
			// from 29576 to 29616.
			return StringTable.CachedStrings[490] ?? StringTable.DecodeAndCache(490, 29536, 40);
		}

		public static string GetString491()
		{
			// 29576 + 40 = 29616. Equal lengths do not mean equal results, because each entry
			// passes a distinct start and a distinct index.
			return StringTable.CachedStrings[491] ?? StringTable.DecodeAndCache(491, 29576, 40);
		}

		public static string GetString492()
		{
			// 29616 + 88 = 29704. After the run at 369 to 378, this is the longest range in the
			// set.
			return StringTable.CachedStrings[492] ?? StringTable.DecodeAndCache(492, 29616, 88);
		}

		public static string GetString493()
		{
			return StringTable.CachedStrings[493] ?? StringTable.DecodeAndCache(493, 29704, 7);
		}

		public static string GetString494()
		{
			// 29711 + 3 = 29714, the start of GetString495.
			return StringTable.CachedStrings[494] ?? StringTable.DecodeAndCache(494, 29711, 3);
		}

		public static string GetString495()
		{
			return StringTable.CachedStrings[495] ?? StringTable.DecodeAndCache(495, 29714, 24);
		}

		public static string GetString496()
		{
			return StringTable.CachedStrings[496] ?? StringTable.DecodeAndCache(496, 29738, 17);
		}

		public static string GetString497()
		{
			// 29755 + 2 = 29757. The long GetString498 that follows starts exactly at this end.
			return StringTable.CachedStrings[497] ?? StringTable.DecodeAndCache(497, 29755, 2);
		}

		public static string GetString498()
		{
			// 29757 + 73 = 29830, the start of GetString499.
			return StringTable.CachedStrings[498] ?? StringTable.DecodeAndCache(498, 29757, 73);
		}

		public static string GetString499()
		{
			return StringTable.CachedStrings[499] ?? StringTable.DecodeAndCache(499, 29830, 12);
		}

		public static string GetString500()
		{
			return StringTable.CachedStrings[500] ?? StringTable.DecodeAndCache(500, 29842, 8);
		}

		public static string GetString501()
		{
			return StringTable.CachedStrings[501] ?? StringTable.DecodeAndCache(501, 29850, 19);
		}

		public static string GetString502()
		{
			return StringTable.CachedStrings[502] ?? StringTable.DecodeAndCache(502, 29869, 11);
		}

		public static string GetString503()
		{
			return StringTable.CachedStrings[503] ?? StringTable.DecodeAndCache(503, 29880, 11);
		}

		public static string GetString504()
		{
			return StringTable.CachedStrings[504] ?? StringTable.DecodeAndCache(504, 29891, 9);
		}

		public static string GetString505()
		{
			return StringTable.CachedStrings[505] ?? StringTable.DecodeAndCache(505, 29900, 10);
		}

		public static string GetString506()
		{
			// Begins four consecutive 15-unit ranges, 506 through 509. Their starts step by
			// exactly 15: 29910, 29925, 29940 and 29955.
			return StringTable.CachedStrings[506] ?? StringTable.DecodeAndCache(506, 29910, 15);
		}

		public static string GetString507()
		{
			return StringTable.CachedStrings[507] ?? StringTable.DecodeAndCache(507, 29925, 15);
		}

		public static string GetString508()
		{
			return StringTable.CachedStrings[508] ?? StringTable.DecodeAndCache(508, 29940, 15);
		}

		public static string GetString509()
		{
			// Last of the four 15-unit ranges: 29955 + 15 = 29970, where GetString510 begins. Four
			// steps of 15 add 60 to 29910, which gives the same 29970.
			return StringTable.CachedStrings[509] ?? StringTable.DecodeAndCache(509, 29955, 15);
		}

		public static string GetString510()
		{
			return StringTable.CachedStrings[510] ?? StringTable.DecodeAndCache(510, 29970, 11);
		}

		public static string GetString511()
		{
			return StringTable.CachedStrings[511] ?? StringTable.DecodeAndCache(511, 29981, 11);
		}

		public static string GetString512()
		{
			return StringTable.CachedStrings[512] ?? StringTable.DecodeAndCache(512, 29992, 13);
		}

		public static string GetString513()
		{
			return StringTable.CachedStrings[513] ?? StringTable.DecodeAndCache(513, 30005, 13);
		}

		public static string GetString514()
		{
			// 30018 + 16 = 30034, the start of GetString515.
			return StringTable.CachedStrings[514] ?? StringTable.DecodeAndCache(514, 30018, 16);
		}

		public static string GetString515()
		{
			return StringTable.CachedStrings[515] ?? StringTable.DecodeAndCache(515, 30034, 10);
		}

		public static string GetString516()
		{
			return StringTable.CachedStrings[516] ?? StringTable.DecodeAndCache(516, 30044, 11);
		}

		public static string GetString517()
		{
			return StringTable.CachedStrings[517] ?? StringTable.DecodeAndCache(517, 30055, 12);
		}

		public static string GetString518()
		{
			return StringTable.CachedStrings[518] ?? StringTable.DecodeAndCache(518, 30067, 14);
		}

		public static string GetString519()
		{
			return StringTable.CachedStrings[519] ?? StringTable.DecodeAndCache(519, 30081, 7);
		}

		public static string GetString520()
		{
			return StringTable.CachedStrings[520] ?? StringTable.DecodeAndCache(520, 30088, 13);
		}

		public static string GetString521()
		{
			return StringTable.CachedStrings[521] ?? StringTable.DecodeAndCache(521, 30101, 16);
		}

		public static string GetString522()
		{
			return StringTable.CachedStrings[522] ?? StringTable.DecodeAndCache(522, 30117, 11);
		}

		public static string GetString523()
		{
			return StringTable.CachedStrings[523] ?? StringTable.DecodeAndCache(523, 30128, 13);
		}

		public static string GetString524()
		{
			return StringTable.CachedStrings[524] ?? StringTable.DecodeAndCache(524, 30141, 10);
		}

		public static string GetString525()
		{
			return StringTable.CachedStrings[525] ?? StringTable.DecodeAndCache(525, 30151, 13);
		}

		public static string GetString526()
		{
			return StringTable.CachedStrings[526] ?? StringTable.DecodeAndCache(526, 30164, 13);
		}

		public static string GetString527()
		{
			return StringTable.CachedStrings[527] ?? StringTable.DecodeAndCache(527, 30177, 13);
		}

		public static string GetString528()
		{
			return StringTable.CachedStrings[528] ?? StringTable.DecodeAndCache(528, 30190, 14);
		}

		public static string GetString529()
		{
			return StringTable.CachedStrings[529] ?? StringTable.DecodeAndCache(529, 30204, 9);
		}

		public static string GetString530()
		{
			return StringTable.CachedStrings[530] ?? StringTable.DecodeAndCache(530, 30213, 9);
		}

		public static string GetString531()
		{
			return StringTable.CachedStrings[531] ?? StringTable.DecodeAndCache(531, 30222, 13);
		}

		public static string GetString532()
		{
			// 30235 + 7 = 30242. GetString533, at 6 units, ends at 30248.
			return StringTable.CachedStrings[532] ?? StringTable.DecodeAndCache(532, 30235, 7);
		}

		public static string GetString533()
		{
			return StringTable.CachedStrings[533] ?? StringTable.DecodeAndCache(533, 30242, 6);
		}

		public static string GetString534()
		{
			return StringTable.CachedStrings[534] ?? StringTable.DecodeAndCache(534, 30248, 13);
		}

		public static string GetString535()
		{
			return StringTable.CachedStrings[535] ?? StringTable.DecodeAndCache(535, 30261, 10);
		}

		public static string GetString536()
		{
			return StringTable.CachedStrings[536] ?? StringTable.DecodeAndCache(536, 30271, 8);
		}

		public static string GetString537()
		{
			return StringTable.CachedStrings[537] ?? StringTable.DecodeAndCache(537, 30279, 15);
		}

		public static string GetString538()
		{
			return StringTable.CachedStrings[538] ?? StringTable.DecodeAndCache(538, 30294, 13);
		}

		public static string GetString539()
		{
			return StringTable.CachedStrings[539] ?? StringTable.DecodeAndCache(539, 30307, 11);
		}

		public static string GetString540()
		{
			return StringTable.CachedStrings[540] ?? StringTable.DecodeAndCache(540, 30318, 12);
		}

		public static string GetString541()
		{
			return StringTable.CachedStrings[541] ?? StringTable.DecodeAndCache(541, 30330, 11);
		}

		public static string GetString542()
		{
			return StringTable.CachedStrings[542] ?? StringTable.DecodeAndCache(542, 30341, 17);
		}

		public static string GetString543()
		{
			return StringTable.CachedStrings[543] ?? StringTable.DecodeAndCache(543, 30358, 14);
		}

		public static string GetString544()
		{
			// 30372 + 12 = 30384, the start of GetString545.
			return StringTable.CachedStrings[544] ?? StringTable.DecodeAndCache(544, 30372, 12);
		}

		public static string GetString545()
		{
			return StringTable.CachedStrings[545] ?? StringTable.DecodeAndCache(545, 30384, 13);
		}

		public static string GetString546()
		{
			return StringTable.CachedStrings[546] ?? StringTable.DecodeAndCache(546, 30397, 15);
		}

		public static string GetString547()
		{
			return StringTable.CachedStrings[547] ?? StringTable.DecodeAndCache(547, 30412, 16);
		}

		public static string GetString548()
		{
			return StringTable.CachedStrings[548] ?? StringTable.DecodeAndCache(548, 30428, 13);
		}

		public static string GetString549()
		{
			return StringTable.CachedStrings[549] ?? StringTable.DecodeAndCache(549, 30441, 8);
		}

		public static string GetString550()
		{
			return StringTable.CachedStrings[550] ?? StringTable.DecodeAndCache(550, 30449, 10);
		}

		public static string GetString551()
		{
			return StringTable.CachedStrings[551] ?? StringTable.DecodeAndCache(551, 30459, 9);
		}

		public static string GetString552()
		{
			return StringTable.CachedStrings[552] ?? StringTable.DecodeAndCache(552, 30468, 12);
		}

		public static string GetString553()
		{
			return StringTable.CachedStrings[553] ?? StringTable.DecodeAndCache(553, 30480, 10);
		}

		public static string GetString554()
		{
			// 30490 + 17 = 30507, the start of GetString555.
			return StringTable.CachedStrings[554] ?? StringTable.DecodeAndCache(554, 30490, 17);
		}

		public static string GetString555()
		{
			return StringTable.CachedStrings[555] ?? StringTable.DecodeAndCache(555, 30507, 8);
		}

		public static string GetString556()
		{
			return StringTable.CachedStrings[556] ?? StringTable.DecodeAndCache(556, 30515, 12);
		}

		public static string GetString557()
		{
			return StringTable.CachedStrings[557] ?? StringTable.DecodeAndCache(557, 30527, 10);
		}

		public static string GetString558()
		{
			return StringTable.CachedStrings[558] ?? StringTable.DecodeAndCache(558, 30537, 9);
		}

		public static string GetString559()
		{
			return StringTable.CachedStrings[559] ?? StringTable.DecodeAndCache(559, 30546, 8);
		}

		public static string GetString560()
		{
			return StringTable.CachedStrings[560] ?? StringTable.DecodeAndCache(560, 30554, 12);
		}

		public static string GetString561()
		{
			return StringTable.CachedStrings[561] ?? StringTable.DecodeAndCache(561, 30566, 11);
		}

		public static string GetString562()
		{
			return StringTable.CachedStrings[562] ?? StringTable.DecodeAndCache(562, 30577, 9);
		}

		public static string GetString563()
		{
			return StringTable.CachedStrings[563] ?? StringTable.DecodeAndCache(563, 30586, 14);
		}

		public static string GetString564()
		{
			return StringTable.CachedStrings[564] ?? StringTable.DecodeAndCache(564, 30600, 11);
		}

		public static string GetString565()
		{
			return StringTable.CachedStrings[565] ?? StringTable.DecodeAndCache(565, 30611, 10);
		}

		public static string GetString566()
		{
			return StringTable.CachedStrings[566] ?? StringTable.DecodeAndCache(566, 30621, 10);
		}

		public static string GetString567()
		{
			return StringTable.CachedStrings[567] ?? StringTable.DecodeAndCache(567, 30631, 12);
		}

		public static string GetString568()
		{
			// 30643 + 8 = 30651, the start of GetString569.
			return StringTable.CachedStrings[568] ?? StringTable.DecodeAndCache(568, 30643, 8);
		}

		public static string GetString569()
		{
			return StringTable.CachedStrings[569] ?? StringTable.DecodeAndCache(569, 30651, 7);
		}

		public static string GetString570()
		{
			return StringTable.CachedStrings[570] ?? StringTable.DecodeAndCache(570, 30658, 13);
		}

		public static string GetString571()
		{
			return StringTable.CachedStrings[571] ?? StringTable.DecodeAndCache(571, 30671, 9);
		}

		public static string GetString572()
		{
			return StringTable.CachedStrings[572] ?? StringTable.DecodeAndCache(572, 30680, 12);
		}

		public static string GetString573()
		{
			return StringTable.CachedStrings[573] ?? StringTable.DecodeAndCache(573, 30692, 13);
		}

		public static string GetString574()
		{
			return StringTable.CachedStrings[574] ?? StringTable.DecodeAndCache(574, 30705, 11);
		}

		public static string GetString575()
		{
			return StringTable.CachedStrings[575] ?? StringTable.DecodeAndCache(575, 30716, 10);
		}

		public static string GetString576()
		{
			return StringTable.CachedStrings[576] ?? StringTable.DecodeAndCache(576, 30726, 13);
		}

		public static string GetString577()
		{
			return StringTable.CachedStrings[577] ?? StringTable.DecodeAndCache(577, 30739, 12);
		}

		public static string GetString578()
		{
			return StringTable.CachedStrings[578] ?? StringTable.DecodeAndCache(578, 30751, 10);
		}

		public static string GetString579()
		{
			return StringTable.CachedStrings[579] ?? StringTable.DecodeAndCache(579, 30761, 14);
		}

		public static string GetString580()
		{
			return StringTable.CachedStrings[580] ?? StringTable.DecodeAndCache(580, 30775, 9);
		}

		public static string GetString581()
		{
			return StringTable.CachedStrings[581] ?? StringTable.DecodeAndCache(581, 30784, 9);
		}

		public static string GetString582()
		{
			// 30793 + 15 = 30808, the start of GetString583.
			return StringTable.CachedStrings[582] ?? StringTable.DecodeAndCache(582, 30793, 15);
		}

		public static string GetString583()
		{
			return StringTable.CachedStrings[583] ?? StringTable.DecodeAndCache(583, 30808, 13);
		}

		public static string GetString584()
		{
			return StringTable.CachedStrings[584] ?? StringTable.DecodeAndCache(584, 30821, 15);
		}

		public static string GetString585()
		{
			return StringTable.CachedStrings[585] ?? StringTable.DecodeAndCache(585, 30836, 10);
		}

		public static string GetString586()
		{
			return StringTable.CachedStrings[586] ?? StringTable.DecodeAndCache(586, 30846, 8);
		}

		public static string GetString587()
		{
			return StringTable.CachedStrings[587] ?? StringTable.DecodeAndCache(587, 30854, 9);
		}

		public static string GetString588()
		{
			return StringTable.CachedStrings[588] ?? StringTable.DecodeAndCache(588, 30863, 8);
		}

		public static string GetString589()
		{
			return StringTable.CachedStrings[589] ?? StringTable.DecodeAndCache(589, 30871, 10);
		}

		public static string GetString590()
		{
			return StringTable.CachedStrings[590] ?? StringTable.DecodeAndCache(590, 30881, 7);
		}

		public static string GetString591()
		{
			return StringTable.CachedStrings[591] ?? StringTable.DecodeAndCache(591, 30888, 11);
		}

		public static string GetString592()
		{
			return StringTable.CachedStrings[592] ?? StringTable.DecodeAndCache(592, 30899, 12);
		}

		public static string GetString593()
		{
			return StringTable.CachedStrings[593] ?? StringTable.DecodeAndCache(593, 30911, 18);
		}

		public static string GetString594()
		{
			// 30929 + 18 = 30947. GetString593 also has length 18, so the two entries cover 36
			// units from 30911.
			return StringTable.CachedStrings[594] ?? StringTable.DecodeAndCache(594, 30929, 18);
		}

		public static string GetString595()
		{
			return StringTable.CachedStrings[595] ?? StringTable.DecodeAndCache(595, 30947, 10);
		}

		public static string GetString596()
		{
			return StringTable.CachedStrings[596] ?? StringTable.DecodeAndCache(596, 30957, 10);
		}

		public static string GetString597()
		{
			return StringTable.CachedStrings[597] ?? StringTable.DecodeAndCache(597, 30967, 11);
		}

		public static string GetString598()
		{
			return StringTable.CachedStrings[598] ?? StringTable.DecodeAndCache(598, 30978, 14);
		}

		public static string GetString599()
		{
			return StringTable.CachedStrings[599] ?? StringTable.DecodeAndCache(599, 30992, 12);
		}

		public static string GetString600()
		{
			return StringTable.CachedStrings[600] ?? StringTable.DecodeAndCache(600, 31004, 15);
		}

		public static string GetString601()
		{
			return StringTable.CachedStrings[601] ?? StringTable.DecodeAndCache(601, 31019, 7);
		}

		public static string GetString602()
		{
			// 31026 + 7 = 31033. GetString601 also spans 7 units, from 31019.
			return StringTable.CachedStrings[602] ?? StringTable.DecodeAndCache(602, 31026, 7);
		}

		public static string GetString603()
		{
			return StringTable.CachedStrings[603] ?? StringTable.DecodeAndCache(603, 31033, 16);
		}

		public static string GetString604()
		{
			return StringTable.CachedStrings[604] ?? StringTable.DecodeAndCache(604, 31049, 15);
		}

		public static string GetString605()
		{
			return StringTable.CachedStrings[605] ?? StringTable.DecodeAndCache(605, 31064, 9);
		}

		public static string GetString606()
		{
			return StringTable.CachedStrings[606] ?? StringTable.DecodeAndCache(606, 31073, 10);
		}

		public static string GetString607()
		{
			return StringTable.CachedStrings[607] ?? StringTable.DecodeAndCache(607, 31083, 10);
		}

		public static string GetString608()
		{
			return StringTable.CachedStrings[608] ?? StringTable.DecodeAndCache(608, 31093, 15);
		}

		public static string GetString609()
		{
			// 31108 + 18 = 31126, the start of GetString610.
			return StringTable.CachedStrings[609] ?? StringTable.DecodeAndCache(609, 31108, 18);
		}

		public static string GetString610()
		{
			return StringTable.CachedStrings[610] ?? StringTable.DecodeAndCache(610, 31126, 13);
		}

		public static string GetString611()
		{
			return StringTable.CachedStrings[611] ?? StringTable.DecodeAndCache(611, 31139, 14);
		}

		public static string GetString612()
		{
			return StringTable.CachedStrings[612] ?? StringTable.DecodeAndCache(612, 31153, 13);
		}

		public static string GetString613()
		{
			return StringTable.CachedStrings[613] ?? StringTable.DecodeAndCache(613, 31166, 7);
		}

		public static string GetString614()
		{
			return StringTable.CachedStrings[614] ?? StringTable.DecodeAndCache(614, 31173, 15);
		}

		public static string GetString615()
		{
			return StringTable.CachedStrings[615] ?? StringTable.DecodeAndCache(615, 31188, 11);
		}

		public static string GetString616()
		{
			return StringTable.CachedStrings[616] ?? StringTable.DecodeAndCache(616, 31199, 9);
		}

		public static string GetString617()
		{
			return StringTable.CachedStrings[617] ?? StringTable.DecodeAndCache(617, 31208, 13);
		}

		public static string GetString618()
		{
			return StringTable.CachedStrings[618] ?? StringTable.DecodeAndCache(618, 31221, 10);
		}

		public static string GetString619()
		{
			return StringTable.CachedStrings[619] ?? StringTable.DecodeAndCache(619, 31231, 10);
		}

		public static string GetString620()
		{
			return StringTable.CachedStrings[620] ?? StringTable.DecodeAndCache(620, 31241, 15);
		}

		public static string GetString621()
		{
			return StringTable.CachedStrings[621] ?? StringTable.DecodeAndCache(621, 31256, 14);
		}

		public static string GetString622()
		{
			// 31270 + 17 = 31287, the start of GetString623.
			return StringTable.CachedStrings[622] ?? StringTable.DecodeAndCache(622, 31270, 17);
		}

		public static string GetString623()
		{
			return StringTable.CachedStrings[623] ?? StringTable.DecodeAndCache(623, 31287, 11);
		}

		public static string GetString624()
		{
			return StringTable.CachedStrings[624] ?? StringTable.DecodeAndCache(624, 31298, 11);
		}

		public static string GetString625()
		{
			return StringTable.CachedStrings[625] ?? StringTable.DecodeAndCache(625, 31309, 9);
		}

		public static string GetString626()
		{
			return StringTable.CachedStrings[626] ?? StringTable.DecodeAndCache(626, 31318, 15);
		}

		public static string GetString627()
		{
			return StringTable.CachedStrings[627] ?? StringTable.DecodeAndCache(627, 31333, 14);
		}

		public static string GetString628()
		{
			return StringTable.CachedStrings[628] ?? StringTable.DecodeAndCache(628, 31347, 12);
		}

		public static string GetString629()
		{
			return StringTable.CachedStrings[629] ?? StringTable.DecodeAndCache(629, 31359, 13);
		}

		public static string GetString630()
		{
			// 31372 + 17 = 31389, the start of GetString631.
			return StringTable.CachedStrings[630] ?? StringTable.DecodeAndCache(630, 31372, 17);
		}

		public static string GetString631()
		{
			return StringTable.CachedStrings[631] ?? StringTable.DecodeAndCache(631, 31389, 16);
		}

		public static string GetString632()
		{
			return StringTable.CachedStrings[632] ?? StringTable.DecodeAndCache(632, 31405, 10);
		}

		public static string GetString633()
		{
			return StringTable.CachedStrings[633] ?? StringTable.DecodeAndCache(633, 31415, 11);
		}

		public static string GetString634()
		{
			return StringTable.CachedStrings[634] ?? StringTable.DecodeAndCache(634, 31426, 13);
		}

		public static string GetString635()
		{
			return StringTable.CachedStrings[635] ?? StringTable.DecodeAndCache(635, 31439, 16);
		}

		public static string GetString636()
		{
			return StringTable.CachedStrings[636] ?? StringTable.DecodeAndCache(636, 31455, 16);
		}

		public static string GetString637()
		{
			// 31471 + 18 = 31489, the start of GetString638.
			return StringTable.CachedStrings[637] ?? StringTable.DecodeAndCache(637, 31471, 18);
		}

		public static string GetString638()
		{
			return StringTable.CachedStrings[638] ?? StringTable.DecodeAndCache(638, 31489, 9);
		}

		public static string GetString639()
		{
			return StringTable.CachedStrings[639] ?? StringTable.DecodeAndCache(639, 31498, 11);
		}

		public static string GetString640()
		{
			return StringTable.CachedStrings[640] ?? StringTable.DecodeAndCache(640, 31509, 12);
		}

		public static string GetString641()
		{
			return StringTable.CachedStrings[641] ?? StringTable.DecodeAndCache(641, 31521, 17);
		}

		public static string GetString642()
		{
			return StringTable.CachedStrings[642] ?? StringTable.DecodeAndCache(642, 31538, 12);
		}

		public static string GetString643()
		{
			return StringTable.CachedStrings[643] ?? StringTable.DecodeAndCache(643, 31550, 16);
		}

		public static string GetString644()
		{
			return StringTable.CachedStrings[644] ?? StringTable.DecodeAndCache(644, 31566, 11);
		}

		public static string GetString645()
		{
			return StringTable.CachedStrings[645] ?? StringTable.DecodeAndCache(645, 31577, 9);
		}

		public static string GetString646()
		{
			return StringTable.CachedStrings[646] ?? StringTable.DecodeAndCache(646, 31586, 9);
		}

		public static string GetString647()
		{
			return StringTable.CachedStrings[647] ?? StringTable.DecodeAndCache(647, 31595, 11);
		}

		public static string GetString648()
		{
			return StringTable.CachedStrings[648] ?? StringTable.DecodeAndCache(648, 31606, 13);
		}

		public static string GetString649()
		{
			return StringTable.CachedStrings[649] ?? StringTable.DecodeAndCache(649, 31619, 16);
		}

		public static string GetString650()
		{
			return StringTable.CachedStrings[650] ?? StringTable.DecodeAndCache(650, 31635, 13);
		}

		public static string GetString651()
		{
			// 31648 + 6 = 31654. The three entries after this one, 652 to 654, each span 10 units.
			return StringTable.CachedStrings[651] ?? StringTable.DecodeAndCache(651, 31648, 6);
		}

		public static string GetString652()
		{
			// First of three 10-unit ranges, starting at 31654, 31664 and 31674. GetString655
			// resumes at 31684.
			return StringTable.CachedStrings[652] ?? StringTable.DecodeAndCache(652, 31654, 10);
		}

		public static string GetString653()
		{
			return StringTable.CachedStrings[653] ?? StringTable.DecodeAndCache(653, 31664, 10);
		}

		public static string GetString654()
		{
			// 31674 + 10 = 31684, which closes the run of three 10-unit entries.
			return StringTable.CachedStrings[654] ?? StringTable.DecodeAndCache(654, 31674, 10);
		}

		public static string GetString655()
		{
			return StringTable.CachedStrings[655] ?? StringTable.DecodeAndCache(655, 31684, 9);
		}

		public static string GetString656()
		{
			return StringTable.CachedStrings[656] ?? StringTable.DecodeAndCache(656, 31693, 16);
		}

		public static string GetString657()
		{
			return StringTable.CachedStrings[657] ?? StringTable.DecodeAndCache(657, 31709, 11);
		}

		public static string GetString658()
		{
			return StringTable.CachedStrings[658] ?? StringTable.DecodeAndCache(658, 31720, 16);
		}

		public static string GetString659()
		{
			return StringTable.CachedStrings[659] ?? StringTable.DecodeAndCache(659, 31736, 8);
		}

		public static string GetString660()
		{
			return StringTable.CachedStrings[660] ?? StringTable.DecodeAndCache(660, 31744, 18);
		}

		public static string GetString661()
		{
			return StringTable.CachedStrings[661] ?? StringTable.DecodeAndCache(661, 31762, 14);
		}

		public static string GetString662()
		{
			return StringTable.CachedStrings[662] ?? StringTable.DecodeAndCache(662, 31776, 15);
		}

		public static string GetString663()
		{
			return StringTable.CachedStrings[663] ?? StringTable.DecodeAndCache(663, 31791, 10);
		}

		public static string GetString664()
		{
			// 31801 + 6 = 31807, the start of GetString665.
			return StringTable.CachedStrings[664] ?? StringTable.DecodeAndCache(664, 31801, 6);
		}

		public static string GetString665()
		{
			return StringTable.CachedStrings[665] ?? StringTable.DecodeAndCache(665, 31807, 19);
		}

		public static string GetString666()
		{
			// 31826 + 20 = 31846, the start of GetString667.
			return StringTable.CachedStrings[666] ?? StringTable.DecodeAndCache(666, 31826, 20);
		}

		public static string GetString667()
		{
			// First of four 14-unit ranges, 667 through 670, starting at 31846, 31860, 31874 and
			// 31888.
			return StringTable.CachedStrings[667] ?? StringTable.DecodeAndCache(667, 31846, 14);
		}

		public static string GetString668()
		{
			return StringTable.CachedStrings[668] ?? StringTable.DecodeAndCache(668, 31860, 14);
		}

		public static string GetString669()
		{
			return StringTable.CachedStrings[669] ?? StringTable.DecodeAndCache(669, 31874, 14);
		}

		public static string GetString670()
		{
			// Last of the four 14-unit ranges: 31888 + 14 = 31902. Four steps of 14 add 56 to
			// 31846, which gives the same 31902.
			return StringTable.CachedStrings[670] ?? StringTable.DecodeAndCache(670, 31888, 14);
		}

		public static string GetString671()
		{
			return StringTable.CachedStrings[671] ?? StringTable.DecodeAndCache(671, 31902, 13);
		}

		public static string GetString672()
		{
			return StringTable.CachedStrings[672] ?? StringTable.DecodeAndCache(672, 31915, 9);
		}

		public static string GetString673()
		{
			return StringTable.CachedStrings[673] ?? StringTable.DecodeAndCache(673, 31924, 15);
		}

		public static string GetString674()
		{
			// 31939 + 15 = 31954, the start of GetString675.
			return StringTable.CachedStrings[674] ?? StringTable.DecodeAndCache(674, 31939, 15);
		}

		/// <summary>
		/// Accessor for index 675, the highest index here and the highest slot these accessors read
		/// from CachedStrings.
		/// </summary>
		public static string GetString675()
		{
			// The final range: 31954 + 11 = 31965. Across all 340 accessors the lengths add up to
			// 31965 − 26658 = 5307 units. Appending an entry for index 676 in this pattern would
			// start it at 31965.
			return StringTable.CachedStrings[675] ?? StringTable.DecodeAndCache(675, 31954, 11);
		}
	}
}
