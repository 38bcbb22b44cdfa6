/*
 * Serves a numbered run of text entries, indices 1383 to 1717, each through its own parameterless
 * static accessor. Every accessor reads its slot in Cache and returns that value when it is not
 * null. On a null slot it calls LoadString with the same index, a start offset and a length, and
 * returns whatever LoadString yields. The offsets chain without gaps: each start equals the
 * previous start plus the previous length. Together the 335 entries cover positions 36329 up to
 * 45316. No accessor calls another, so they can be used in any order.
 */
namespace App.Text
{
	internal partial class StringTable
	{
		/// <summary>
		/// Entry 1383 opens the run. Its slice starts at 36329 and spans 11 positions, so the next
		/// accessor has to begin at 36329 + 11 = 36340.
		/// </summary>
		public static string CachedString1383()
		{
			// With the ?? operator, LoadString runs only when Cache[1383] is null; any non-null
			// value, whatever its content, comes back unchanged. The Cache index, the first
			// LoadString argument and the number in the method name are kept equal here and in
			// every accessor below. A mismatch would pair one Cache slot with a different index
			// passed to LoadString.
			return Cache[1383] ?? LoadString(1383, 36329, 11);
		}

		public static string CachedString1384()
		{
			// Offset 36340 shows the chain rule at work: 36329 (entry 1383's start) plus 11 (its
			// length). Adding this entry's 22 gives 36362, the start of entry 1385.
			return Cache[1384] ?? LoadString(1384, 36340, 22);
		}

		/// <summary>
		/// If LoadString itself returns null, the caller gets null, because the ?? expression has
		/// no further fallback.
		/// </summary>
		public static string CachedString1385()
		{
			// 36362 + 12 = 36374, which is exactly where entry 1386 starts on the next accessor.
			return Cache[1385] ?? LoadString(1385, 36362, 12);
		}

		public static string CachedString1386()
		{
			return Cache[1386] ?? LoadString(1386, 36374, 32);
		}

		public static string CachedString1387()
		{
			// Starts at 36406 and spans 24 positions, ending just before 36430, the start of entry
			// 1388.
			return Cache[1387] ?? LoadString(1387, 36406, 24);
		}

		public static string CachedString1388()
		{
			return Cache[1388] ?? LoadString(1388, 36430, 25);
		}

		public static string CachedString1389()
		{
			// At 68 positions this is one of the longer slices so far. 36455 + 68 = 36523, the
			// start of entry 1390.
			return Cache[1389] ?? LoadString(1389, 36455, 68);
		}

		public static string CachedString1390()
		{
			return Cache[1390] ?? LoadString(1390, 36523, 38);
		}

		public static string CachedString1391()
		{
			// Entries 1391 and 1392 both have length 25, yet their starts sit 25 apart (36561 and
			// 36586). Equal lengths never mean shared slices, because the offsets always differ.
			return Cache[1391] ?? LoadString(1391, 36561, 25);
		}

		public static string CachedString1392()
		{
			return Cache[1392] ?? LoadString(1392, 36586, 25);
		}

		public static string CachedString1393()
		{
			return Cache[1393] ?? LoadString(1393, 36611, 35);
		}

		public static string CachedString1394()
		{
			// Entry 1394 spans 43 positions (36646 to 36689), and entry 1395 follows at 36689 with
			// 44, ending at 36733.
			return Cache[1394] ?? LoadString(1394, 36646, 43);
		}

		public static string CachedString1395()
		{
			return Cache[1395] ?? LoadString(1395, 36689, 44);
		}

		public static string CachedString1396()
		{
			return Cache[1396] ?? LoadString(1396, 36733, 34);
		}

		public static string CachedString1397()
		{
			// A 4-position slice: 36767 + 4 = 36771, the start of the one-position entry that
			// follows.
			return Cache[1397] ?? LoadString(1397, 36767, 4);
		}

		public static string CachedString1398()
		{
			// The shortest slice in the run: a single position at 36771. Lengths here range from 1
			// up to 277 (entry 1429), and none is zero.
			return Cache[1398] ?? LoadString(1398, 36771, 1);
		}

		public static string CachedString1399()
		{
			return Cache[1399] ?? LoadString(1399, 36772, 10);
		}

		public static string CachedString1400()
		{
			return Cache[1400] ?? LoadString(1400, 36782, 15);
		}

		public static string CachedString1401()
		{
			// 36797 + 42 = 36839, so entry 1402 must begin at 36839, as it does.
			return Cache[1401] ?? LoadString(1401, 36797, 42);
		}

		public static string CachedString1402()
		{
			return Cache[1402] ?? LoadString(1402, 36839, 28);
		}

		public static string CachedString1403()
		{
			return Cache[1403] ?? LoadString(1403, 36867, 23);
		}

		public static string CachedString1404()
		{
			// Changing one length without moving every later offset by the same amount leaves a
			// gap or an overlap. For example, raising this 8 to 10 would make the slice run to
			// 36900, two positions into entry 1405 at 36898.
			return Cache[1404] ?? LoadString(1404, 36890, 8);
		}

		public static string CachedString1405()
		{
			return Cache[1405] ?? LoadString(1405, 36898, 25);
		}

		public static string CachedString1406()
		{
			// A long slice of 207 positions: 36923 + 207 = 37130, the start of entry 1407.
			return Cache[1406] ?? LoadString(1406, 36923, 207);
		}

		public static string CachedString1407()
		{
			return Cache[1407] ?? LoadString(1407, 37130, 37);
		}

		public static string CachedString1408()
		{
			return Cache[1408] ?? LoadString(1408, 37167, 35);
		}

		public static string CachedString1409()
		{
			return Cache[1409] ?? LoadString(1409, 37202, 14);
		}

		public static string CachedString1410()
		{
			// Entries 1410 and 1411 are adjacent 10-position slices at 37216 and 37226. Together
			// they end at 37236, where entry 1412 starts.
			return Cache[1410] ?? LoadString(1410, 37216, 10);
		}

		public static string CachedString1411()
		{
			return Cache[1411] ?? LoadString(1411, 37226, 10);
		}

		public static string CachedString1412()
		{
			return Cache[1412] ?? LoadString(1412, 37236, 18);
		}

		public static string CachedString1413()
		{
			return Cache[1413] ?? LoadString(1413, 37254, 21);
		}

		public static string CachedString1414()
		{
			// Spans 63 positions from 37275, ending just before 37338, the start of entry 1415.
			return Cache[1414] ?? LoadString(1414, 37275, 63);
		}

		public static string CachedString1415()
		{
			return Cache[1415] ?? LoadString(1415, 37338, 11);
		}

		public static string CachedString1416()
		{
			// A 4-position slice at 37349. The next start, 37353, follows from 37349 + 4.
			return Cache[1416] ?? LoadString(1416, 37349, 4);
		}

		public static string CachedString1417()
		{
			return Cache[1417] ?? LoadString(1417, 37353, 8);
		}

		public static string CachedString1418()
		{
			return Cache[1418] ?? LoadString(1418, 37361, 18);
		}

		public static string CachedString1419()
		{
			return Cache[1419] ?? LoadString(1419, 37379, 12);
		}

		public static string CachedString1420()
		{
			return Cache[1420] ?? LoadString(1420, 37391, 23);
		}

		public static string CachedString1421()
		{
			// 37414 + 32 = 37446, the start of entry 1422.
			return Cache[1421] ?? LoadString(1421, 37414, 32);
		}

		public static string CachedString1422()
		{
			return Cache[1422] ?? LoadString(1422, 37446, 19);
		}

		public static string CachedString1423()
		{
			return Cache[1423] ?? LoadString(1423, 37465, 34);
		}

		public static string CachedString1424()
		{
			return Cache[1424] ?? LoadString(1424, 37499, 42);
		}

		public static string CachedString1425()
		{
			// 37541 + 19 = 37560, matching entry 1426's offset.
			return Cache[1425] ?? LoadString(1425, 37541, 19);
		}

		public static string CachedString1426()
		{
			return Cache[1426] ?? LoadString(1426, 37560, 12);
		}

		public static string CachedString1427()
		{
			return Cache[1427] ?? LoadString(1427, 37572, 32);
		}

		public static string CachedString1428()
		{
			return Cache[1428] ?? LoadString(1428, 37604, 17);
		}

		public static string CachedString1429()
		{
			// The longest slice in this run, 277 positions starting at 37621. It ends just before
			// 37898, the start of entry 1430.
			return Cache[1429] ?? LoadString(1429, 37621, 277);
		}

		public static string CachedString1430()
		{
			return Cache[1430] ?? LoadString(1430, 37898, 28);
		}

		public static string CachedString1431()
		{
			return Cache[1431] ?? LoadString(1431, 37926, 41);
		}

		public static string CachedString1432()
		{
			// 125 positions from 37967, so entry 1433 begins at 38092.
			return Cache[1432] ?? LoadString(1432, 37967, 125);
		}

		public static string CachedString1433()
		{
			return Cache[1433] ?? LoadString(1433, 38092, 9);
		}

		public static string CachedString1434()
		{
			// 6 positions at 38101, giving 38107 for entry 1435.
			return Cache[1434] ?? LoadString(1434, 38101, 6);
		}

		public static string CachedString1435()
		{
			return Cache[1435] ?? LoadString(1435, 38107, 18);
		}

		public static string CachedString1436()
		{
			return Cache[1436] ?? LoadString(1436, 38125, 13);
		}

		public static string CachedString1437()
		{
			return Cache[1437] ?? LoadString(1437, 38138, 22);
		}

		public static string CachedString1438()
		{
			return Cache[1438] ?? LoadString(1438, 38160, 19);
		}

		public static string CachedString1439()
		{
			return Cache[1439] ?? LoadString(1439, 38179, 33);
		}

		public static string CachedString1440()
		{
			return Cache[1440] ?? LoadString(1440, 38212, 15);
		}

		public static string CachedString1441()
		{
			// A 10-position slice, a length that recurs often in this run. Equal lengths still
			// read different positions because each offset is distinct.
			return Cache[1441] ?? LoadString(1441, 38227, 10);
		}

		public static string CachedString1442()
		{
			return Cache[1442] ?? LoadString(1442, 38237, 12);
		}

		public static string CachedString1443()
		{
			return Cache[1443] ?? LoadString(1443, 38249, 14);
		}

		public static string CachedString1444()
		{
			return Cache[1444] ?? LoadString(1444, 38263, 19);
		}

		public static string CachedString1445()
		{
			return Cache[1445] ?? LoadString(1445, 38282, 10);
		}

		public static string CachedString1446()
		{
			return Cache[1446] ?? LoadString(1446, 38292, 10);
		}

		public static string CachedString1447()
		{
			return Cache[1447] ?? LoadString(1447, 38302, 12);
		}

		public static string CachedString1448()
		{
			return Cache[1448] ?? LoadString(1448, 38314, 13);
		}

		public static string CachedString1449()
		{
			return Cache[1449] ?? LoadString(1449, 38327, 12);
		}

		public static string CachedString1450()
		{
			// Entries 1450 and 1451 both span 11 positions, at 38339 and 38350, and end together
			// at 38361.
			return Cache[1450] ?? LoadString(1450, 38339, 11);
		}

		public static string CachedString1451()
		{
			return Cache[1451] ?? LoadString(1451, 38350, 11);
		}

		public static string CachedString1452()
		{
			return Cache[1452] ?? LoadString(1452, 38361, 10);
		}

		public static string CachedString1453()
		{
			return Cache[1453] ?? LoadString(1453, 38371, 8);
		}

		public static string CachedString1454()
		{
			return Cache[1454] ?? LoadString(1454, 38379, 12);
		}

		public static string CachedString1455()
		{
			return Cache[1455] ?? LoadString(1455, 38391, 8);
		}

		public static string CachedString1456()
		{
			// Entries 1456 to 1458 are three 10-position slices in a row, at 38399, 38409 and
			// 38419. After them the chain continues at 38429 with entry 1459.
			return Cache[1456] ?? LoadString(1456, 38399, 10);
		}

		public static string CachedString1457()
		{
			return Cache[1457] ?? LoadString(1457, 38409, 10);
		}

		public static string CachedString1458()
		{
			return Cache[1458] ?? LoadString(1458, 38419, 10);
		}

		public static string CachedString1459()
		{
			// 38429 + 33 = 38462, the start of entry 1460.
			return Cache[1459] ?? LoadString(1459, 38429, 33);
		}

		public static string CachedString1460()
		{
			return Cache[1460] ?? LoadString(1460, 38462, 17);
		}

		public static string CachedString1461()
		{
			return Cache[1461] ?? LoadString(1461, 38479, 17);
		}

		public static string CachedString1462()
		{
			return Cache[1462] ?? LoadString(1462, 38496, 26);
		}

		public static string CachedString1463()
		{
			return Cache[1463] ?? LoadString(1463, 38522, 6);
		}

		public static string CachedString1464()
		{
			return Cache[1464] ?? LoadString(1464, 38528, 18);
		}

		public static string CachedString1465()
		{
			return Cache[1465] ?? LoadString(1465, 38546, 9);
		}

		public static string CachedString1466()
		{
			return Cache[1466] ?? LoadString(1466, 38555, 26);
		}

		public static string CachedString1467()
		{
			return Cache[1467] ?? LoadString(1467, 38581, 11);
		}

		public static string CachedString1468()
		{
			return Cache[1468] ?? LoadString(1468, 38592, 34);
		}

		public static string CachedString1469()
		{
			return Cache[1469] ?? LoadString(1469, 38626, 22);
		}

		public static string CachedString1470()
		{
			return Cache[1470] ?? LoadString(1470, 38648, 9);
		}

		public static string CachedString1471()
		{
			// 118 positions from 38657, ending just before 38775, where entry 1472 begins.
			return Cache[1471] ?? LoadString(1471, 38657, 118);
		}

		public static string CachedString1472()
		{
			// 38775 + 58 = 38833, the start of entry 1473.
			return Cache[1472] ?? LoadString(1472, 38775, 58);
		}

		public static string CachedString1473()
		{
			return Cache[1473] ?? LoadString(1473, 38833, 28);
		}

		public static string CachedString1474()
		{
			return Cache[1474] ?? LoadString(1474, 38861, 17);
		}

		public static string CachedString1475()
		{
			return Cache[1475] ?? LoadString(1475, 38878, 17);
		}

		public static string CachedString1476()
		{
			return Cache[1476] ?? LoadString(1476, 38895, 12);
		}

		public static string CachedString1477()
		{
			// 131 positions: 38907 + 131 = 39038, the start of entry 1478.
			return Cache[1477] ?? LoadString(1477, 38907, 131);
		}

		public static string CachedString1478()
		{
			return Cache[1478] ?? LoadString(1478, 39038, 15);
		}

		public static string CachedString1479()
		{
			return Cache[1479] ?? LoadString(1479, 39053, 24);
		}

		public static string CachedString1480()
		{
			return Cache[1480] ?? LoadString(1480, 39077, 8);
		}

		public static string CachedString1481()
		{
			return Cache[1481] ?? LoadString(1481, 39085, 8);
		}

		public static string CachedString1482()
		{
			return Cache[1482] ?? LoadString(1482, 39093, 6);
		}

		public static string CachedString1483()
		{
			return Cache[1483] ?? LoadString(1483, 39099, 17);
		}

		public static string CachedString1484()
		{
			return Cache[1484] ?? LoadString(1484, 39116, 18);
		}

		public static string CachedString1485()
		{
			return Cache[1485] ?? LoadString(1485, 39134, 10);
		}

		public static string CachedString1486()
		{
			return Cache[1486] ?? LoadString(1486, 39144, 19);
		}

		public static string CachedString1487()
		{
			return Cache[1487] ?? LoadString(1487, 39163, 12);
		}

		public static string CachedString1488()
		{
			// A 7-position slice at 39175, so entry 1489 starts at 39182.
			return Cache[1488] ?? LoadString(1488, 39175, 7);
		}

		public static string CachedString1489()
		{
			return Cache[1489] ?? LoadString(1489, 39182, 43);
		}

		public static string CachedString1490()
		{
			// 119 positions from 39225, giving 39344 for entry 1491.
			return Cache[1490] ?? LoadString(1490, 39225, 119);
		}

		public static string CachedString1491()
		{
			// The second-longest slice here, 249 positions from 39344. It ends just before 39593,
			// where entry 1492 starts.
			return Cache[1491] ?? LoadString(1491, 39344, 249);
		}

		public static string CachedString1492()
		{
			return Cache[1492] ?? LoadString(1492, 39593, 14);
		}

		public static string CachedString1493()
		{
			// 5 positions at 39607, so entry 1494 starts at 39612.
			return Cache[1493] ?? LoadString(1493, 39607, 5);
		}

		public static string CachedString1494()
		{
			return Cache[1494] ?? LoadString(1494, 39612, 14);
		}

		public static string CachedString1495()
		{
			return Cache[1495] ?? LoadString(1495, 39626, 10);
		}

		public static string CachedString1496()
		{
			return Cache[1496] ?? LoadString(1496, 39636, 35);
		}

		public static string CachedString1497()
		{
			return Cache[1497] ?? LoadString(1497, 39671, 9);
		}

		public static string CachedString1498()
		{
			return Cache[1498] ?? LoadString(1498, 39680, 13);
		}

		public static string CachedString1499()
		{
			return Cache[1499] ?? LoadString(1499, 39693, 11);
		}

		public static string CachedString1500()
		{
			return Cache[1500] ?? LoadString(1500, 39704, 21);
		}

		public static string CachedString1501()
		{
			return Cache[1501] ?? LoadString(1501, 39725, 28);
		}

		public static string CachedString1502()
		{
			return Cache[1502] ?? LoadString(1502, 39753, 8);
		}

		public static string CachedString1503()
		{
			// 39761 + 45 = 39806, the start of entry 1504.
			return Cache[1503] ?? LoadString(1503, 39761, 45);
		}

		public static string CachedString1504()
		{
			return Cache[1504] ?? LoadString(1504, 39806, 21);
		}

		public static string CachedString1505()
		{
			return Cache[1505] ?? LoadString(1505, 39827, 11);
		}

		public static string CachedString1506()
		{
			return Cache[1506] ?? LoadString(1506, 39838, 13);
		}

		public static string CachedString1507()
		{
			return Cache[1507] ?? LoadString(1507, 39851, 31);
		}

		public static string CachedString1508()
		{
			return Cache[1508] ?? LoadString(1508, 39882, 28);
		}

		public static string CachedString1509()
		{
			return Cache[1509] ?? LoadString(1509, 39910, 24);
		}

		public static string CachedString1510()
		{
			return Cache[1510] ?? LoadString(1510, 39934, 6);
		}

		public static string CachedString1511()
		{
			return Cache[1511] ?? LoadString(1511, 39940, 10);
		}

		public static string CachedString1512()
		{
			return Cache[1512] ?? LoadString(1512, 39950, 13);
		}

		public static string CachedString1513()
		{
			return Cache[1513] ?? LoadString(1513, 39963, 21);
		}

		public static string CachedString1514()
		{
			return Cache[1514] ?? LoadString(1514, 39984, 22);
		}

		public static string CachedString1515()
		{
			return Cache[1515] ?? LoadString(1515, 40006, 18);
		}

		public static string CachedString1516()
		{
			return Cache[1516] ?? LoadString(1516, 40024, 34);
		}

		public static string CachedString1517()
		{
			return Cache[1517] ?? LoadString(1517, 40058, 18);
		}

		public static string CachedString1518()
		{
			return Cache[1518] ?? LoadString(1518, 40076, 18);
		}

		public static string CachedString1519()
		{
			return Cache[1519] ?? LoadString(1519, 40094, 7);
		}

		public static string CachedString1520()
		{
			return Cache[1520] ?? LoadString(1520, 40101, 41);
		}

		public static string CachedString1521()
		{
			return Cache[1521] ?? LoadString(1521, 40142, 16);
		}

		public static string CachedString1522()
		{
			// Entries 1522 and 1523 span 54 and 55 positions, at 40158 and 40212. The pair ends at
			// 40267, entry 1524's start.
			return Cache[1522] ?? LoadString(1522, 40158, 54);
		}

		public static string CachedString1523()
		{
			return Cache[1523] ?? LoadString(1523, 40212, 55);
		}

		public static string CachedString1524()
		{
			return Cache[1524] ?? LoadString(1524, 40267, 8);
		}

		public static string CachedString1525()
		{
			return Cache[1525] ?? LoadString(1525, 40275, 38);
		}

		public static string CachedString1526()
		{
			return Cache[1526] ?? LoadString(1526, 40313, 32);
		}

		public static string CachedString1527()
		{
			return Cache[1527] ?? LoadString(1527, 40345, 16);
		}

		public static string CachedString1528()
		{
			return Cache[1528] ?? LoadString(1528, 40361, 9);
		}

		public static string CachedString1529()
		{
			return Cache[1529] ?? LoadString(1529, 40370, 15);
		}

		public static string CachedString1530()
		{
			return Cache[1530] ?? LoadString(1530, 40385, 10);
		}

		public static string CachedString1531()
		{
			return Cache[1531] ?? LoadString(1531, 40395, 13);
		}

		public static string CachedString1532()
		{
			return Cache[1532] ?? LoadString(1532, 40408, 21);
		}

		public static string CachedString1533()
		{
			return Cache[1533] ?? LoadString(1533, 40429, 31);
		}

		public static string CachedString1534()
		{
			return Cache[1534] ?? LoadString(1534, 40460, 19);
		}

		public static string CachedString1535()
		{
			return Cache[1535] ?? LoadString(1535, 40479, 11);
		}

		public static string CachedString1536()
		{
			return Cache[1536] ?? LoadString(1536, 40490, 15);
		}

		public static string CachedString1537()
		{
			return Cache[1537] ?? LoadString(1537, 40505, 13);
		}

		public static string CachedString1538()
		{
			return Cache[1538] ?? LoadString(1538, 40518, 18);
		}

		public static string CachedString1539()
		{
			// 163 positions from 40536, ending at 40699, where entry 1540 begins.
			return Cache[1539] ?? LoadString(1539, 40536, 163);
		}

		public static string CachedString1540()
		{
			// 179 positions from 40699, so entry 1541 starts at 40878.
			return Cache[1540] ?? LoadString(1540, 40699, 179);
		}

		public static string CachedString1541()
		{
			return Cache[1541] ?? LoadString(1541, 40878, 8);
		}

		public static string CachedString1542()
		{
			return Cache[1542] ?? LoadString(1542, 40886, 10);
		}

		public static string CachedString1543()
		{
			return Cache[1543] ?? LoadString(1543, 40896, 27);
		}

		public static string CachedString1544()
		{
			// Entries 1544 and 1545 both span 169 positions: 40923 + 169 = 41092, and 41092 + 169
			// = 41261. Each reads its own slice despite the equal length.
			return Cache[1544] ?? LoadString(1544, 40923, 169);
		}

		public static string CachedString1545()
		{
			return Cache[1545] ?? LoadString(1545, 41092, 169);
		}

		public static string CachedString1546()
		{
			return Cache[1546] ?? LoadString(1546, 41261, 10);
		}

		public static string CachedString1547()
		{
			return Cache[1547] ?? LoadString(1547, 41271, 10);
		}

		public static string CachedString1548()
		{
			return Cache[1548] ?? LoadString(1548, 41281, 13);
		}

		public static string CachedString1549()
		{
			return Cache[1549] ?? LoadString(1549, 41294, 21);
		}

		public static string CachedString1550()
		{
			// Entries 1550 and 1551 are back-to-back 37-position slices at 41315 and 41352. They
			// end at 41389, the start of entry 1552.
			return Cache[1550] ?? LoadString(1550, 41315, 37);
		}

		public static string CachedString1551()
		{
			return Cache[1551] ?? LoadString(1551, 41352, 37);
		}

		public static string CachedString1552()
		{
			return Cache[1552] ?? LoadString(1552, 41389, 15);
		}

		public static string CachedString1553()
		{
			return Cache[1553] ?? LoadString(1553, 41404, 29);
		}

		public static string CachedString1554()
		{
			return Cache[1554] ?? LoadString(1554, 41433, 26);
		}

		public static string CachedString1555()
		{
			return Cache[1555] ?? LoadString(1555, 41459, 14);
		}

		public static string CachedString1556()
		{
			// 70 positions from 41473, giving 41543 for entry 1557.
			return Cache[1556] ?? LoadString(1556, 41473, 70);
		}

		public static string CachedString1557()
		{
			return Cache[1557] ?? LoadString(1557, 41543, 12);
		}

		public static string CachedString1558()
		{
			return Cache[1558] ?? LoadString(1558, 41555, 17);
		}

		public static string CachedString1559()
		{
			return Cache[1559] ?? LoadString(1559, 41572, 15);
		}

		public static string CachedString1560()
		{
			return Cache[1560] ?? LoadString(1560, 41587, 12);
		}

		public static string CachedString1561()
		{
			return Cache[1561] ?? LoadString(1561, 41599, 12);
		}

		public static string CachedString1562()
		{
			return Cache[1562] ?? LoadString(1562, 41611, 16);
		}

		public static string CachedString1563()
		{
			return Cache[1563] ?? LoadString(1563, 41627, 11);
		}

		public static string CachedString1564()
		{
			return Cache[1564] ?? LoadString(1564, 41638, 15);
		}

		public static string CachedString1565()
		{
			return Cache[1565] ?? LoadString(1565, 41653, 37);
		}

		public static string CachedString1566()
		{
			return Cache[1566] ?? LoadString(1566, 41690, 28);
		}

		public static string CachedString1567()
		{
			return Cache[1567] ?? LoadString(1567, 41718, 69);
		}

		public static string CachedString1568()
		{
			return Cache[1568] ?? LoadString(1568, 41787, 12);
		}

		public static string CachedString1569()
		{
			// 41799 + 75 = 41874, the start of entry 1570.
			return Cache[1569] ?? LoadString(1569, 41799, 75);
		}

		public static string CachedString1570()
		{
			return Cache[1570] ?? LoadString(1570, 41874, 17);
		}

		public static string CachedString1571()
		{
			return Cache[1571] ?? LoadString(1571, 41891, 10);
		}

		public static string CachedString1572()
		{
			// Entries 1571 to 1573 are three 10-position slices at 41891, 41901 and 41911. The
			// chain resumes at 41921 with entry 1574.
			return Cache[1572] ?? LoadString(1572, 41901, 10);
		}

		public static string CachedString1573()
		{
			return Cache[1573] ?? LoadString(1573, 41911, 10);
		}

		public static string CachedString1574()
		{
			return Cache[1574] ?? LoadString(1574, 41921, 25);
		}

		public static string CachedString1575()
		{
			return Cache[1575] ?? LoadString(1575, 41946, 13);
		}

		public static string CachedString1576()
		{
			return Cache[1576] ?? LoadString(1576, 41959, 20);
		}

		public static string CachedString1577()
		{
			return Cache[1577] ?? LoadString(1577, 41979, 10);
		}

		public static string CachedString1578()
		{
			return Cache[1578] ?? LoadString(1578, 41989, 21);
		}

		public static string CachedString1579()
		{
			return Cache[1579] ?? LoadString(1579, 42010, 23);
		}

		public static string CachedString1580()
		{
			return Cache[1580] ?? LoadString(1580, 42033, 34);
		}

		public static string CachedString1581()
		{
			return Cache[1581] ?? LoadString(1581, 42067, 24);
		}

		public static string CachedString1582()
		{
			return Cache[1582] ?? LoadString(1582, 42091, 26);
		}

		public static string CachedString1583()
		{
			return Cache[1583] ?? LoadString(1583, 42117, 13);
		}

		public static string CachedString1584()
		{
			return Cache[1584] ?? LoadString(1584, 42130, 17);
		}

		public static string CachedString1585()
		{
			return Cache[1585] ?? LoadString(1585, 42147, 9);
		}

		public static string CachedString1586()
		{
			return Cache[1586] ?? LoadString(1586, 42156, 22);
		}

		public static string CachedString1587()
		{
			// 160 positions from 42178, ending just before 42338, where entry 1588 starts.
			return Cache[1587] ?? LoadString(1587, 42178, 160);
		}

		public static string CachedString1588()
		{
			return Cache[1588] ?? LoadString(1588, 42338, 54);
		}

		public static string CachedString1589()
		{
			return Cache[1589] ?? LoadString(1589, 42392, 23);
		}

		public static string CachedString1590()
		{
			return Cache[1590] ?? LoadString(1590, 42415, 23);
		}

		public static string CachedString1591()
		{
			return Cache[1591] ?? LoadString(1591, 42438, 17);
		}

		public static string CachedString1592()
		{
			// Entries 1592 and 1593 are 3-position slices at 42455 and 42458. Entry 1594 therefore
			// starts at 42461.
			return Cache[1592] ?? LoadString(1592, 42455, 3);
		}

		public static string CachedString1593()
		{
			return Cache[1593] ?? LoadString(1593, 42458, 3);
		}

		public static string CachedString1594()
		{
			return Cache[1594] ?? LoadString(1594, 42461, 10);
		}

		public static string CachedString1595()
		{
			return Cache[1595] ?? LoadString(1595, 42471, 19);
		}

		public static string CachedString1596()
		{
			return Cache[1596] ?? LoadString(1596, 42490, 10);
		}

		public static string CachedString1597()
		{
			// 203 positions: 42500 + 203 = 42703, matching entry 1598's offset.
			return Cache[1597] ?? LoadString(1597, 42500, 203);
		}

		public static string CachedString1598()
		{
			return Cache[1598] ?? LoadString(1598, 42703, 19);
		}

		public static string CachedString1599()
		{
			return Cache[1599] ?? LoadString(1599, 42722, 13);
		}

		public static string CachedString1600()
		{
			return Cache[1600] ?? LoadString(1600, 42735, 12);
		}

		public static string CachedString1601()
		{
			return Cache[1601] ?? LoadString(1601, 42747, 21);
		}

		public static string CachedString1602()
		{
			return Cache[1602] ?? LoadString(1602, 42768, 10);
		}

		public static string CachedString1603()
		{
			return Cache[1603] ?? LoadString(1603, 42778, 23);
		}

		public static string CachedString1604()
		{
			return Cache[1604] ?? LoadString(1604, 42801, 14);
		}

		public static string CachedString1605()
		{
			return Cache[1605] ?? LoadString(1605, 42815, 8);
		}

		public static string CachedString1606()
		{
			return Cache[1606] ?? LoadString(1606, 42823, 14);
		}

		public static string CachedString1607()
		{
			return Cache[1607] ?? LoadString(1607, 42837, 10);
		}

		public static string CachedString1608()
		{
			return Cache[1608] ?? LoadString(1608, 42847, 15);
		}

		public static string CachedString1609()
		{
			return Cache[1609] ?? LoadString(1609, 42862, 41);
		}

		public static string CachedString1610()
		{
			return Cache[1610] ?? LoadString(1610, 42903, 14);
		}

		public static string CachedString1611()
		{
			return Cache[1611] ?? LoadString(1611, 42917, 11);
		}

		public static string CachedString1612()
		{
			return Cache[1612] ?? LoadString(1612, 42928, 12);
		}

		public static string CachedString1613()
		{
			return Cache[1613] ?? LoadString(1613, 42940, 12);
		}

		public static string CachedString1614()
		{
			return Cache[1614] ?? LoadString(1614, 42952, 43);
		}

		public static string CachedString1615()
		{
			return Cache[1615] ?? LoadString(1615, 42995, 17);
		}

		public static string CachedString1616()
		{
			return Cache[1616] ?? LoadString(1616, 43012, 33);
		}

		public static string CachedString1617()
		{
			// 43045 + 47 = 43092, the start of entry 1618.
			return Cache[1617] ?? LoadString(1617, 43045, 47);
		}

		public static string CachedString1618()
		{
			return Cache[1618] ?? LoadString(1618, 43092, 23);
		}

		public static string CachedString1619()
		{
			return Cache[1619] ?? LoadString(1619, 43115, 25);
		}

		public static string CachedString1620()
		{
			return Cache[1620] ?? LoadString(1620, 43140, 15);
		}

		public static string CachedString1621()
		{
			return Cache[1621] ?? LoadString(1621, 43155, 19);
		}

		public static string CachedString1622()
		{
			return Cache[1622] ?? LoadString(1622, 43174, 13);
		}

		public static string CachedString1623()
		{
			return Cache[1623] ?? LoadString(1623, 43187, 16);
		}

		public static string CachedString1624()
		{
			return Cache[1624] ?? LoadString(1624, 43203, 22);
		}

		public static string CachedString1625()
		{
			return Cache[1625] ?? LoadString(1625, 43225, 22);
		}

		public static string CachedString1626()
		{
			return Cache[1626] ?? LoadString(1626, 43247, 13);
		}

		public static string CachedString1627()
		{
			return Cache[1627] ?? LoadString(1627, 43260, 28);
		}

		public static string CachedString1628()
		{
			return Cache[1628] ?? LoadString(1628, 43288, 15);
		}

		public static string CachedString1629()
		{
			return Cache[1629] ?? LoadString(1629, 43303, 6);
		}

		public static string CachedString1630()
		{
			return Cache[1630] ?? LoadString(1630, 43309, 18);
		}

		public static string CachedString1631()
		{
			return Cache[1631] ?? LoadString(1631, 43327, 14);
		}

		public static string CachedString1632()
		{
			// 240 positions from 43341, so entry 1633 begins at 43581.
			return Cache[1632] ?? LoadString(1632, 43341, 240);
		}

		public static string CachedString1633()
		{
			return Cache[1633] ?? LoadString(1633, 43581, 16);
		}

		public static string CachedString1634()
		{
			return Cache[1634] ?? LoadString(1634, 43597, 16);
		}

		public static string CachedString1635()
		{
			return Cache[1635] ?? LoadString(1635, 43613, 10);
		}

		public static string CachedString1636()
		{
			return Cache[1636] ?? LoadString(1636, 43623, 10);
		}

		public static string CachedString1637()
		{
			return Cache[1637] ?? LoadString(1637, 43633, 17);
		}

		public static string CachedString1638()
		{
			return Cache[1638] ?? LoadString(1638, 43650, 8);
		}

		public static string CachedString1639()
		{
			return Cache[1639] ?? LoadString(1639, 43658, 19);
		}

		public static string CachedString1640()
		{
			return Cache[1640] ?? LoadString(1640, 43677, 10);
		}

		public static string CachedString1641()
		{
			// A 3-position slice at 43687, giving 43690 for entry 1642.
			return Cache[1641] ?? LoadString(1641, 43687, 3);
		}

		public static string CachedString1642()
		{
			return Cache[1642] ?? LoadString(1642, 43690, 8);
		}

		public static string CachedString1643()
		{
			return Cache[1643] ?? LoadString(1643, 43698, 17);
		}

		public static string CachedString1644()
		{
			return Cache[1644] ?? LoadString(1644, 43715, 27);
		}

		public static string CachedString1645()
		{
			return Cache[1645] ?? LoadString(1645, 43742, 6);
		}

		public static string CachedString1646()
		{
			return Cache[1646] ?? LoadString(1646, 43748, 15);
		}

		public static string CachedString1647()
		{
			return Cache[1647] ?? LoadString(1647, 43763, 5);
		}

		public static string CachedString1648()
		{
			return Cache[1648] ?? LoadString(1648, 43768, 9);
		}

		public static string CachedString1649()
		{
			return Cache[1649] ?? LoadString(1649, 43777, 8);
		}

		public static string CachedString1650()
		{
			return Cache[1650] ?? LoadString(1650, 43785, 13);
		}

		public static string CachedString1651()
		{
			return Cache[1651] ?? LoadString(1651, 43798, 4);
		}

		public static string CachedString1652()
		{
			return Cache[1652] ?? LoadString(1652, 43802, 22);
		}

		public static string CachedString1653()
		{
			return Cache[1653] ?? LoadString(1653, 43824, 10);
		}

		public static string CachedString1654()
		{
			return Cache[1654] ?? LoadString(1654, 43834, 11);
		}

		public static string CachedString1655()
		{
			return Cache[1655] ?? LoadString(1655, 43845, 18);
		}

		public static string CachedString1656()
		{
			return Cache[1656] ?? LoadString(1656, 43863, 38);
		}

		public static string CachedString1657()
		{
			return Cache[1657] ?? LoadString(1657, 43901, 17);
		}

		public static string CachedString1658()
		{
			return Cache[1658] ?? LoadString(1658, 43918, 17);
		}

		public static string CachedString1659()
		{
			// 212 positions from 43935, ending just before 44147, the start of entry 1660.
			return Cache[1659] ?? LoadString(1659, 43935, 212);
		}

		public static string CachedString1660()
		{
			return Cache[1660] ?? LoadString(1660, 44147, 13);
		}

		public static string CachedString1661()
		{
			return Cache[1661] ?? LoadString(1661, 44160, 14);
		}

		public static string CachedString1662()
		{
			return Cache[1662] ?? LoadString(1662, 44174, 12);
		}

		public static string CachedString1663()
		{
			return Cache[1663] ?? LoadString(1663, 44186, 8);
		}

		public static string CachedString1664()
		{
			return Cache[1664] ?? LoadString(1664, 44194, 19);
		}

		public static string CachedString1665()
		{
			// 44213 + 48 = 44261, the start of entry 1666.
			return Cache[1665] ?? LoadString(1665, 44213, 48);
		}

		public static string CachedString1666()
		{
			return Cache[1666] ?? LoadString(1666, 44261, 13);
		}

		public static string CachedString1667()
		{
			return Cache[1667] ?? LoadString(1667, 44274, 19);
		}

		public static string CachedString1668()
		{
			return Cache[1668] ?? LoadString(1668, 44293, 12);
		}

		public static string CachedString1669()
		{
			return Cache[1669] ?? LoadString(1669, 44305, 15);
		}

		public static string CachedString1670()
		{
			return Cache[1670] ?? LoadString(1670, 44320, 14);
		}

		public static string CachedString1671()
		{
			return Cache[1671] ?? LoadString(1671, 44334, 18);
		}

		public static string CachedString1672()
		{
			return Cache[1672] ?? LoadString(1672, 44352, 11);
		}

		public static string CachedString1673()
		{
			return Cache[1673] ?? LoadString(1673, 44363, 17);
		}

		public static string CachedString1674()
		{
			return Cache[1674] ?? LoadString(1674, 44380, 6);
		}

		public static string CachedString1675()
		{
			return Cache[1675] ?? LoadString(1675, 44386, 19);
		}

		public static string CachedString1676()
		{
			return Cache[1676] ?? LoadString(1676, 44405, 32);
		}

		public static string CachedString1677()
		{
			return Cache[1677] ?? LoadString(1677, 44437, 24);
		}

		public static string CachedString1678()
		{
			return Cache[1678] ?? LoadString(1678, 44461, 7);
		}

		public static string CachedString1679()
		{
			return Cache[1679] ?? LoadString(1679, 44468, 15);
		}

		public static string CachedString1680()
		{
			return Cache[1680] ?? LoadString(1680, 44483, 19);
		}

		public static string CachedString1681()
		{
			return Cache[1681] ?? LoadString(1681, 44502, 16);
		}

		public static string CachedString1682()
		{
			return Cache[1682] ?? LoadString(1682, 44518, 12);
		}

		public static string CachedString1683()
		{
			return Cache[1683] ?? LoadString(1683, 44530, 12);
		}

		public static string CachedString1684()
		{
			// Entries 1684 and 1685 span 67 and 69 positions, at 44542 and 44609. Together they
			// end at 44678, where entry 1686 starts.
			return Cache[1684] ?? LoadString(1684, 44542, 67);
		}

		public static string CachedString1685()
		{
			return Cache[1685] ?? LoadString(1685, 44609, 69);
		}

		public static string CachedString1686()
		{
			return Cache[1686] ?? LoadString(1686, 44678, 48);
		}

		public static string CachedString1687()
		{
			return Cache[1687] ?? LoadString(1687, 44726, 13);
		}

		public static string CachedString1688()
		{
			return Cache[1688] ?? LoadString(1688, 44739, 10);
		}

		public static string CachedString1689()
		{
			return Cache[1689] ?? LoadString(1689, 44749, 12);
		}

		public static string CachedString1690()
		{
			return Cache[1690] ?? LoadString(1690, 44761, 13);
		}

		public static string CachedString1691()
		{
			return Cache[1691] ?? LoadString(1691, 44774, 34);
		}

		public static string CachedString1692()
		{
			return Cache[1692] ?? LoadString(1692, 44808, 68);
		}

		public static string CachedString1693()
		{
			// 100 positions from 44876, so entry 1694 starts at 44976.
			return Cache[1693] ?? LoadString(1693, 44876, 100);
		}

		public static string CachedString1694()
		{
			return Cache[1694] ?? LoadString(1694, 44976, 8);
		}

		public static string CachedString1695()
		{
			return Cache[1695] ?? LoadString(1695, 44984, 4);
		}

		public static string CachedString1696()
		{
			return Cache[1696] ?? LoadString(1696, 44988, 8);
		}

		public static string CachedString1697()
		{
			return Cache[1697] ?? LoadString(1697, 44996, 45);
		}

		public static string CachedString1698()
		{
			return Cache[1698] ?? LoadString(1698, 45041, 22);
		}

		public static string CachedString1699()
		{
			return Cache[1699] ?? LoadString(1699, 45063, 12);
		}

		public static string CachedString1700()
		{
			return Cache[1700] ?? LoadString(1700, 45075, 15);
		}

		public static string CachedString1701()
		{
			return Cache[1701] ?? LoadString(1701, 45090, 9);
		}

		public static string CachedString1702()
		{
			return Cache[1702] ?? LoadString(1702, 45099, 6);
		}

		public static string CachedString1703()
		{
			return Cache[1703] ?? LoadString(1703, 45105, 10);
		}

		public static string CachedString1704()
		{
			return Cache[1704] ?? LoadString(1704, 45115, 19);
		}

		public static string CachedString1705()
		{
			return Cache[1705] ?? LoadString(1705, 45134, 23);
		}

		public static string CachedString1706()
		{
			// Entries 1706 and 1707 are 4-position slices at 45157 and 45161. The next start is
			// 45165.
			return Cache[1706] ?? LoadString(1706, 45157, 4);
		}

		public static string CachedString1707()
		{
			return Cache[1707] ?? LoadString(1707, 45161, 4);
		}

		public static string CachedString1708()
		{
			return Cache[1708] ?? LoadString(1708, 45165, 14);
		}

		public static string CachedString1709()
		{
			return Cache[1709] ?? LoadString(1709, 45179, 11);
		}

		public static string CachedString1710()
		{
			return Cache[1710] ?? LoadString(1710, 45190, 26);
		}

		public static string CachedString1711()
		{
			return Cache[1711] ?? LoadString(1711, 45216, 22);
		}

		public static string CachedString1712()
		{
			return Cache[1712] ?? LoadString(1712, 45238, 17);
		}

		public static string CachedString1713()
		{
			return Cache[1713] ?? LoadString(1713, 45255, 17);
		}

		public static string CachedString1714()
		{
			return Cache[1714] ?? LoadString(1714, 45272, 13);
		}

		public static string CachedString1715()
		{
			return Cache[1715] ?? LoadString(1715, 45285, 13);
		}

		public static string CachedString1716()
		{
			return Cache[1716] ?? LoadString(1716, 45298, 14);
		}

		/// <summary>
		/// The last entry in this run is 1717, the highest index any accessor here passes to Cache
		/// or LoadString.
		/// </summary>
		public static string CachedString1717()
		{
			// 45312 + 4 = 45316 closes the chain. Across the 335 entries, the lengths sum to 45316
			// − 36329 = 8987 positions.
			return Cache[1717] ?? LoadString(1717, 45312, 4);
		}
	}
}
