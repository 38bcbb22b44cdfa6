// Generated from the call sites: the getters the desktop calls that the table did not declare.
// Each takes the index its name gives (base-26 of the name minus base-26 of lzq); the table's
// data is not in this repository, so offset and length are 0. The static constructor gives lzo a
// marker per slot ("[" + index + "]"), the zero-length entry maq the empty string, and lzn an empty
// array, so lzp is never reached.
namespace d {

internal partial class api {
    /// <summary>
    /// The runtime runs this body once, before the first access to any static member of api, and
    /// concurrent first callers wait for it to finish, so every getter below reads a fully filled
    /// lzo. C# allows one static constructor per class across all partial parts, so startup work
    /// for api belongs in this body. Static field initializers from any part run before it, so the
    /// values assigned here are the ones the getters see.
    /// </summary>
    static api() {
        // The collection expression [] takes its type from lzn's declared type and adds no
        // elements, so lzn starts empty, and this constructor adds nothing to it.
        lzn = [];
        // 3685 is one more than the highest slot any getter here reads. For rli, r=17, l=11 and
        // i=8, so 17 × 676 + 11 × 26 + 8 = 11786. For lzq, 11 × 676 + 25 × 26 + 16 = 8102. 11786 −
        // 8102 = 3684. A getter for a later name, such as rlj at 3685, would throw
        // IndexOutOfRangeException unless this length grew to match.
        lzo = new string[3685];
        // The loop writes each slot's own index in brackets, so slot 0 holds "[0]" and slot 705
        // holds "[705]". No slot stays null after the loop, so the left operand of each getter's
        // ?? is the one returned, and the marker a screen shows names the slot the caller read.
        for (var i = 0; i < lzo.Length; i++) lzo[i] = "[" + i + "]";
        // This assignment must come after the loop, which would otherwise overwrite slot 26 with
        // "[26]". The index checks out: m=12, a=0, q=16 gives 12 × 676 + 0 × 26 + 16 = 8128, and
        // 8128 − 8102 = 26.
        lzo[26] = ""; // maq (lzp(26, 258, 0)): the table's one zero-length entry, the empty string
    }
    /// <summary>
    /// n=13, a=0, t=19 give 13 × 676 + 0 + 19 = 8807, and 8807 − 8102 = 705. Every name starting
    /// with n shares the base 13 × 676 − 8102 = 686, so an n getter reads slot 686 + 26 × middle
    /// letter + last letter. After the constructor's fill, this getter returns "[705]".
    /// </summary>
    public static string nat() {
        return lzo[705] ?? lzp(705, 0, 0);
    }
    /// <summary>
    /// 686 + 0 + 22 = 708. The same rule gives slots 706 and 707 to nau and nav. No getter here
    /// reads them, so their markers sit in lzo unread by this file.
    /// </summary>
    public static string naw() {
        return lzo[708] ?? lzp(708, 0, 0);
    }
    /// <summary>
    /// Methods in this file are sorted by name, and because the rule is order-preserving, slots
    /// rise down the file: nax at 709 follows naw at 708. A new getter belongs where its name
    /// sorts.
    /// </summary>
    public static string nax() {
        return lzo[709] ?? lzp(709, 0, 0);
    }
    /// <summary>
    /// Slot 710 is five past nat's 705 because y is five letters after t. Under one middle letter,
    /// each step in the last letter is one step in the slot.
    /// </summary>
    public static string nay() {
        return lzo[710] ?? lzp(710, 0, 0);
    }
    /// <summary>
    /// 686 + 0 + 25 = 711 is the highest slot whose middle letter is a. The next name rolls the
    /// middle letter over.
    /// </summary>
    public static string naz() {
        return lzo[711] ?? lzp(711, 0, 0);
    }
    /// <summary>
    /// This is the base-26 carry: nba is 686 + 1 × 26 + 0 = 712, one past naz's 711. The index
    /// keeps rising by one across every z-to-a step, as nbz at 737 and nca at 738 show again below.
    /// </summary>
    public static string nba() {
        return lzo[712] ?? lzp(712, 0, 0);
    }
    /// <summary>
    /// 686 + 26 + 3 = 715. nbb and nbc, at 713 and 714, have no getter in this file.
    /// </summary>
    public static string nbd() {
        return lzo[715] ?? lzp(715, 0, 0);
    }
    public static string nbe() {
        return lzo[716] ?? lzp(716, 0, 0);
    }
    /// <summary>
    /// 686 + 26 + 8 = 720, skipping slots 717 to 719, which belong to nbf, nbg and nbh.
    /// </summary>
    public static string nbi() {
        return lzo[720] ?? lzp(720, 0, 0);
    }
    public static string nbl() {
        return lzo[723] ?? lzp(723, 0, 0);
    }
    public static string nbm() {
        return lzo[724] ?? lzp(724, 0, 0);
    }
    public static string nbo() {
        return lzo[726] ?? lzp(726, 0, 0);
    }
    /// <summary>
    /// Each getter writes its slot number twice, once as the array index and once as lzp's first
    /// argument. The two must change together, or the fallback would be handed a different number
    /// from the slot it replaces.
    /// </summary>
    public static string nbp() {
        return lzo[727] ?? lzp(727, 0, 0);
    }
    /// <summary>
    /// These methods take no arguments and change no state. Only lzo is read, so callers can use
    /// them in any order and any number of times.
    /// </summary>
    public static string nbq() {
        return lzo[728] ?? lzp(728, 0, 0);
    }
    public static string nbr() {
        return lzo[729] ?? lzp(729, 0, 0);
    }
    /// <summary>
    /// 686 + 26 + 25 = 737 is the last slot under middle letter b. Slots 730 to 736, nbs to nby,
    /// have no getter here.
    /// </summary>
    public static string nbz() {
        return lzo[737] ?? lzp(737, 0, 0);
    }
    /// <summary>
    /// 686 + 2 × 26 + 0 = 738 sits directly after nbz's 737 because of the carry, so nbz and nca
    /// are neighbours in lzo despite the change of middle letter.
    /// </summary>
    public static string nca() {
        return lzo[738] ?? lzp(738, 0, 0);
    }
    public static string ncc() {
        return lzo[740] ?? lzp(740, 0, 0);
    }
    public static string ncf() {
        return lzo[743] ?? lzp(743, 0, 0);
    }
    public static string nch() {
        return lzo[745] ?? lzp(745, 0, 0);
    }
    public static string ncj() {
        return lzo[747] ?? lzp(747, 0, 0);
    }
    public static string nck() {
        return lzo[748] ?? lzp(748, 0, 0);
    }
    public static string ncl() {
        return lzo[749] ?? lzp(749, 0, 0);
    }
    public static string ncq() {
        return lzo[754] ?? lzp(754, 0, 0);
    }
    public static string ncr() {
        return lzo[755] ?? lzp(755, 0, 0);
    }
    public static string ncs() {
        return lzo[756] ?? lzp(756, 0, 0);
    }
    /// <summary>
    /// 686 + 52 + 24 = 762. This leaves 757 to 761, nct to ncx, unread by this file.
    /// </summary>
    public static string ncy() {
        return lzo[762] ?? lzp(762, 0, 0);
    }
    /// <summary>
    /// Middle letter d adds 3 × 26 = 78, so 686 + 78 + 2 = 766 and the getter returns "[766]".
    /// </summary>
    public static string ndc() {
        return lzo[766] ?? lzp(766, 0, 0);
    }
    /// <summary>
    /// 686 + 78 + 13 = 777. ndt below is 686 + 78 + 19 = 783.
    /// </summary>
    public static string ndn() {
        return lzo[777] ?? lzp(777, 0, 0);
    }
    public static string ndt() {
        return lzo[783] ?? lzp(783, 0, 0);
    }
    /// <summary>
    /// Middle letter e adds 4 × 26 = 104, so 686 + 104 + 1 = 791. nef, nen and nes follow at 795,
    /// 803 and 808.
    /// </summary>
    public static string neb() {
        return lzo[791] ?? lzp(791, 0, 0);
    }
    public static string nef() {
        return lzo[795] ?? lzp(795, 0, 0);
    }
    public static string nen() {
        return lzo[803] ?? lzp(803, 0, 0);
    }
    public static string nes() {
        return lzo[808] ?? lzp(808, 0, 0);
    }
    /// <summary>
    /// Middle letter f adds 130, so 686 + 130 + 5 = 821. nfm, nfu and nfv follow at 828, 836 and
    /// 837.
    /// </summary>
    public static string nff() {
        return lzo[821] ?? lzp(821, 0, 0);
    }
    public static string nfm() {
        return lzo[828] ?? lzp(828, 0, 0);
    }
    public static string nfu() {
        return lzo[836] ?? lzp(836, 0, 0);
    }
    public static string nfv() {
        return lzo[837] ?? lzp(837, 0, 0);
    }
    /// <summary>
    /// 686 + 6 × 26 + 0 = 842. ngb, at 843, is the one slot skipped before the long run that starts
    /// with ngc.
    /// </summary>
    public static string nga() {
        return lzo[842] ?? lzp(842, 0, 0);
    }
    /// <summary>
    /// 686 + 156 + 2 = 844 opens an unbroken run of 48 getters, ngc to nhx, reading slots 844 to
    /// 891. Within the run each name adds one, so any line can be checked against its neighbour.
    /// </summary>
    public static string ngc() {
        return lzo[844] ?? lzp(844, 0, 0);
    }
    public static string ngd() {
        return lzo[845] ?? lzp(845, 0, 0);
    }
    public static string nge() {
        return lzo[846] ?? lzp(846, 0, 0);
    }
    public static string ngf() {
        return lzo[847] ?? lzp(847, 0, 0);
    }
    public static string ngg() {
        return lzo[848] ?? lzp(848, 0, 0);
    }
    public static string ngh() {
        return lzo[849] ?? lzp(849, 0, 0);
    }
    public static string ngi() {
        return lzo[850] ?? lzp(850, 0, 0);
    }
    public static string ngj() {
        return lzo[851] ?? lzp(851, 0, 0);
    }
    public static string ngk() {
        return lzo[852] ?? lzp(852, 0, 0);
    }
    public static string ngl() {
        return lzo[853] ?? lzp(853, 0, 0);
    }
    public static string ngm() {
        return lzo[854] ?? lzp(854, 0, 0);
    }
    public static string ngn() {
        return lzo[855] ?? lzp(855, 0, 0);
    }
    /// <summary>
    /// 686 + 156 + 14 = 856. Each getter in this run returns its own bracketed number, here
    /// "[856]", since the constructor left none of these slots null.
    /// </summary>
    public static string ngo() {
        return lzo[856] ?? lzp(856, 0, 0);
    }
    public static string ngp() {
        return lzo[857] ?? lzp(857, 0, 0);
    }
    public static string ngq() {
        return lzo[858] ?? lzp(858, 0, 0);
    }
    public static string ngr() {
        return lzo[859] ?? lzp(859, 0, 0);
    }
    public static string ngs() {
        return lzo[860] ?? lzp(860, 0, 0);
    }
    public static string ngt() {
        return lzo[861] ?? lzp(861, 0, 0);
    }
    public static string ngu() {
        return lzo[862] ?? lzp(862, 0, 0);
    }
    public static string ngv() {
        return lzo[863] ?? lzp(863, 0, 0);
    }
    public static string ngw() {
        return lzo[864] ?? lzp(864, 0, 0);
    }
    public static string ngx() {
        return lzo[865] ?? lzp(865, 0, 0);
    }
    public static string ngy() {
        return lzo[866] ?? lzp(866, 0, 0);
    }
    public static string ngz() {
        return lzo[867] ?? lzp(867, 0, 0);
    }
    /// <summary>
    /// 686 + 7 × 26 + 0 = 868, one past ngz's 867, carrying into middle letter h within the same
    /// run.
    /// </summary>
    public static string nha() {
        return lzo[868] ?? lzp(868, 0, 0);
    }
    public static string nhb() {
        return lzo[869] ?? lzp(869, 0, 0);
    }
    public static string nhc() {
        return lzo[870] ?? lzp(870, 0, 0);
    }
    public static string nhd() {
        return lzo[871] ?? lzp(871, 0, 0);
    }
    public static string nhe() {
        return lzo[872] ?? lzp(872, 0, 0);
    }
    public static string nhf() {
        return lzo[873] ?? lzp(873, 0, 0);
    }
    public static string nhg() {
        return lzo[874] ?? lzp(874, 0, 0);
    }
    public static string nhh() {
        return lzo[875] ?? lzp(875, 0, 0);
    }
    public static string nhi() {
        return lzo[876] ?? lzp(876, 0, 0);
    }
    public static string nhj() {
        return lzo[877] ?? lzp(877, 0, 0);
    }
    public static string nhk() {
        return lzo[878] ?? lzp(878, 0, 0);
    }
    public static string nhl() {
        return lzo[879] ?? lzp(879, 0, 0);
    }
    public static string nhm() {
        return lzo[880] ?? lzp(880, 0, 0);
    }
    public static string nhn() {
        return lzo[881] ?? lzp(881, 0, 0);
    }
    public static string nho() {
        return lzo[882] ?? lzp(882, 0, 0);
    }
    public static string nhp() {
        return lzo[883] ?? lzp(883, 0, 0);
    }
    public static string nhq() {
        return lzo[884] ?? lzp(884, 0, 0);
    }
    public static string nhr() {
        return lzo[885] ?? lzp(885, 0, 0);
    }
    public static string nhs() {
        return lzo[886] ?? lzp(886, 0, 0);
    }
    public static string nht() {
        return lzo[887] ?? lzp(887, 0, 0);
    }
    public static string nhu() {
        return lzo[888] ?? lzp(888, 0, 0);
    }
    public static string nhv() {
        return lzo[889] ?? lzp(889, 0, 0);
    }
    public static string nhw() {
        return lzo[890] ?? lzp(890, 0, 0);
    }
    /// <summary>
    /// 686 + 182 + 23 = 891 ends the run. nin follows at 907, so slots 892 to 906, nhy to nim, are
    /// not read here.
    /// </summary>
    public static string nhx() {
        return lzo[891] ?? lzp(891, 0, 0);
    }
    /// <summary>
    /// 686 + 8 × 26 + 13 = 907 starts three consecutive slots, nin to nip, 907 to 909.
    /// </summary>
    public static string nin() {
        return lzo[907] ?? lzp(907, 0, 0);
    }
    public static string nio() {
        return lzo[908] ?? lzp(908, 0, 0);
    }
    public static string nip() {
        return lzo[909] ?? lzp(909, 0, 0);
    }
    /// <summary>
    /// 686 + 208 + 20 = 914. niv to niz and then nja fill the count from here to 920.
    /// </summary>
    public static string niu() {
        return lzo[914] ?? lzp(914, 0, 0);
    }
    /// <summary>
    /// 686 + 9 × 26 + 0 = 920 starts seven consecutive slots, nja to njg, 920 to 926.
    /// </summary>
    public static string nja() {
        return lzo[920] ?? lzp(920, 0, 0);
    }
    public static string njb() {
        return lzo[921] ?? lzp(921, 0, 0);
    }
    public static string njc() {
        return lzo[922] ?? lzp(922, 0, 0);
    }
    public static string njd() {
        return lzo[923] ?? lzp(923, 0, 0);
    }
    public static string nje() {
        return lzo[924] ?? lzp(924, 0, 0);
    }
    public static string njf() {
        return lzo[925] ?? lzp(925, 0, 0);
    }
    public static string njg() {
        return lzo[926] ?? lzp(926, 0, 0);
    }
    /// <summary>
    /// 686 + 234 + 12 = 932. The getter sits alone between the nja run and the njx run.
    /// </summary>
    public static string njm() {
        return lzo[932] ?? lzp(932, 0, 0);
    }
    /// <summary>
    /// 686 + 234 + 23 = 943 opens a five-getter run, njx to nkb, that carries into middle letter k
    /// at nka, 946.
    /// </summary>
    public static string njx() {
        return lzo[943] ?? lzp(943, 0, 0);
    }
    public static string njy() {
        return lzo[944] ?? lzp(944, 0, 0);
    }
    public static string njz() {
        return lzo[945] ?? lzp(945, 0, 0);
    }
    /// <summary>
    /// 686 + 10 × 26 + 0 = 946, the carry inside the run that began at njx.
    /// </summary>
    public static string nka() {
        return lzo[946] ?? lzp(946, 0, 0);
    }
    public static string nkb() {
        return lzo[947] ?? lzp(947, 0, 0);
    }
    public static string nkd() {
        return lzo[949] ?? lzp(949, 0, 0);
    }
    public static string nke() {
        return lzo[950] ?? lzp(950, 0, 0);
    }
    /// <summary>
    /// 686 + 260 + 10 = 956 starts a three-slot run that ends at nkm, 958.
    /// </summary>
    public static string nkk() {
        return lzo[956] ?? lzp(956, 0, 0);
    }
    public static string nkl() {
        return lzo[957] ?? lzp(957, 0, 0);
    }
    public static string nkm() {
        return lzo[958] ?? lzp(958, 0, 0);
    }
    public static string nko() {
        return lzo[960] ?? lzp(960, 0, 0);
    }
    public static string nkq() {
        return lzo[962] ?? lzp(962, 0, 0);
    }
    /// <summary>
    /// 686 + 260 + 22 = 968 and returns "[968]". nkx to nlb, 969 to 973, have no getter here.
    /// </summary>
    public static string nkw() {
        return lzo[968] ?? lzp(968, 0, 0);
    }
    /// <summary>
    /// 686 + 11 × 26 + 2 = 974. nld at 975 follows, then nlf at 977.
    /// </summary>
    public static string nlc() {
        return lzo[974] ?? lzp(974, 0, 0);
    }
    public static string nld() {
        return lzo[975] ?? lzp(975, 0, 0);
    }
    public static string nlf() {
        return lzo[977] ?? lzp(977, 0, 0);
    }
    /// <summary>
    /// 686 + 286 + 11 = 983 starts a run of 39 getters that ends at nmx, 1021, and crosses the
    /// l-to-m carry at nma, 998.
    /// </summary>
    public static string nll() {
        return lzo[983] ?? lzp(983, 0, 0);
    }
    public static string nlm() {
        return lzo[984] ?? lzp(984, 0, 0);
    }
    public static string nln() {
        return lzo[985] ?? lzp(985, 0, 0);
    }
    public static string nlo() {
        return lzo[986] ?? lzp(986, 0, 0);
    }
    public static string nlp() {
        return lzo[987] ?? lzp(987, 0, 0);
    }
    public static string nlq() {
        return lzo[988] ?? lzp(988, 0, 0);
    }
    public static string nlr() {
        return lzo[989] ?? lzp(989, 0, 0);
    }
    public static string nls() {
        return lzo[990] ?? lzp(990, 0, 0);
    }
    public static string nlt() {
        return lzo[991] ?? lzp(991, 0, 0);
    }
    public static string nlu() {
        return lzo[992] ?? lzp(992, 0, 0);
    }
    public static string nlv() {
        return lzo[993] ?? lzp(993, 0, 0);
    }
    public static string nlw() {
        return lzo[994] ?? lzp(994, 0, 0);
    }
    public static string nlx() {
        return lzo[995] ?? lzp(995, 0, 0);
    }
    public static string nly() {
        return lzo[996] ?? lzp(996, 0, 0);
    }
    public static string nlz() {
        return lzo[997] ?? lzp(997, 0, 0);
    }
    /// <summary>
    /// 686 + 12 × 26 + 0 = 998. This is the carry within the run, one past nlz's 997.
    /// </summary>
    public static string nma() {
        return lzo[998] ?? lzp(998, 0, 0);
    }
    public static string nmb() {
        return lzo[999] ?? lzp(999, 0, 0);
    }
    /// <summary>
    /// 686 + 312 + 2 = 1000 is the first four-digit slot. Its marker "[1000]" is one character
    /// longer than earlier markers, which changes only the text shown.
    /// </summary>
    public static string nmc() {
        return lzo[1000] ?? lzp(1000, 0, 0);
    }
    public static string nmd() {
        return lzo[1001] ?? lzp(1001, 0, 0);
    }
    public static string nme() {
        return lzo[1002] ?? lzp(1002, 0, 0);
    }
    public static string nmf() {
        return lzo[1003] ?? lzp(1003, 0, 0);
    }
    public static string nmg() {
        return lzo[1004] ?? lzp(1004, 0, 0);
    }
    public static string nmh() {
        return lzo[1005] ?? lzp(1005, 0, 0);
    }
    public static string nmi() {
        return lzo[1006] ?? lzp(1006, 0, 0);
    }
    public static string nmj() {
        return lzo[1007] ?? lzp(1007, 0, 0);
    }
    public static string nmk() {
        return lzo[1008] ?? lzp(1008, 0, 0);
    }
    public static string nml() {
        return lzo[1009] ?? lzp(1009, 0, 0);
    }
    public static string nmm() {
        return lzo[1010] ?? lzp(1010, 0, 0);
    }
    public static string nmn() {
        return lzo[1011] ?? lzp(1011, 0, 0);
    }
    /// <summary>
    /// 686 + 312 + 14 = 1012. With the constructor's fill, the lzp(1012, 0, 0) fallback would run
    /// only if slot 1012 were null.
    /// </summary>
    public static string nmo() {
        return lzo[1012] ?? lzp(1012, 0, 0);
    }
    public static string nmp() {
        return lzo[1013] ?? lzp(1013, 0, 0);
    }
    public static string nmq() {
        return lzo[1014] ?? lzp(1014, 0, 0);
    }
    public static string nmr() {
        return lzo[1015] ?? lzp(1015, 0, 0);
    }
    public static string nms() {
        return lzo[1016] ?? lzp(1016, 0, 0);
    }
    public static string nmt() {
        return lzo[1017] ?? lzp(1017, 0, 0);
    }
    public static string nmu() {
        return lzo[1018] ?? lzp(1018, 0, 0);
    }
    public static string nmv() {
        return lzo[1019] ?? lzp(1019, 0, 0);
    }
    public static string nmw() {
        return lzo[1020] ?? lzp(1020, 0, 0);
    }
    /// <summary>
    /// 686 + 312 + 23 = 1021 closes the 39-getter run. nnc at 1026 comes next.
    /// </summary>
    public static string nmx() {
        return lzo[1021] ?? lzp(1021, 0, 0);
    }
    /// <summary>
    /// 686 + 13 × 26 + 2 = 1026. nnm and nnw follow at 1036 and 1046, ten slots apart because m and
    /// w are ten letters apart.
    /// </summary>
    public static string nnc() {
        return lzo[1026] ?? lzp(1026, 0, 0);
    }
    public static string nnm() {
        return lzo[1036] ?? lzp(1036, 0, 0);
    }
    public static string nnw() {
        return lzo[1046] ?? lzp(1046, 0, 0);
    }
    /// <summary>
    /// 686 + 14 × 26 + 3 = 1053. noo follows at 686 + 364 + 14 = 1064.
    /// </summary>
    public static string nod() {
        return lzo[1053] ?? lzp(1053, 0, 0);
    }
    public static string noo() {
        return lzo[1064] ?? lzp(1064, 0, 0);
    }
    /// <summary>
    /// 686 + 15 × 26 + 11 = 1087. npt is 686 + 390 + 19 = 1095.
    /// </summary>
    public static string npl() {
        return lzo[1087] ?? lzp(1087, 0, 0);
    }
    public static string npt() {
        return lzo[1095] ?? lzp(1095, 0, 0);
    }
    /// <summary>
    /// 686 + 16 × 26 + 9 = 1111. nqu follows at 1122.
    /// </summary>
    public static string nqj() {
        return lzo[1111] ?? lzp(1111, 0, 0);
    }
    public static string nqu() {
        return lzo[1122] ?? lzp(1122, 0, 0);
    }
    /// <summary>
    /// 686 + 17 × 26 + 15 = 1143. nrq at 1144 has no getter, so nrr follows at 1145.
    /// </summary>
    public static string nrp() {
        return lzo[1143] ?? lzp(1143, 0, 0);
    }
    public static string nrr() {
        return lzo[1145] ?? lzp(1145, 0, 0);
    }
    /// <summary>
    /// 686 + 18 × 26 + 1 = 1155. nsf, nst and nsu follow at 1159, 1173 and 1174.
    /// </summary>
    public static string nsb() {
        return lzo[1155] ?? lzp(1155, 0, 0);
    }
    public static string nsf() {
        return lzo[1159] ?? lzp(1159, 0, 0);
    }
    public static string nst() {
        return lzo[1173] ?? lzp(1173, 0, 0);
    }
    public static string nsu() {
        return lzo[1174] ?? lzp(1174, 0, 0);
    }
    /// <summary>
    /// 686 + 19 × 26 + 23 = 1203 is the only getter with middle letter t.
    /// </summary>
    public static string ntx() {
        return lzo[1203] ?? lzp(1203, 0, 0);
    }
    /// <summary>
    /// 686 + 20 × 26 + 0 = 1206. nud at 1209 follows, and then the long run from nui.
    /// </summary>
    public static string nua() {
        return lzo[1206] ?? lzp(1206, 0, 0);
    }
    public static string nud() {
        return lzo[1209] ?? lzp(1209, 0, 0);
    }
    /// <summary>
    /// 686 + 520 + 8 = 1214 opens the longest n run, 89 getters from nui to nxs ending at 1302. It
    /// crosses the carries at nva 1232, nwa 1258 and nxa 1284.
    /// </summary>
    public static string nui() {
        return lzo[1214] ?? lzp(1214, 0, 0);
    }
    public static string nuj() {
        return lzo[1215] ?? lzp(1215, 0, 0);
    }
    public static string nuk() {
        return lzo[1216] ?? lzp(1216, 0, 0);
    }
    public static string nul() {
        return lzo[1217] ?? lzp(1217, 0, 0);
    }
    public static string num() {
        return lzo[1218] ?? lzp(1218, 0, 0);
    }
    public static string nun() {
        return lzo[1219] ?? lzp(1219, 0, 0);
    }
    public static string nuo() {
        return lzo[1220] ?? lzp(1220, 0, 0);
    }
    public static string nup() {
        return lzo[1221] ?? lzp(1221, 0, 0);
    }
    public static string nuq() {
        return lzo[1222] ?? lzp(1222, 0, 0);
    }
    public static string nur() {
        return lzo[1223] ?? lzp(1223, 0, 0);
    }
    public static string nus() {
        return lzo[1224] ?? lzp(1224, 0, 0);
    }
    public static string nut() {
        return lzo[1225] ?? lzp(1225, 0, 0);
    }
    public static string nuu() {
        return lzo[1226] ?? lzp(1226, 0, 0);
    }
    public static string nuv() {
        return lzo[1227] ?? lzp(1227, 0, 0);
    }
    public static string nuw() {
        return lzo[1228] ?? lzp(1228, 0, 0);
    }
    public static string nux() {
        return lzo[1229] ?? lzp(1229, 0, 0);
    }
    public static string nuy() {
        return lzo[1230] ?? lzp(1230, 0, 0);
    }
    public static string nuz() {
        return lzo[1231] ?? lzp(1231, 0, 0);
    }
    /// <summary>
    /// 686 + 21 × 26 + 0 = 1232, one past nuz's 1231, inside the run.
    /// </summary>
    public static string nva() {
        return lzo[1232] ?? lzp(1232, 0, 0);
    }
    public static string nvb() {
        return lzo[1233] ?? lzp(1233, 0, 0);
    }
    public static string nvc() {
        return lzo[1234] ?? lzp(1234, 0, 0);
    }
    public static string nvd() {
        return lzo[1235] ?? lzp(1235, 0, 0);
    }
    public static string nve() {
        return lzo[1236] ?? lzp(1236, 0, 0);
    }
    public static string nvf() {
        return lzo[1237] ?? lzp(1237, 0, 0);
    }
    public static string nvg() {
        return lzo[1238] ?? lzp(1238, 0, 0);
    }
    public static string nvh() {
        return lzo[1239] ?? lzp(1239, 0, 0);
    }
    public static string nvi() {
        return lzo[1240] ?? lzp(1240, 0, 0);
    }
    public static string nvj() {
        return lzo[1241] ?? lzp(1241, 0, 0);
    }
    public static string nvk() {
        return lzo[1242] ?? lzp(1242, 0, 0);
    }
    public static string nvl() {
        return lzo[1243] ?? lzp(1243, 0, 0);
    }
    public static string nvm() {
        return lzo[1244] ?? lzp(1244, 0, 0);
    }
    /// <summary>
    /// 686 + 546 + 13 = 1245. A getter's position in the run is its slot minus 1214, so nvn is the
    /// thirty-second getter.
    /// </summary>
    public static string nvn() {
        return lzo[1245] ?? lzp(1245, 0, 0);
    }
    public static string nvo() {
        return lzo[1246] ?? lzp(1246, 0, 0);
    }
    public static string nvp() {
        return lzo[1247] ?? lzp(1247, 0, 0);
    }
    public static string nvq() {
        return lzo[1248] ?? lzp(1248, 0, 0);
    }
    public static string nvr() {
        return lzo[1249] ?? lzp(1249, 0, 0);
    }
    public static string nvs() {
        return lzo[1250] ?? lzp(1250, 0, 0);
    }
    public static string nvt() {
        return lzo[1251] ?? lzp(1251, 0, 0);
    }
    public static string nvu() {
        return lzo[1252] ?? lzp(1252, 0, 0);
    }
    public static string nvv() {
        return lzo[1253] ?? lzp(1253, 0, 0);
    }
    public static string nvw() {
        return lzo[1254] ?? lzp(1254, 0, 0);
    }
    public static string nvx() {
        return lzo[1255] ?? lzp(1255, 0, 0);
    }
    public static string nvy() {
        return lzo[1256] ?? lzp(1256, 0, 0);
    }
    public static string nvz() {
        return lzo[1257] ?? lzp(1257, 0, 0);
    }
    /// <summary>
    /// 686 + 22 × 26 + 0 = 1258, one past nvz's 1257, continuing the run.
    /// </summary>
    public static string nwa() {
        return lzo[1258] ?? lzp(1258, 0, 0);
    }
    public static string nwb() {
        return lzo[1259] ?? lzp(1259, 0, 0);
    }
    public static string nwc() {
        return lzo[1260] ?? lzp(1260, 0, 0);
    }
    public static string nwd() {
        return lzo[1261] ?? lzp(1261, 0, 0);
    }
    public static string nwe() {
        return lzo[1262] ?? lzp(1262, 0, 0);
    }
    public static string nwf() {
        return lzo[1263] ?? lzp(1263, 0, 0);
    }
    public static string nwg() {
        return lzo[1264] ?? lzp(1264, 0, 0);
    }
    public static string nwh() {
        return lzo[1265] ?? lzp(1265, 0, 0);
    }
    public static string nwi() {
        return lzo[1266] ?? lzp(1266, 0, 0);
    }
    public static string nwj() {
        return lzo[1267] ?? lzp(1267, 0, 0);
    }
    public static string nwk() {
        return lzo[1268] ?? lzp(1268, 0, 0);
    }
    public static string nwl() {
        return lzo[1269] ?? lzp(1269, 0, 0);
    }
    public static string nwm() {
        return lzo[1270] ?? lzp(1270, 0, 0);
    }
    /// <summary>
    /// 686 + 572 + 13 = 1271 and returns "[1271]".
    /// </summary>
    public static string nwn() {
        return lzo[1271] ?? lzp(1271, 0, 0);
    }
    public static string nwo() {
        return lzo[1272] ?? lzp(1272, 0, 0);
    }
    public static string nwp() {
        return lzo[1273] ?? lzp(1273, 0, 0);
    }
    public static string nwq() {
        return lzo[1274] ?? lzp(1274, 0, 0);
    }
    public static string nwr() {
        return lzo[1275] ?? lzp(1275, 0, 0);
    }
    public static string nws() {
        return lzo[1276] ?? lzp(1276, 0, 0);
    }
    public static string nwt() {
        return lzo[1277] ?? lzp(1277, 0, 0);
    }
    public static string nwu() {
        return lzo[1278] ?? lzp(1278, 0, 0);
    }
    public static string nwv() {
        return lzo[1279] ?? lzp(1279, 0, 0);
    }
    public static string nww() {
        return lzo[1280] ?? lzp(1280, 0, 0);
    }
    public static string nwx() {
        return lzo[1281] ?? lzp(1281, 0, 0);
    }
    public static string nwy() {
        return lzo[1282] ?? lzp(1282, 0, 0);
    }
    public static string nwz() {
        return lzo[1283] ?? lzp(1283, 0, 0);
    }
    /// <summary>
    /// 686 + 23 × 26 + 0 = 1284, the last carry inside the run.
    /// </summary>
    public static string nxa() {
        return lzo[1284] ?? lzp(1284, 0, 0);
    }
    public static string nxb() {
        return lzo[1285] ?? lzp(1285, 0, 0);
    }
    public static string nxc() {
        return lzo[1286] ?? lzp(1286, 0, 0);
    }
    public static string nxd() {
        return lzo[1287] ?? lzp(1287, 0, 0);
    }
    public static string nxe() {
        return lzo[1288] ?? lzp(1288, 0, 0);
    }
    public static string nxf() {
        return lzo[1289] ?? lzp(1289, 0, 0);
    }
    public static string nxg() {
        return lzo[1290] ?? lzp(1290, 0, 0);
    }
    public static string nxh() {
        return lzo[1291] ?? lzp(1291, 0, 0);
    }
    public static string nxi() {
        return lzo[1292] ?? lzp(1292, 0, 0);
    }
    public static string nxj() {
        return lzo[1293] ?? lzp(1293, 0, 0);
    }
    public static string nxk() {
        return lzo[1294] ?? lzp(1294, 0, 0);
    }
    public static string nxl() {
        return lzo[1295] ?? lzp(1295, 0, 0);
    }
    public static string nxm() {
        return lzo[1296] ?? lzp(1296, 0, 0);
    }
    public static string nxn() {
        return lzo[1297] ?? lzp(1297, 0, 0);
    }
    public static string nxo() {
        return lzo[1298] ?? lzp(1298, 0, 0);
    }
    public static string nxp() {
        return lzo[1299] ?? lzp(1299, 0, 0);
    }
    public static string nxq() {
        return lzo[1300] ?? lzp(1300, 0, 0);
    }
    public static string nxr() {
        return lzo[1301] ?? lzp(1301, 0, 0);
    }
    /// <summary>
    /// 686 + 598 + 18 = 1302 ends the 89-getter run. Slots 1303 to 1323 are unread until nyo.
    /// </summary>
    public static string nxs() {
        return lzo[1302] ?? lzp(1302, 0, 0);
    }
    /// <summary>
    /// 686 + 24 × 26 + 14 = 1324. nyt follows at 1329, five letters later.
    /// </summary>
    public static string nyo() {
        return lzo[1324] ?? lzp(1324, 0, 0);
    }
    public static string nyt() {
        return lzo[1329] ?? lzp(1329, 0, 0);
    }
    /// <summary>
    /// 686 + 25 × 26 + 10 = 1346 starts fourteen consecutive slots, nzk to nzx, 1346 to 1359.
    /// </summary>
    public static string nzk() {
        return lzo[1346] ?? lzp(1346, 0, 0);
    }
    public static string nzl() {
        return lzo[1347] ?? lzp(1347, 0, 0);
    }
    public static string nzm() {
        return lzo[1348] ?? lzp(1348, 0, 0);
    }
    public static string nzn() {
        return lzo[1349] ?? lzp(1349, 0, 0);
    }
    public static string nzo() {
        return lzo[1350] ?? lzp(1350, 0, 0);
    }
    public static string nzp() {
        return lzo[1351] ?? lzp(1351, 0, 0);
    }
    public static string nzq() {
        return lzo[1352] ?? lzp(1352, 0, 0);
    }
    public static string nzr() {
        return lzo[1353] ?? lzp(1353, 0, 0);
    }
    public static string nzs() {
        return lzo[1354] ?? lzp(1354, 0, 0);
    }
    public static string nzt() {
        return lzo[1355] ?? lzp(1355, 0, 0);
    }
    public static string nzu() {
        return lzo[1356] ?? lzp(1356, 0, 0);
    }
    public static string nzv() {
        return lzo[1357] ?? lzp(1357, 0, 0);
    }
    public static string nzw() {
        return lzo[1358] ?? lzp(1358, 0, 0);
    }
    /// <summary>
    /// 686 + 650 + 23 = 1359 is the highest n slot read here. The first o getter is oad at 1365,
    /// and 1360 to 1364, nzy to oac, are unread.
    /// </summary>
    public static string nzx() {
        return lzo[1359] ?? lzp(1359, 0, 0);
    }
    /// <summary>
    /// Names starting with o share the base 14 × 676 − 8102 = 1362, so oad is 1362 + 0 + 3 = 1365.
    /// That is 686 + 676 as well, since each first letter spans 676 slots.
    /// </summary>
    public static string oad() {
        return lzo[1365] ?? lzp(1365, 0, 0);
    }
    /// <summary>
    /// 1362 + 0 + 8 = 1370. oam follows at 1374.
    /// </summary>
    public static string oai() {
        return lzo[1370] ?? lzp(1370, 0, 0);
    }
    public static string oam() {
        return lzo[1374] ?? lzp(1374, 0, 0);
    }
    /// <summary>
    /// 1362 + 0 + 18 = 1380 starts a run of 17 getters ending at obi, 1396. It carries into middle
    /// letter b at oba, 1388.
    /// </summary>
    public static string oas() {
        return lzo[1380] ?? lzp(1380, 0, 0);
    }
    public static string oat() {
        return lzo[1381] ?? lzp(1381, 0, 0);
    }
    public static string oau() {
        return lzo[1382] ?? lzp(1382, 0, 0);
    }
    public static string oav() {
        return lzo[1383] ?? lzp(1383, 0, 0);
    }
    public static string oaw() {
        return lzo[1384] ?? lzp(1384, 0, 0);
    }
    public static string oax() {
        return lzo[1385] ?? lzp(1385, 0, 0);
    }
    public static string oay() {
        return lzo[1386] ?? lzp(1386, 0, 0);
    }
    public static string oaz() {
        return lzo[1387] ?? lzp(1387, 0, 0);
    }
    /// <summary>
    /// 1362 + 26 + 0 = 1388, the carry inside the run from oas.
    /// </summary>
    public static string oba() {
        return lzo[1388] ?? lzp(1388, 0, 0);
    }
    public static string obb() {
        return lzo[1389] ?? lzp(1389, 0, 0);
    }
    public static string obc() {
        return lzo[1390] ?? lzp(1390, 0, 0);
    }
    public static string obd() {
        return lzo[1391] ?? lzp(1391, 0, 0);
    }
    public static string obe() {
        return lzo[1392] ?? lzp(1392, 0, 0);
    }
    public static string obf() {
        return lzo[1393] ?? lzp(1393, 0, 0);
    }
    public static string obg() {
        return lzo[1394] ?? lzp(1394, 0, 0);
    }
    public static string obh() {
        return lzo[1395] ?? lzp(1395, 0, 0);
    }
    /// <summary>
    /// 1362 + 26 + 8 = 1396 ends that run.
    /// </summary>
    public static string obi() {
        return lzo[1396] ?? lzp(1396, 0, 0);
    }
    /// <summary>
    /// 1362 + 26 + 10 = 1398. obj at 1397 has no getter here, which is the only break between this
    /// run and the one ending at obi.
    /// </summary>
    public static string obk() {
        return lzo[1398] ?? lzp(1398, 0, 0);
    }
    public static string obl() {
        return lzo[1399] ?? lzp(1399, 0, 0);
    }
    public static string obm() {
        return lzo[1400] ?? lzp(1400, 0, 0);
    }
    public static string obn() {
        return lzo[1401] ?? lzp(1401, 0, 0);
    }
    public static string obo() {
        return lzo[1402] ?? lzp(1402, 0, 0);
    }
    public static string obp() {
        return lzo[1403] ?? lzp(1403, 0, 0);
    }
    public static string obq() {
        return lzo[1404] ?? lzp(1404, 0, 0);
    }
    public static string obr() {
        return lzo[1405] ?? lzp(1405, 0, 0);
    }
    public static string obs() {
        return lzo[1406] ?? lzp(1406, 0, 0);
    }
    public static string obt() {
        return lzo[1407] ?? lzp(1407, 0, 0);
    }
    public static string obu() {
        return lzo[1408] ?? lzp(1408, 0, 0);
    }
    public static string obv() {
        return lzo[1409] ?? lzp(1409, 0, 0);
    }
    public static string obw() {
        return lzo[1410] ?? lzp(1410, 0, 0);
    }
    public static string obx() {
        return lzo[1411] ?? lzp(1411, 0, 0);
    }
    public static string oby() {
        return lzo[1412] ?? lzp(1412, 0, 0);
    }
    public static string obz() {
        return lzo[1413] ?? lzp(1413, 0, 0);
    }
    /// <summary>
    /// 1362 + 2 × 26 + 0 = 1414, one past obz's 1413, inside the run that began at obk.
    /// </summary>
    public static string oca() {
        return lzo[1414] ?? lzp(1414, 0, 0);
    }
    public static string ocb() {
        return lzo[1415] ?? lzp(1415, 0, 0);
    }
    public static string occ() {
        return lzo[1416] ?? lzp(1416, 0, 0);
    }
    public static string ocd() {
        return lzo[1417] ?? lzp(1417, 0, 0);
    }
    public static string oce() {
        return lzo[1418] ?? lzp(1418, 0, 0);
    }
    public static string ocf() {
        return lzo[1419] ?? lzp(1419, 0, 0);
    }
    public static string ocg() {
        return lzo[1420] ?? lzp(1420, 0, 0);
    }
    public static string och() {
        return lzo[1421] ?? lzp(1421, 0, 0);
    }
    public static string oci() {
        return lzo[1422] ?? lzp(1422, 0, 0);
    }
    public static string ocj() {
        return lzo[1423] ?? lzp(1423, 0, 0);
    }
    public static string ock() {
        return lzo[1424] ?? lzp(1424, 0, 0);
    }
    public static string ocl() {
        return lzo[1425] ?? lzp(1425, 0, 0);
    }
    public static string ocm() {
        return lzo[1426] ?? lzp(1426, 0, 0);
    }
    public static string ocn() {
        return lzo[1427] ?? lzp(1427, 0, 0);
    }
    public static string oco() {
        return lzo[1428] ?? lzp(1428, 0, 0);
    }
    public static string ocp() {
        return lzo[1429] ?? lzp(1429, 0, 0);
    }
    public static string ocq() {
        return lzo[1430] ?? lzp(1430, 0, 0);
    }
    public static string ocr() {
        return lzo[1431] ?? lzp(1431, 0, 0);
    }
    public static string ocs() {
        return lzo[1432] ?? lzp(1432, 0, 0);
    }
    public static string oct() {
        return lzo[1433] ?? lzp(1433, 0, 0);
    }
    /// <summary>
    /// 1362 + 52 + 20 = 1434 ends a 37-getter run from obk. ocv onward is unread until ode.
    /// </summary>
    public static string ocu() {
        return lzo[1434] ?? lzp(1434, 0, 0);
    }
    /// <summary>
    /// 1362 + 3 × 26 + 4 = 1444 is the only getter with middle letter d.
    /// </summary>
    public static string ode() {
        return lzo[1444] ?? lzp(1444, 0, 0);
    }
    /// <summary>
    /// 1362 + 4 × 26 + 1 = 1467. oel follows ten slots later at 1477.
    /// </summary>
    public static string oeb() {
        return lzo[1467] ?? lzp(1467, 0, 0);
    }
    /// <summary>
    /// 1362 + 104 + 11 = 1477 opens nineteen consecutive slots that end at ofd, 1495.
    /// </summary>
    public static string oel() {
        return lzo[1477] ?? lzp(1477, 0, 0);
    }
    public static string oem() {
        return lzo[1478] ?? lzp(1478, 0, 0);
    }
    public static string oen() {
        return lzo[1479] ?? lzp(1479, 0, 0);
    }
    public static string oeo() {
        return lzo[1480] ?? lzp(1480, 0, 0);
    }
    public static string oep() {
        return lzo[1481] ?? lzp(1481, 0, 0);
    }
    public static string oeq() {
        return lzo[1482] ?? lzp(1482, 0, 0);
    }
    public static string oer() {
        return lzo[1483] ?? lzp(1483, 0, 0);
    }
    public static string oes() {
        return lzo[1484] ?? lzp(1484, 0, 0);
    }
    public static string oet() {
        return lzo[1485] ?? lzp(1485, 0, 0);
    }
    public static string oeu() {
        return lzo[1486] ?? lzp(1486, 0, 0);
    }
    public static string oev() {
        return lzo[1487] ?? lzp(1487, 0, 0);
    }
    public static string oew() {
        return lzo[1488] ?? lzp(1488, 0, 0);
    }
    public static string oex() {
        return lzo[1489] ?? lzp(1489, 0, 0);
    }
    public static string oey() {
        return lzo[1490] ?? lzp(1490, 0, 0);
    }
    public static string oez() {
        return lzo[1491] ?? lzp(1491, 0, 0);
    }
    /// <summary>
    /// 1362 + 5 × 26 + 0 = 1492, the carry inside the oel run.
    /// </summary>
    public static string ofa() {
        return lzo[1492] ?? lzp(1492, 0, 0);
    }
    public static string ofb() {
        return lzo[1493] ?? lzp(1493, 0, 0);
    }
    public static string ofc() {
        return lzo[1494] ?? lzp(1494, 0, 0);
    }
    public static string ofd() {
        return lzo[1495] ?? lzp(1495, 0, 0);
    }
    /// <summary>
    /// 1362 + 130 + 6 = 1498. ofe and off, at 1496 and 1497, are unread.
    /// </summary>
    public static string ofg() {
        return lzo[1498] ?? lzp(1498, 0, 0);
    }
    public static string ofm() {
        return lzo[1504] ?? lzp(1504, 0, 0);
    }
    public static string ofs() {
        return lzo[1510] ?? lzp(1510, 0, 0);
    }
    public static string ofw() {
        return lzo[1514] ?? lzp(1514, 0, 0);
    }
    /// <summary>
    /// 1362 + 6 × 26 + 5 = 1523. ogx follows at 1541.
    /// </summary>
    public static string ogf() {
        return lzo[1523] ?? lzp(1523, 0, 0);
    }
    public static string ogx() {
        return lzo[1541] ?? lzp(1541, 0, 0);
    }
    /// <summary>
    /// 1362 + 8 × 26 + 4 = 1574. No getter here has middle letter h, so the o names jump from ogx
    /// at 1541 to oie.
    /// </summary>
    public static string oie() {
        return lzo[1574] ?? lzp(1574, 0, 0);
    }
    /// <summary>
    /// 1362 + 9 × 26 + 2 = 1598. ojd to ojf, 1599 to 1601, are unread.
    /// </summary>
    public static string ojc() {
        return lzo[1598] ?? lzp(1598, 0, 0);
    }
    /// <summary>
    /// 1362 + 234 + 6 = 1602 opens 25 consecutive slots that end at oke, 1626.
    /// </summary>
    public static string ojg() {
        return lzo[1602] ?? lzp(1602, 0, 0);
    }
    public static string ojh() {
        return lzo[1603] ?? lzp(1603, 0, 0);
    }
    public static string oji() {
        return lzo[1604] ?? lzp(1604, 0, 0);
    }
    public static string ojj() {
        return lzo[1605] ?? lzp(1605, 0, 0);
    }
    public static string ojk() {
        return lzo[1606] ?? lzp(1606, 0, 0);
    }
    public static string ojl() {
        return lzo[1607] ?? lzp(1607, 0, 0);
    }
    public static string ojm() {
        return lzo[1608] ?? lzp(1608, 0, 0);
    }
    public static string ojn() {
        return lzo[1609] ?? lzp(1609, 0, 0);
    }
    public static string ojo() {
        return lzo[1610] ?? lzp(1610, 0, 0);
    }
    public static string ojp() {
        return lzo[1611] ?? lzp(1611, 0, 0);
    }
    public static string ojq() {
        return lzo[1612] ?? lzp(1612, 0, 0);
    }
    public static string ojr() {
        return lzo[1613] ?? lzp(1613, 0, 0);
    }
    public static string ojs() {
        return lzo[1614] ?? lzp(1614, 0, 0);
    }
    public static string ojt() {
        return lzo[1615] ?? lzp(1615, 0, 0);
    }
    public static string oju() {
        return lzo[1616] ?? lzp(1616, 0, 0);
    }
    public static string ojv() {
        return lzo[1617] ?? lzp(1617, 0, 0);
    }
    public static string ojw() {
        return lzo[1618] ?? lzp(1618, 0, 0);
    }
    public static string ojx() {
        return lzo[1619] ?? lzp(1619, 0, 0);
    }
    public static string ojy() {
        return lzo[1620] ?? lzp(1620, 0, 0);
    }
    public static string ojz() {
        return lzo[1621] ?? lzp(1621, 0, 0);
    }
    /// <summary>
    /// 1362 + 10 × 26 + 0 = 1622, one past ojz's 1621.
    /// </summary>
    public static string oka() {
        return lzo[1622] ?? lzp(1622, 0, 0);
    }
    public static string okb() {
        return lzo[1623] ?? lzp(1623, 0, 0);
    }
    public static string okc() {
        return lzo[1624] ?? lzp(1624, 0, 0);
    }
    public static string okd() {
        return lzo[1625] ?? lzp(1625, 0, 0);
    }
    public static string oke() {
        return lzo[1626] ?? lzp(1626, 0, 0);
    }
    /// <summary>
    /// 1362 + 260 + 8 = 1630. okn follows at 1635.
    /// </summary>
    public static string oki() {
        return lzo[1630] ?? lzp(1630, 0, 0);
    }
    public static string okn() {
        return lzo[1635] ?? lzp(1635, 0, 0);
    }
    /// <summary>
    /// 1362 + 260 + 15 = 1637 opens 61 consecutive slots that end at omx, 1697. The run crosses the
    /// carries at ola 1648 and oma 1674.
    /// </summary>
    public static string okp() {
        return lzo[1637] ?? lzp(1637, 0, 0);
    }
    public static string okq() {
        return lzo[1638] ?? lzp(1638, 0, 0);
    }
    public static string okr() {
        return lzo[1639] ?? lzp(1639, 0, 0);
    }
    public static string oks() {
        return lzo[1640] ?? lzp(1640, 0, 0);
    }
    public static string okt() {
        return lzo[1641] ?? lzp(1641, 0, 0);
    }
    public static string oku() {
        return lzo[1642] ?? lzp(1642, 0, 0);
    }
    public static string okv() {
        return lzo[1643] ?? lzp(1643, 0, 0);
    }
    public static string okw() {
        return lzo[1644] ?? lzp(1644, 0, 0);
    }
    public static string okx() {
        return lzo[1645] ?? lzp(1645, 0, 0);
    }
    public static string oky() {
        return lzo[1646] ?? lzp(1646, 0, 0);
    }
    public static string okz() {
        return lzo[1647] ?? lzp(1647, 0, 0);
    }
    /// <summary>
    /// 1362 + 11 × 26 + 0 = 1648, inside the okp run.
    /// </summary>
    public static string ola() {
        return lzo[1648] ?? lzp(1648, 0, 0);
    }
    public static string olb() {
        return lzo[1649] ?? lzp(1649, 0, 0);
    }
    public static string olc() {
        return lzo[1650] ?? lzp(1650, 0, 0);
    }
    public static string old() {
        return lzo[1651] ?? lzp(1651, 0, 0);
    }
    public static string ole() {
        return lzo[1652] ?? lzp(1652, 0, 0);
    }
    public static string olf() {
        return lzo[1653] ?? lzp(1653, 0, 0);
    }
    public static string olg() {
        return lzo[1654] ?? lzp(1654, 0, 0);
    }
    public static string olh() {
        return lzo[1655] ?? lzp(1655, 0, 0);
    }
    public static string oli() {
        return lzo[1656] ?? lzp(1656, 0, 0);
    }
    public static string olj() {
        return lzo[1657] ?? lzp(1657, 0, 0);
    }
    public static string olk() {
        return lzo[1658] ?? lzp(1658, 0, 0);
    }
    public static string oll() {
        return lzo[1659] ?? lzp(1659, 0, 0);
    }
    public static string olm() {
        return lzo[1660] ?? lzp(1660, 0, 0);
    }
    /// <summary>
    /// 1362 + 286 + 13 = 1661 and returns "[1661]".
    /// </summary>
    public static string oln() {
        return lzo[1661] ?? lzp(1661, 0, 0);
    }
    public static string olo() {
        return lzo[1662] ?? lzp(1662, 0, 0);
    }
    public static string olp() {
        return lzo[1663] ?? lzp(1663, 0, 0);
    }
    public static string olq() {
        return lzo[1664] ?? lzp(1664, 0, 0);
    }
    public static string olr() {
        return lzo[1665] ?? lzp(1665, 0, 0);
    }
    public static string ols() {
        return lzo[1666] ?? lzp(1666, 0, 0);
    }
    public static string olt() {
        return lzo[1667] ?? lzp(1667, 0, 0);
    }
    public static string olu() {
        return lzo[1668] ?? lzp(1668, 0, 0);
    }
    public static string olv() {
        return lzo[1669] ?? lzp(1669, 0, 0);
    }
    public static string olw() {
        return lzo[1670] ?? lzp(1670, 0, 0);
    }
    public static string olx() {
        return lzo[1671] ?? lzp(1671, 0, 0);
    }
    public static string oly() {
        return lzo[1672] ?? lzp(1672, 0, 0);
    }
    public static string olz() {
        return lzo[1673] ?? lzp(1673, 0, 0);
    }
    /// <summary>
    /// 1362 + 12 × 26 + 0 = 1674, the second carry of the run.
    /// </summary>
    public static string oma() {
        return lzo[1674] ?? lzp(1674, 0, 0);
    }
    public static string omb() {
        return lzo[1675] ?? lzp(1675, 0, 0);
    }
    public static string omc() {
        return lzo[1676] ?? lzp(1676, 0, 0);
    }
    public static string omd() {
        return lzo[1677] ?? lzp(1677, 0, 0);
    }
    public static string ome() {
        return lzo[1678] ?? lzp(1678, 0, 0);
    }
    public static string omf() {
        return lzo[1679] ?? lzp(1679, 0, 0);
    }
    public static string omg() {
        return lzo[1680] ?? lzp(1680, 0, 0);
    }
    public static string omh() {
        return lzo[1681] ?? lzp(1681, 0, 0);
    }
    public static string omi() {
        return lzo[1682] ?? lzp(1682, 0, 0);
    }
    public static string omj() {
        return lzo[1683] ?? lzp(1683, 0, 0);
    }
    public static string omk() {
        return lzo[1684] ?? lzp(1684, 0, 0);
    }
    public static string oml() {
        return lzo[1685] ?? lzp(1685, 0, 0);
    }
    public static string omm() {
        return lzo[1686] ?? lzp(1686, 0, 0);
    }
    public static string omn() {
        return lzo[1687] ?? lzp(1687, 0, 0);
    }
    public static string omo() {
        return lzo[1688] ?? lzp(1688, 0, 0);
    }
    public static string omp() {
        return lzo[1689] ?? lzp(1689, 0, 0);
    }
    public static string omq() {
        return lzo[1690] ?? lzp(1690, 0, 0);
    }
    public static string omr() {
        return lzo[1691] ?? lzp(1691, 0, 0);
    }
    public static string oms() {
        return lzo[1692] ?? lzp(1692, 0, 0);
    }
    public static string omt() {
        return lzo[1693] ?? lzp(1693, 0, 0);
    }
    public static string omu() {
        return lzo[1694] ?? lzp(1694, 0, 0);
    }
    public static string omv() {
        return lzo[1695] ?? lzp(1695, 0, 0);
    }
    public static string omw() {
        return lzo[1696] ?? lzp(1696, 0, 0);
    }
    /// <summary>
    /// 1362 + 312 + 23 = 1697 ends the run. ong is next at 1706.
    /// </summary>
    public static string omx() {
        return lzo[1697] ?? lzp(1697, 0, 0);
    }
    /// <summary>
    /// 1362 + 13 × 26 + 6 = 1706. onk, onl and onv follow at 1710, 1711 and 1721.
    /// </summary>
    public static string ong() {
        return lzo[1706] ?? lzp(1706, 0, 0);
    }
    public static string onk() {
        return lzo[1710] ?? lzp(1710, 0, 0);
    }
    public static string onl() {
        return lzo[1711] ?? lzp(1711, 0, 0);
    }
    public static string onv() {
        return lzo[1721] ?? lzp(1721, 0, 0);
    }
    /// <summary>
    /// 1362 + 14 × 26 + 3 = 1729 opens 50 consecutive slots that end at oqa, 1778, crossing a carry
    /// at opa.
    /// </summary>
    public static string ood() {
        return lzo[1729] ?? lzp(1729, 0, 0);
    }
    public static string ooe() {
        return lzo[1730] ?? lzp(1730, 0, 0);
    }
    public static string oof() {
        return lzo[1731] ?? lzp(1731, 0, 0);
    }
    public static string oog() {
        return lzo[1732] ?? lzp(1732, 0, 0);
    }
    public static string ooh() {
        return lzo[1733] ?? lzp(1733, 0, 0);
    }
    public static string ooi() {
        return lzo[1734] ?? lzp(1734, 0, 0);
    }
    public static string ooj() {
        return lzo[1735] ?? lzp(1735, 0, 0);
    }
    public static string ook() {
        return lzo[1736] ?? lzp(1736, 0, 0);
    }
    public static string ool() {
        return lzo[1737] ?? lzp(1737, 0, 0);
    }
    public static string oom() {
        return lzo[1738] ?? lzp(1738, 0, 0);
    }
    public static string oon() {
        return lzo[1739] ?? lzp(1739, 0, 0);
    }
    public static string ooo() {
        return lzo[1740] ?? lzp(1740, 0, 0);
    }
    public static string oop() {
        return lzo[1741] ?? lzp(1741, 0, 0);
    }
    public static string ooq() {
        return lzo[1742] ?? lzp(1742, 0, 0);
    }
    public static string oor() {
        return lzo[1743] ?? lzp(1743, 0, 0);
    }
    public static string oos() {
        return lzo[1744] ?? lzp(1744, 0, 0);
    }
    public static string oot() {
        return lzo[1745] ?? lzp(1745, 0, 0);
    }
    public static string oou() {
        return lzo[1746] ?? lzp(1746, 0, 0);
    }
    public static string oov() {
        return lzo[1747] ?? lzp(1747, 0, 0);
    }
    public static string oow() {
        return lzo[1748] ?? lzp(1748, 0, 0);
    }
    public static string oox() {
        return lzo[1749] ?? lzp(1749, 0, 0);
    }
    public static string ooy() {
        return lzo[1750] ?? lzp(1750, 0, 0);
    }
    public static string ooz() {
        return lzo[1751] ?? lzp(1751, 0, 0);
    }
    /// <summary>
    /// 1362 + 15 × 26 + 0 = 1752, one past ooz's 1751.
    /// </summary>
    public static string opa() {
        return lzo[1752] ?? lzp(1752, 0, 0);
    }
    public static string opb() {
        return lzo[1753] ?? lzp(1753, 0, 0);
    }
    public static string opc() {
        return lzo[1754] ?? lzp(1754, 0, 0);
    }
    public static string opd() {
        return lzo[1755] ?? lzp(1755, 0, 0);
    }
    public static string ope() {
        return lzo[1756] ?? lzp(1756, 0, 0);
    }
    public static string opf() {
        return lzo[1757] ?? lzp(1757, 0, 0);
    }
    public static string opg() {
        return lzo[1758] ?? lzp(1758, 0, 0);
    }
    public static string oph() {
        return lzo[1759] ?? lzp(1759, 0, 0);
    }
    public static string opi() {
        return lzo[1760] ?? lzp(1760, 0, 0);
    }
    public static string opj() {
        return lzo[1761] ?? lzp(1761, 0, 0);
    }
    public static string opk() {
        return lzo[1762] ?? lzp(1762, 0, 0);
    }
    public static string opl() {
        return lzo[1763] ?? lzp(1763, 0, 0);
    }
    public static string opm() {
        return lzo[1764] ?? lzp(1764, 0, 0);
    }
    public static string opn() {
        return lzo[1765] ?? lzp(1765, 0, 0);
    }
    public static string opo() {
        return lzo[1766] ?? lzp(1766, 0, 0);
    }
    public static string opp() {
        return lzo[1767] ?? lzp(1767, 0, 0);
    }
    public static string opq() {
        return lzo[1768] ?? lzp(1768, 0, 0);
    }
    public static string opr() {
        return lzo[1769] ?? lzp(1769, 0, 0);
    }
    public static string ops() {
        return lzo[1770] ?? lzp(1770, 0, 0);
    }
    public static string opt() {
        return lzo[1771] ?? lzp(1771, 0, 0);
    }
    public static string opu() {
        return lzo[1772] ?? lzp(1772, 0, 0);
    }
    public static string opv() {
        return lzo[1773] ?? lzp(1773, 0, 0);
    }
    public static string opw() {
        return lzo[1774] ?? lzp(1774, 0, 0);
    }
    public static string opx() {
        return lzo[1775] ?? lzp(1775, 0, 0);
    }
    public static string opy() {
        return lzo[1776] ?? lzp(1776, 0, 0);
    }
    public static string opz() {
        return lzo[1777] ?? lzp(1777, 0, 0);
    }
    /// <summary>
    /// 1362 + 16 × 26 + 0 = 1778 ends the run. oqf, oqo and oqz follow at 1783, 1792 and 1803.
    /// </summary>
    public static string oqa() {
        return lzo[1778] ?? lzp(1778, 0, 0);
    }
    public static string oqf() {
        return lzo[1783] ?? lzp(1783, 0, 0);
    }
    public static string oqo() {
        return lzo[1792] ?? lzp(1792, 0, 0);
    }
    public static string oqz() {
        return lzo[1803] ?? lzp(1803, 0, 0);
    }
    /// <summary>
    /// 1362 + 18 × 26 + 11 = 1841 opens six slots, osl to osq. No getter here has middle letter r.
    /// </summary>
    public static string osl() {
        return lzo[1841] ?? lzp(1841, 0, 0);
    }
    public static string osm() {
        return lzo[1842] ?? lzp(1842, 0, 0);
    }
    public static string osn() {
        return lzo[1843] ?? lzp(1843, 0, 0);
    }
    public static string oso() {
        return lzo[1844] ?? lzp(1844, 0, 0);
    }
    public static string osp() {
        return lzo[1845] ?? lzp(1845, 0, 0);
    }
    public static string osq() {
        return lzo[1846] ?? lzp(1846, 0, 0);
    }
    /// <summary>
    /// 1362 + 468 + 18 = 1848. osr, at 1847, is unread.
    /// </summary>
    public static string oss() {
        return lzo[1848] ?? lzp(1848, 0, 0);
    }
    public static string osw() {
        return lzo[1852] ?? lzp(1852, 0, 0);
    }
    public static string osx() {
        return lzo[1853] ?? lzp(1853, 0, 0);
    }
    /// <summary>
    /// 1362 + 19 × 26 + 1 = 1857. otc, ote and otj to otl follow.
    /// </summary>
    public static string otb() {
        return lzo[1857] ?? lzp(1857, 0, 0);
    }
    public static string otc() {
        return lzo[1858] ?? lzp(1858, 0, 0);
    }
    public static string ote() {
        return lzo[1860] ?? lzp(1860, 0, 0);
    }
    public static string otj() {
        return lzo[1865] ?? lzp(1865, 0, 0);
    }
    public static string otk() {
        return lzo[1866] ?? lzp(1866, 0, 0);
    }
    public static string otl() {
        return lzo[1867] ?? lzp(1867, 0, 0);
    }
    /// <summary>
    /// 1362 + 494 + 23 = 1879. otz is two slots on at 1881.
    /// </summary>
    public static string otx() {
        return lzo[1879] ?? lzp(1879, 0, 0);
    }
    public static string otz() {
        return lzo[1881] ?? lzp(1881, 0, 0);
    }
    /// <summary>
    /// 1362 + 20 × 26 + 6 = 1888 and returns "[1888]".
    /// </summary>
    public static string oug() {
        return lzo[1888] ?? lzp(1888, 0, 0);
    }
    /// <summary>
    /// 1362 + 520 + 20 = 1902 opens the longest o run, 92 slots that end at oyh, 1993. It crosses
    /// four carries: ova 1908, owa 1934, oxa 1960 and oya 1986.
    /// </summary>
    public static string ouu() {
        return lzo[1902] ?? lzp(1902, 0, 0);
    }
    public static string ouv() {
        return lzo[1903] ?? lzp(1903, 0, 0);
    }
    public static string ouw() {
        return lzo[1904] ?? lzp(1904, 0, 0);
    }
    public static string oux() {
        return lzo[1905] ?? lzp(1905, 0, 0);
    }
    public static string ouy() {
        return lzo[1906] ?? lzp(1906, 0, 0);
    }
    public static string ouz() {
        return lzo[1907] ?? lzp(1907, 0, 0);
    }
    /// <summary>
    /// 1362 + 21 × 26 + 0 = 1908, the first carry of the ouu run.
    /// </summary>
    public static string ova() {
        return lzo[1908] ?? lzp(1908, 0, 0);
    }
    public static string ovb() {
        return lzo[1909] ?? lzp(1909, 0, 0);
    }
    public static string ovc() {
        return lzo[1910] ?? lzp(1910, 0, 0);
    }
    public static string ovd() {
        return lzo[1911] ?? lzp(1911, 0, 0);
    }
    public static string ove() {
        return lzo[1912] ?? lzp(1912, 0, 0);
    }
    public static string ovf() {
        return lzo[1913] ?? lzp(1913, 0, 0);
    }
    public static string ovg() {
        return lzo[1914] ?? lzp(1914, 0, 0);
    }
    public static string ovh() {
        return lzo[1915] ?? lzp(1915, 0, 0);
    }
    public static string ovi() {
        return lzo[1916] ?? lzp(1916, 0, 0);
    }
    public static string ovj() {
        return lzo[1917] ?? lzp(1917, 0, 0);
    }
    public static string ovk() {
        return lzo[1918] ?? lzp(1918, 0, 0);
    }
    public static string ovl() {
        return lzo[1919] ?? lzp(1919, 0, 0);
    }
    public static string ovm() {
        return lzo[1920] ?? lzp(1920, 0, 0);
    }
    public static string ovn() {
        return lzo[1921] ?? lzp(1921, 0, 0);
    }
    public static string ovo() {
        return lzo[1922] ?? lzp(1922, 0, 0);
    }
    public static string ovp() {
        return lzo[1923] ?? lzp(1923, 0, 0);
    }
    public static string ovq() {
        return lzo[1924] ?? lzp(1924, 0, 0);
    }
    public static string ovr() {
        return lzo[1925] ?? lzp(1925, 0, 0);
    }
    public static string ovs() {
        return lzo[1926] ?? lzp(1926, 0, 0);
    }
    public static string ovt() {
        return lzo[1927] ?? lzp(1927, 0, 0);
    }
    public static string ovu() {
        return lzo[1928] ?? lzp(1928, 0, 0);
    }
    public static string ovv() {
        return lzo[1929] ?? lzp(1929, 0, 0);
    }
    public static string ovw() {
        return lzo[1930] ?? lzp(1930, 0, 0);
    }
    public static string ovx() {
        return lzo[1931] ?? lzp(1931, 0, 0);
    }
    public static string ovy() {
        return lzo[1932] ?? lzp(1932, 0, 0);
    }
    public static string ovz() {
        return lzo[1933] ?? lzp(1933, 0, 0);
    }
    /// <summary>
    /// 1362 + 22 × 26 + 0 = 1934, the second carry.
    /// </summary>
    public static string owa() {
        return lzo[1934] ?? lzp(1934, 0, 0);
    }
    public static string owb() {
        return lzo[1935] ?? lzp(1935, 0, 0);
    }
    public static string owc() {
        return lzo[1936] ?? lzp(1936, 0, 0);
    }
    public static string owd() {
        return lzo[1937] ?? lzp(1937, 0, 0);
    }
    public static string owe() {
        return lzo[1938] ?? lzp(1938, 0, 0);
    }
    public static string owf() {
        return lzo[1939] ?? lzp(1939, 0, 0);
    }
    public static string owg() {
        return lzo[1940] ?? lzp(1940, 0, 0);
    }
    public static string owh() {
        return lzo[1941] ?? lzp(1941, 0, 0);
    }
    public static string owi() {
        return lzo[1942] ?? lzp(1942, 0, 0);
    }
    public static string owj() {
        return lzo[1943] ?? lzp(1943, 0, 0);
    }
    public static string owk() {
        return lzo[1944] ?? lzp(1944, 0, 0);
    }
    public static string owl() {
        return lzo[1945] ?? lzp(1945, 0, 0);
    }
    public static string owm() {
        return lzo[1946] ?? lzp(1946, 0, 0);
    }
    /// <summary>
    /// 1362 + 572 + 13 = 1947. Its position in the run is 1947 − 1902 = 45, counting from zero.
    /// </summary>
    public static string own() {
        return lzo[1947] ?? lzp(1947, 0, 0);
    }
    public static string owo() {
        return lzo[1948] ?? lzp(1948, 0, 0);
    }
    public static string owp() {
        return lzo[1949] ?? lzp(1949, 0, 0);
    }
    public static string owq() {
        return lzo[1950] ?? lzp(1950, 0, 0);
    }
    public static string owr() {
        return lzo[1951] ?? lzp(1951, 0, 0);
    }
    public static string ows() {
        return lzo[1952] ?? lzp(1952, 0, 0);
    }
    public static string owt() {
        return lzo[1953] ?? lzp(1953, 0, 0);
    }
    public static string owu() {
        return lzo[1954] ?? lzp(1954, 0, 0);
    }
    public static string owv() {
        return lzo[1955] ?? lzp(1955, 0, 0);
    }
    public static string oww() {
        return lzo[1956] ?? lzp(1956, 0, 0);
    }
    public static string owx() {
        return lzo[1957] ?? lzp(1957, 0, 0);
    }
    public static string owy() {
        return lzo[1958] ?? lzp(1958, 0, 0);
    }
    public static string owz() {
        return lzo[1959] ?? lzp(1959, 0, 0);
    }
    /// <summary>
    /// 1362 + 23 × 26 + 0 = 1960, the third carry.
    /// </summary>
    public static string oxa() {
        return lzo[1960] ?? lzp(1960, 0, 0);
    }
    public static string oxb() {
        return lzo[1961] ?? lzp(1961, 0, 0);
    }
    public static string oxc() {
        return lzo[1962] ?? lzp(1962, 0, 0);
    }
    public static string oxd() {
        return lzo[1963] ?? lzp(1963, 0, 0);
    }
    public static string oxe() {
        return lzo[1964] ?? lzp(1964, 0, 0);
    }
    public static string oxf() {
        return lzo[1965] ?? lzp(1965, 0, 0);
    }
    public static string oxg() {
        return lzo[1966] ?? lzp(1966, 0, 0);
    }
    public static string oxh() {
        return lzo[1967] ?? lzp(1967, 0, 0);
    }
    public static string oxi() {
        return lzo[1968] ?? lzp(1968, 0, 0);
    }
    public static string oxj() {
        return lzo[1969] ?? lzp(1969, 0, 0);
    }
    public static string oxk() {
        return lzo[1970] ?? lzp(1970, 0, 0);
    }
    public static string oxl() {
        return lzo[1971] ?? lzp(1971, 0, 0);
    }
    public static string oxm() {
        return lzo[1972] ?? lzp(1972, 0, 0);
    }
    public static string oxn() {
        return lzo[1973] ?? lzp(1973, 0, 0);
    }
    public static string oxo() {
        return lzo[1974] ?? lzp(1974, 0, 0);
    }
    public static string oxp() {
        return lzo[1975] ?? lzp(1975, 0, 0);
    }
    public static string oxq() {
        return lzo[1976] ?? lzp(1976, 0, 0);
    }
    public static string oxr() {
        return lzo[1977] ?? lzp(1977, 0, 0);
    }
    public static string oxs() {
        return lzo[1978] ?? lzp(1978, 0, 0);
    }
    public static string oxt() {
        return lzo[1979] ?? lzp(1979, 0, 0);
    }
    public static string oxu() {
        return lzo[1980] ?? lzp(1980, 0, 0);
    }
    public static string oxv() {
        return lzo[1981] ?? lzp(1981, 0, 0);
    }
    public static string oxw() {
        return lzo[1982] ?? lzp(1982, 0, 0);
    }
    public static string oxx() {
        return lzo[1983] ?? lzp(1983, 0, 0);
    }
    public static string oxy() {
        return lzo[1984] ?? lzp(1984, 0, 0);
    }
    public static string oxz() {
        return lzo[1985] ?? lzp(1985, 0, 0);
    }
    /// <summary>
    /// 1362 + 24 × 26 + 0 = 1986, the fourth carry.
    /// </summary>
    public static string oya() {
        return lzo[1986] ?? lzp(1986, 0, 0);
    }
    public static string oyb() {
        return lzo[1987] ?? lzp(1987, 0, 0);
    }
    public static string oyc() {
        return lzo[1988] ?? lzp(1988, 0, 0);
    }
    public static string oyd() {
        return lzo[1989] ?? lzp(1989, 0, 0);
    }
    public static string oye() {
        return lzo[1990] ?? lzp(1990, 0, 0);
    }
    public static string oyf() {
        return lzo[1991] ?? lzp(1991, 0, 0);
    }
    public static string oyg() {
        return lzo[1992] ?? lzp(1992, 0, 0);
    }
    /// <summary>
    /// 1362 + 624 + 7 = 1993 ends the run. oyt at 2005 follows.
    /// </summary>
    public static string oyh() {
        return lzo[1993] ?? lzp(1993, 0, 0);
    }
    /// <summary>
    /// 1362 + 624 + 19 = 2005. oyy follows at 2010.
    /// </summary>
    public static string oyt() {
        return lzo[2005] ?? lzp(2005, 0, 0);
    }
    public static string oyy() {
        return lzo[2010] ?? lzp(2010, 0, 0);
    }
    /// <summary>
    /// 1362 + 25 × 26 + 10 = 2022. ozn at 2025 is the last o getter.
    /// </summary>
    public static string ozk() {
        return lzo[2022] ?? lzp(2022, 0, 0);
    }
    public static string ozn() {
        return lzo[2025] ?? lzp(2025, 0, 0);
    }
    /// <summary>
    /// Names starting with p share the base 15 × 676 − 8102 = 2038, so pam is 2038 + 0 + 12 = 2050.
    /// Slots 2026 to 2049 are unread.
    /// </summary>
    public static string pam() {
        return lzo[2050] ?? lzp(2050, 0, 0);
    }
    public static string pao() {
        return lzo[2052] ?? lzp(2052, 0, 0);
    }
    /// <summary>
    /// 2038 + 26 + 20 = 2084. pbw follows at 2086.
    /// </summary>
    public static string pbu() {
        return lzo[2084] ?? lzp(2084, 0, 0);
    }
    public static string pbw() {
        return lzo[2086] ?? lzp(2086, 0, 0);
    }
    /// <summary>
    /// 2038 + 2 × 26 + 4 = 2094. pcv follows at 2111.
    /// </summary>
    public static string pce() {
        return lzo[2094] ?? lzp(2094, 0, 0);
    }
    public static string pcv() {
        return lzo[2111] ?? lzp(2111, 0, 0);
    }
    /// <summary>
    /// 2038 + 4 × 26 + 15 = 2157. pfm and pfv follow at 2180 and 2189.
    /// </summary>
    public static string pep() {
        return lzo[2157] ?? lzp(2157, 0, 0);
    }
    public static string pfm() {
        return lzo[2180] ?? lzp(2180, 0, 0);
    }
    public static string pfv() {
        return lzo[2189] ?? lzp(2189, 0, 0);
    }
    /// <summary>
    /// 2038 + 8 × 26 + 18 = 2264. No getter here has middle letter g or h.
    /// </summary>
    public static string pis() {
        return lzo[2264] ?? lzp(2264, 0, 0);
    }
    /// <summary>
    /// 2038 + 208 + 22 = 2268 opens 79 consecutive slots that end at plw, 2346, crossing the
    /// carries at pja, pka and pla.
    /// </summary>
    public static string piw() {
        return lzo[2268] ?? lzp(2268, 0, 0);
    }
    public static string pix() {
        return lzo[2269] ?? lzp(2269, 0, 0);
    }
    public static string piy() {
        return lzo[2270] ?? lzp(2270, 0, 0);
    }
    public static string piz() {
        return lzo[2271] ?? lzp(2271, 0, 0);
    }
    /// <summary>
    /// 2038 + 9 × 26 + 0 = 2272, inside the piw run.
    /// </summary>
    public static string pja() {
        return lzo[2272] ?? lzp(2272, 0, 0);
    }
    public static string pjb() {
        return lzo[2273] ?? lzp(2273, 0, 0);
    }
    public static string pjc() {
        return lzo[2274] ?? lzp(2274, 0, 0);
    }
    public static string pjd() {
        return lzo[2275] ?? lzp(2275, 0, 0);
    }
    public static string pje() {
        return lzo[2276] ?? lzp(2276, 0, 0);
    }
    public static string pjf() {
        return lzo[2277] ?? lzp(2277, 0, 0);
    }
    public static string pjg() {
        return lzo[2278] ?? lzp(2278, 0, 0);
    }
    public static string pjh() {
        return lzo[2279] ?? lzp(2279, 0, 0);
    }
    public static string pji() {
        return lzo[2280] ?? lzp(2280, 0, 0);
    }
    public static string pjj() {
        return lzo[2281] ?? lzp(2281, 0, 0);
    }
    public static string pjk() {
        return lzo[2282] ?? lzp(2282, 0, 0);
    }
    public static string pjl() {
        return lzo[2283] ?? lzp(2283, 0, 0);
    }
    public static string pjm() {
        return lzo[2284] ?? lzp(2284, 0, 0);
    }
    public static string pjn() {
        return lzo[2285] ?? lzp(2285, 0, 0);
    }
    public static string pjo() {
        return lzo[2286] ?? lzp(2286, 0, 0);
    }
    public static string pjp() {
        return lzo[2287] ?? lzp(2287, 0, 0);
    }
    public static string pjq() {
        return lzo[2288] ?? lzp(2288, 0, 0);
    }
    public static string pjr() {
        return lzo[2289] ?? lzp(2289, 0, 0);
    }
    public static string pjs() {
        return lzo[2290] ?? lzp(2290, 0, 0);
    }
    public static string pjt() {
        return lzo[2291] ?? lzp(2291, 0, 0);
    }
    public static string pju() {
        return lzo[2292] ?? lzp(2292, 0, 0);
    }
    public static string pjv() {
        return lzo[2293] ?? lzp(2293, 0, 0);
    }
    public static string pjw() {
        return lzo[2294] ?? lzp(2294, 0, 0);
    }
    public static string pjx() {
        return lzo[2295] ?? lzp(2295, 0, 0);
    }
    public static string pjy() {
        return lzo[2296] ?? lzp(2296, 0, 0);
    }
    public static string pjz() {
        return lzo[2297] ?? lzp(2297, 0, 0);
    }
    /// <summary>
    /// 2038 + 10 × 26 + 0 = 2298, one past pjz's 2297.
    /// </summary>
    public static string pka() {
        return lzo[2298] ?? lzp(2298, 0, 0);
    }
    public static string pkb() {
        return lzo[2299] ?? lzp(2299, 0, 0);
    }
    public static string pkc() {
        return lzo[2300] ?? lzp(2300, 0, 0);
    }
    public static string pkd() {
        return lzo[2301] ?? lzp(2301, 0, 0);
    }
    public static string pke() {
        return lzo[2302] ?? lzp(2302, 0, 0);
    }
    public static string pkf() {
        return lzo[2303] ?? lzp(2303, 0, 0);
    }
    public static string pkg() {
        return lzo[2304] ?? lzp(2304, 0, 0);
    }
    public static string pkh() {
        return lzo[2305] ?? lzp(2305, 0, 0);
    }
    public static string pki() {
        return lzo[2306] ?? lzp(2306, 0, 0);
    }
    public static string pkj() {
        return lzo[2307] ?? lzp(2307, 0, 0);
    }
    public static string pkk() {
        return lzo[2308] ?? lzp(2308, 0, 0);
    }
    public static string pkl() {
        return lzo[2309] ?? lzp(2309, 0, 0);
    }
    public static string pkm() {
        return lzo[2310] ?? lzp(2310, 0, 0);
    }
    public static string pkn() {
        return lzo[2311] ?? lzp(2311, 0, 0);
    }
    public static string pko() {
        return lzo[2312] ?? lzp(2312, 0, 0);
    }
    public static string pkp() {
        return lzo[2313] ?? lzp(2313, 0, 0);
    }
    public static string pkq() {
        return lzo[2314] ?? lzp(2314, 0, 0);
    }
    public static string pkr() {
        return lzo[2315] ?? lzp(2315, 0, 0);
    }
    public static string pks() {
        return lzo[2316] ?? lzp(2316, 0, 0);
    }
    public static string pkt() {
        return lzo[2317] ?? lzp(2317, 0, 0);
    }
    public static string pku() {
        return lzo[2318] ?? lzp(2318, 0, 0);
    }
    public static string pkv() {
        return lzo[2319] ?? lzp(2319, 0, 0);
    }
    public static string pkw() {
        return lzo[2320] ?? lzp(2320, 0, 0);
    }
    public static string pkx() {
        return lzo[2321] ?? lzp(2321, 0, 0);
    }
    public static string pky() {
        return lzo[2322] ?? lzp(2322, 0, 0);
    }
    public static string pkz() {
        return lzo[2323] ?? lzp(2323, 0, 0);
    }
    /// <summary>
    /// 2038 + 11 × 26 + 0 = 2324, the last carry of the run.
    /// </summary>
    public static string pla() {
        return lzo[2324] ?? lzp(2324, 0, 0);
    }
    public static string plb() {
        return lzo[2325] ?? lzp(2325, 0, 0);
    }
    public static string plc() {
        return lzo[2326] ?? lzp(2326, 0, 0);
    }
    public static string pld() {
        return lzo[2327] ?? lzp(2327, 0, 0);
    }
    public static string ple() {
        return lzo[2328] ?? lzp(2328, 0, 0);
    }
    public static string plf() {
        return lzo[2329] ?? lzp(2329, 0, 0);
    }
    public static string plg() {
        return lzo[2330] ?? lzp(2330, 0, 0);
    }
    public static string plh() {
        return lzo[2331] ?? lzp(2331, 0, 0);
    }
    public static string pli() {
        return lzo[2332] ?? lzp(2332, 0, 0);
    }
    public static string plj() {
        return lzo[2333] ?? lzp(2333, 0, 0);
    }
    public static string plk() {
        return lzo[2334] ?? lzp(2334, 0, 0);
    }
    public static string pll() {
        return lzo[2335] ?? lzp(2335, 0, 0);
    }
    public static string plm() {
        return lzo[2336] ?? lzp(2336, 0, 0);
    }
    public static string pln() {
        return lzo[2337] ?? lzp(2337, 0, 0);
    }
    public static string plo() {
        return lzo[2338] ?? lzp(2338, 0, 0);
    }
    public static string plp() {
        return lzo[2339] ?? lzp(2339, 0, 0);
    }
    public static string plq() {
        return lzo[2340] ?? lzp(2340, 0, 0);
    }
    public static string plr() {
        return lzo[2341] ?? lzp(2341, 0, 0);
    }
    public static string pls() {
        return lzo[2342] ?? lzp(2342, 0, 0);
    }
    public static string plt() {
        return lzo[2343] ?? lzp(2343, 0, 0);
    }
    public static string plu() {
        return lzo[2344] ?? lzp(2344, 0, 0);
    }
    public static string plv() {
        return lzo[2345] ?? lzp(2345, 0, 0);
    }
    /// <summary>
    /// 2038 + 286 + 22 = 2346 ends the run. Slots 2347 to 2374 are unread until pmz.
    /// </summary>
    public static string plw() {
        return lzo[2346] ?? lzp(2346, 0, 0);
    }
    /// <summary>
    /// 2038 + 12 × 26 + 25 = 2375 opens 27 consecutive slots that end at pnz, 2401, carrying at
    /// once into pna, 2376.
    /// </summary>
    public static string pmz() {
        return lzo[2375] ?? lzp(2375, 0, 0);
    }
    public static string pna() {
        return lzo[2376] ?? lzp(2376, 0, 0);
    }
    public static string pnb() {
        return lzo[2377] ?? lzp(2377, 0, 0);
    }
    public static string pnc() {
        return lzo[2378] ?? lzp(2378, 0, 0);
    }
    public static string pnd() {
        return lzo[2379] ?? lzp(2379, 0, 0);
    }
    public static string pne() {
        return lzo[2380] ?? lzp(2380, 0, 0);
    }
    public static string pnf() {
        return lzo[2381] ?? lzp(2381, 0, 0);
    }
    public static string png() {
        return lzo[2382] ?? lzp(2382, 0, 0);
    }
    public static string pnh() {
        return lzo[2383] ?? lzp(2383, 0, 0);
    }
    public static string pni() {
        return lzo[2384] ?? lzp(2384, 0, 0);
    }
    public static string pnj() {
        return lzo[2385] ?? lzp(2385, 0, 0);
    }
    public static string pnk() {
        return lzo[2386] ?? lzp(2386, 0, 0);
    }
    public static string pnl() {
        return lzo[2387] ?? lzp(2387, 0, 0);
    }
    public static string pnm() {
        return lzo[2388] ?? lzp(2388, 0, 0);
    }
    public static string pnn() {
        return lzo[2389] ?? lzp(2389, 0, 0);
    }
    public static string pno() {
        return lzo[2390] ?? lzp(2390, 0, 0);
    }
    public static string pnp() {
        return lzo[2391] ?? lzp(2391, 0, 0);
    }
    public static string pnq() {
        return lzo[2392] ?? lzp(2392, 0, 0);
    }
    public static string pnr() {
        return lzo[2393] ?? lzp(2393, 0, 0);
    }
    public static string pns() {
        return lzo[2394] ?? lzp(2394, 0, 0);
    }
    public static string pnt() {
        return lzo[2395] ?? lzp(2395, 0, 0);
    }
    public static string pnu() {
        return lzo[2396] ?? lzp(2396, 0, 0);
    }
    public static string pnv() {
        return lzo[2397] ?? lzp(2397, 0, 0);
    }
    public static string pnw() {
        return lzo[2398] ?? lzp(2398, 0, 0);
    }
    public static string pnx() {
        return lzo[2399] ?? lzp(2399, 0, 0);
    }
    public static string pny() {
        return lzo[2400] ?? lzp(2400, 0, 0);
    }
    /// <summary>
    /// 2038 + 338 + 25 = 2401 ends that run. pog follows at 2408.
    /// </summary>
    public static string pnz() {
        return lzo[2401] ?? lzp(2401, 0, 0);
    }
    public static string pog() {
        return lzo[2408] ?? lzp(2408, 0, 0);
    }
    /// <summary>
    /// 2038 + 15 × 26 + 4 = 2432. ppx and ppy follow at 2451 and 2452.
    /// </summary>
    public static string ppe() {
        return lzo[2432] ?? lzp(2432, 0, 0);
    }
    public static string ppx() {
        return lzo[2451] ?? lzp(2451, 0, 0);
    }
    public static string ppy() {
        return lzo[2452] ?? lzp(2452, 0, 0);
    }
    /// <summary>
    /// 2038 + 17 × 26 + 12 = 2492 opens 46 consecutive slots that end at ptf, 2537, crossing the
    /// carries at psa 2506 and pta 2532.
    /// </summary>
    public static string prm() {
        return lzo[2492] ?? lzp(2492, 0, 0);
    }
    public static string prn() {
        return lzo[2493] ?? lzp(2493, 0, 0);
    }
    public static string pro() {
        return lzo[2494] ?? lzp(2494, 0, 0);
    }
    public static string prp() {
        return lzo[2495] ?? lzp(2495, 0, 0);
    }
    public static string prq() {
        return lzo[2496] ?? lzp(2496, 0, 0);
    }
    public static string prr() {
        return lzo[2497] ?? lzp(2497, 0, 0);
    }
    public static string prs() {
        return lzo[2498] ?? lzp(2498, 0, 0);
    }
    public static string prt() {
        return lzo[2499] ?? lzp(2499, 0, 0);
    }
    public static string pru() {
        return lzo[2500] ?? lzp(2500, 0, 0);
    }
    public static string prv() {
        return lzo[2501] ?? lzp(2501, 0, 0);
    }
    public static string prw() {
        return lzo[2502] ?? lzp(2502, 0, 0);
    }
    public static string prx() {
        return lzo[2503] ?? lzp(2503, 0, 0);
    }
    public static string pry() {
        return lzo[2504] ?? lzp(2504, 0, 0);
    }
    public static string prz() {
        return lzo[2505] ?? lzp(2505, 0, 0);
    }
    /// <summary>
    /// 2038 + 18 × 26 + 0 = 2506, one past prz's 2505.
    /// </summary>
    public static string psa() {
        return lzo[2506] ?? lzp(2506, 0, 0);
    }
    public static string psb() {
        return lzo[2507] ?? lzp(2507, 0, 0);
    }
    public static string psc() {
        return lzo[2508] ?? lzp(2508, 0, 0);
    }
    public static string psd() {
        return lzo[2509] ?? lzp(2509, 0, 0);
    }
    public static string pse() {
        return lzo[2510] ?? lzp(2510, 0, 0);
    }
    public static string psf() {
        return lzo[2511] ?? lzp(2511, 0, 0);
    }
    public static string psg() {
        return lzo[2512] ?? lzp(2512, 0, 0);
    }
    public static string psh() {
        return lzo[2513] ?? lzp(2513, 0, 0);
    }
    public static string psi() {
        return lzo[2514] ?? lzp(2514, 0, 0);
    }
    public static string psj() {
        return lzo[2515] ?? lzp(2515, 0, 0);
    }
    public static string psk() {
        return lzo[2516] ?? lzp(2516, 0, 0);
    }
    public static string psl() {
        return lzo[2517] ?? lzp(2517, 0, 0);
    }
    public static string psm() {
        return lzo[2518] ?? lzp(2518, 0, 0);
    }
    public static string psn() {
        return lzo[2519] ?? lzp(2519, 0, 0);
    }
    public static string pso() {
        return lzo[2520] ?? lzp(2520, 0, 0);
    }
    public static string psp() {
        return lzo[2521] ?? lzp(2521, 0, 0);
    }
    public static string psq() {
        return lzo[2522] ?? lzp(2522, 0, 0);
    }
    public static string psr() {
        return lzo[2523] ?? lzp(2523, 0, 0);
    }
    public static string pss() {
        return lzo[2524] ?? lzp(2524, 0, 0);
    }
    public static string pst() {
        return lzo[2525] ?? lzp(2525, 0, 0);
    }
    public static string psu() {
        return lzo[2526] ?? lzp(2526, 0, 0);
    }
    public static string psv() {
        return lzo[2527] ?? lzp(2527, 0, 0);
    }
    public static string psw() {
        return lzo[2528] ?? lzp(2528, 0, 0);
    }
    public static string psx() {
        return lzo[2529] ?? lzp(2529, 0, 0);
    }
    public static string psy() {
        return lzo[2530] ?? lzp(2530, 0, 0);
    }
    public static string psz() {
        return lzo[2531] ?? lzp(2531, 0, 0);
    }
    /// <summary>
    /// 2038 + 19 × 26 + 0 = 2532.
    /// </summary>
    public static string pta() {
        return lzo[2532] ?? lzp(2532, 0, 0);
    }
    public static string ptb() {
        return lzo[2533] ?? lzp(2533, 0, 0);
    }
    public static string ptc() {
        return lzo[2534] ?? lzp(2534, 0, 0);
    }
    public static string ptd() {
        return lzo[2535] ?? lzp(2535, 0, 0);
    }
    public static string pte() {
        return lzo[2536] ?? lzp(2536, 0, 0);
    }
    public static string ptf() {
        return lzo[2537] ?? lzp(2537, 0, 0);
    }
    /// <summary>
    /// 2038 + 494 + 19 = 2551. pug, at 2564, is the slot just before the next run.
    /// </summary>
    public static string ptt() {
        return lzo[2551] ?? lzp(2551, 0, 0);
    }
    /// <summary>
    /// 2038 + 20 × 26 + 7 = 2565 opens 33 consecutive slots that end at pvn, 2597.
    /// </summary>
    public static string puh() {
        return lzo[2565] ?? lzp(2565, 0, 0);
    }
    public static string pui() {
        return lzo[2566] ?? lzp(2566, 0, 0);
    }
    public static string puj() {
        return lzo[2567] ?? lzp(2567, 0, 0);
    }
    public static string puk() {
        return lzo[2568] ?? lzp(2568, 0, 0);
    }
    public static string pul() {
        return lzo[2569] ?? lzp(2569, 0, 0);
    }
    public static string pum() {
        return lzo[2570] ?? lzp(2570, 0, 0);
    }
    public static string pun() {
        return lzo[2571] ?? lzp(2571, 0, 0);
    }
    public static string puo() {
        return lzo[2572] ?? lzp(2572, 0, 0);
    }
    public static string pup() {
        return lzo[2573] ?? lzp(2573, 0, 0);
    }
    public static string puq() {
        return lzo[2574] ?? lzp(2574, 0, 0);
    }
    public static string pur() {
        return lzo[2575] ?? lzp(2575, 0, 0);
    }
    public static string pus() {
        return lzo[2576] ?? lzp(2576, 0, 0);
    }
    public static string put() {
        return lzo[2577] ?? lzp(2577, 0, 0);
    }
    public static string puu() {
        return lzo[2578] ?? lzp(2578, 0, 0);
    }
    public static string puv() {
        return lzo[2579] ?? lzp(2579, 0, 0);
    }
    public static string puw() {
        return lzo[2580] ?? lzp(2580, 0, 0);
    }
    public static string pux() {
        return lzo[2581] ?? lzp(2581, 0, 0);
    }
    public static string puy() {
        return lzo[2582] ?? lzp(2582, 0, 0);
    }
    public static string puz() {
        return lzo[2583] ?? lzp(2583, 0, 0);
    }
    /// <summary>
    /// 2038 + 21 × 26 + 0 = 2584, the carry inside the puh run.
    /// </summary>
    public static string pva() {
        return lzo[2584] ?? lzp(2584, 0, 0);
    }
    public static string pvb() {
        return lzo[2585] ?? lzp(2585, 0, 0);
    }
    public static string pvc() {
        return lzo[2586] ?? lzp(2586, 0, 0);
    }
    public static string pvd() {
        return lzo[2587] ?? lzp(2587, 0, 0);
    }
    public static string pve() {
        return lzo[2588] ?? lzp(2588, 0, 0);
    }
    public static string pvf() {
        return lzo[2589] ?? lzp(2589, 0, 0);
    }
    public static string pvg() {
        return lzo[2590] ?? lzp(2590, 0, 0);
    }
    public static string pvh() {
        return lzo[2591] ?? lzp(2591, 0, 0);
    }
    public static string pvi() {
        return lzo[2592] ?? lzp(2592, 0, 0);
    }
    public static string pvj() {
        return lzo[2593] ?? lzp(2593, 0, 0);
    }
    public static string pvk() {
        return lzo[2594] ?? lzp(2594, 0, 0);
    }
    public static string pvl() {
        return lzo[2595] ?? lzp(2595, 0, 0);
    }
    public static string pvm() {
        return lzo[2596] ?? lzp(2596, 0, 0);
    }
    public static string pvn() {
        return lzo[2597] ?? lzp(2597, 0, 0);
    }
    /// <summary>
    /// 2038 + 22 × 26 + 4 = 2614 opens 40 consecutive slots that end at pxr, 2653.
    /// </summary>
    public static string pwe() {
        return lzo[2614] ?? lzp(2614, 0, 0);
    }
    public static string pwf() {
        return lzo[2615] ?? lzp(2615, 0, 0);
    }
    public static string pwg() {
        return lzo[2616] ?? lzp(2616, 0, 0);
    }
    public static string pwh() {
        return lzo[2617] ?? lzp(2617, 0, 0);
    }
    public static string pwi() {
        return lzo[2618] ?? lzp(2618, 0, 0);
    }
    public static string pwj() {
        return lzo[2619] ?? lzp(2619, 0, 0);
    }
    public static string pwk() {
        return lzo[2620] ?? lzp(2620, 0, 0);
    }
    public static string pwl() {
        return lzo[2621] ?? lzp(2621, 0, 0);
    }
    public static string pwm() {
        return lzo[2622] ?? lzp(2622, 0, 0);
    }
    public static string pwn() {
        return lzo[2623] ?? lzp(2623, 0, 0);
    }
    public static string pwo() {
        return lzo[2624] ?? lzp(2624, 0, 0);
    }
    public static string pwp() {
        return lzo[2625] ?? lzp(2625, 0, 0);
    }
    public static string pwq() {
        return lzo[2626] ?? lzp(2626, 0, 0);
    }
    public static string pwr() {
        return lzo[2627] ?? lzp(2627, 0, 0);
    }
    public static string pws() {
        return lzo[2628] ?? lzp(2628, 0, 0);
    }
    public static string pwt() {
        return lzo[2629] ?? lzp(2629, 0, 0);
    }
    public static string pwu() {
        return lzo[2630] ?? lzp(2630, 0, 0);
    }
    public static string pwv() {
        return lzo[2631] ?? lzp(2631, 0, 0);
    }
    public static string pww() {
        return lzo[2632] ?? lzp(2632, 0, 0);
    }
    public static string pwx() {
        return lzo[2633] ?? lzp(2633, 0, 0);
    }
    public static string pwy() {
        return lzo[2634] ?? lzp(2634, 0, 0);
    }
    public static string pwz() {
        return lzo[2635] ?? lzp(2635, 0, 0);
    }
    /// <summary>
    /// 2038 + 23 × 26 + 0 = 2636, one past pwz's 2635.
    /// </summary>
    public static string pxa() {
        return lzo[2636] ?? lzp(2636, 0, 0);
    }
    public static string pxb() {
        return lzo[2637] ?? lzp(2637, 0, 0);
    }
    public static string pxc() {
        return lzo[2638] ?? lzp(2638, 0, 0);
    }
    public static string pxd() {
        return lzo[2639] ?? lzp(2639, 0, 0);
    }
    public static string pxe() {
        return lzo[2640] ?? lzp(2640, 0, 0);
    }
    public static string pxf() {
        return lzo[2641] ?? lzp(2641, 0, 0);
    }
    public static string pxg() {
        return lzo[2642] ?? lzp(2642, 0, 0);
    }
    public static string pxh() {
        return lzo[2643] ?? lzp(2643, 0, 0);
    }
    public static string pxi() {
        return lzo[2644] ?? lzp(2644, 0, 0);
    }
    public static string pxj() {
        return lzo[2645] ?? lzp(2645, 0, 0);
    }
    public static string pxk() {
        return lzo[2646] ?? lzp(2646, 0, 0);
    }
    public static string pxl() {
        return lzo[2647] ?? lzp(2647, 0, 0);
    }
    public static string pxm() {
        return lzo[2648] ?? lzp(2648, 0, 0);
    }
    public static string pxn() {
        return lzo[2649] ?? lzp(2649, 0, 0);
    }
    public static string pxo() {
        return lzo[2650] ?? lzp(2650, 0, 0);
    }
    public static string pxp() {
        return lzo[2651] ?? lzp(2651, 0, 0);
    }
    public static string pxq() {
        return lzo[2652] ?? lzp(2652, 0, 0);
    }
    public static string pxr() {
        return lzo[2653] ?? lzp(2653, 0, 0);
    }
    /// <summary>
    /// 2038 + 24 × 26 + 12 = 2674. pyn and pyv follow at 2675 and 2683.
    /// </summary>
    public static string pym() {
        return lzo[2674] ?? lzp(2674, 0, 0);
    }
    public static string pyn() {
        return lzo[2675] ?? lzp(2675, 0, 0);
    }
    public static string pyv() {
        return lzo[2683] ?? lzp(2683, 0, 0);
    }
    /// <summary>
    /// Names starting with q share the base 16 × 676 − 8102 = 2714, so qbw is 2714 + 26 + 22 =
    /// 2762. It is the first of six slots that end at qcb.
    /// </summary>
    public static string qbw() {
        return lzo[2762] ?? lzp(2762, 0, 0);
    }
    public static string qbx() {
        return lzo[2763] ?? lzp(2763, 0, 0);
    }
    public static string qby() {
        return lzo[2764] ?? lzp(2764, 0, 0);
    }
    public static string qbz() {
        return lzo[2765] ?? lzp(2765, 0, 0);
    }
    public static string qca() {
        return lzo[2766] ?? lzp(2766, 0, 0);
    }
    public static string qcb() {
        return lzo[2767] ?? lzp(2767, 0, 0);
    }
    /// <summary>
    /// 2714 + 52 + 8 = 2774 opens twelve consecutive slots that end at qct, 2785.
    /// </summary>
    public static string qci() {
        return lzo[2774] ?? lzp(2774, 0, 0);
    }
    public static string qcj() {
        return lzo[2775] ?? lzp(2775, 0, 0);
    }
    public static string qck() {
        return lzo[2776] ?? lzp(2776, 0, 0);
    }
    public static string qcl() {
        return lzo[2777] ?? lzp(2777, 0, 0);
    }
    public static string qcm() {
        return lzo[2778] ?? lzp(2778, 0, 0);
    }
    public static string qcn() {
        return lzo[2779] ?? lzp(2779, 0, 0);
    }
    public static string qco() {
        return lzo[2780] ?? lzp(2780, 0, 0);
    }
    public static string qcp() {
        return lzo[2781] ?? lzp(2781, 0, 0);
    }
    public static string qcq() {
        return lzo[2782] ?? lzp(2782, 0, 0);
    }
    public static string qcr() {
        return lzo[2783] ?? lzp(2783, 0, 0);
    }
    public static string qcs() {
        return lzo[2784] ?? lzp(2784, 0, 0);
    }
    public static string qct() {
        return lzo[2785] ?? lzp(2785, 0, 0);
    }
    /// <summary>
    /// 2714 + 3 × 26 + 6 = 2798 opens sixteen consecutive slots that end at qdv, 2813.
    /// </summary>
    public static string qdg() {
        return lzo[2798] ?? lzp(2798, 0, 0);
    }
    public static string qdh() {
        return lzo[2799] ?? lzp(2799, 0, 0);
    }
    public static string qdi() {
        return lzo[2800] ?? lzp(2800, 0, 0);
    }
    public static string qdj() {
        return lzo[2801] ?? lzp(2801, 0, 0);
    }
    public static string qdk() {
        return lzo[2802] ?? lzp(2802, 0, 0);
    }
    public static string qdl() {
        return lzo[2803] ?? lzp(2803, 0, 0);
    }
    public static string qdm() {
        return lzo[2804] ?? lzp(2804, 0, 0);
    }
    public static string qdn() {
        return lzo[2805] ?? lzp(2805, 0, 0);
    }
    public static string qdo() {
        return lzo[2806] ?? lzp(2806, 0, 0);
    }
    public static string qdp() {
        return lzo[2807] ?? lzp(2807, 0, 0);
    }
    public static string qdq() {
        return lzo[2808] ?? lzp(2808, 0, 0);
    }
    public static string qdr() {
        return lzo[2809] ?? lzp(2809, 0, 0);
    }
    public static string qds() {
        return lzo[2810] ?? lzp(2810, 0, 0);
    }
    public static string qdt() {
        return lzo[2811] ?? lzp(2811, 0, 0);
    }
    public static string qdu() {
        return lzo[2812] ?? lzp(2812, 0, 0);
    }
    public static string qdv() {
        return lzo[2813] ?? lzp(2813, 0, 0);
    }
    /// <summary>
    /// 2714 + 4 × 26 + 7 = 2825 opens ten slots that end at qeq, 2834.
    /// </summary>
    public static string qeh() {
        return lzo[2825] ?? lzp(2825, 0, 0);
    }
    public static string qei() {
        return lzo[2826] ?? lzp(2826, 0, 0);
    }
    public static string qej() {
        return lzo[2827] ?? lzp(2827, 0, 0);
    }
    public static string qek() {
        return lzo[2828] ?? lzp(2828, 0, 0);
    }
    public static string qel() {
        return lzo[2829] ?? lzp(2829, 0, 0);
    }
    public static string qem() {
        return lzo[2830] ?? lzp(2830, 0, 0);
    }
    public static string qen() {
        return lzo[2831] ?? lzp(2831, 0, 0);
    }
    public static string qeo() {
        return lzo[2832] ?? lzp(2832, 0, 0);
    }
    public static string qep() {
        return lzo[2833] ?? lzp(2833, 0, 0);
    }
    public static string qeq() {
        return lzo[2834] ?? lzp(2834, 0, 0);
    }
    /// <summary>
    /// 2714 + 104 + 22 = 2840 opens 35 consecutive slots that end at qge, 2874. The run carries at
    /// qfa 2844 and qga 2870.
    /// </summary>
    public static string qew() {
        return lzo[2840] ?? lzp(2840, 0, 0);
    }
    public static string qex() {
        return lzo[2841] ?? lzp(2841, 0, 0);
    }
    public static string qey() {
        return lzo[2842] ?? lzp(2842, 0, 0);
    }
    public static string qez() {
        return lzo[2843] ?? lzp(2843, 0, 0);
    }
    public static string qfa() {
        return lzo[2844] ?? lzp(2844, 0, 0);
    }
    public static string qfb() {
        return lzo[2845] ?? lzp(2845, 0, 0);
    }
    public static string qfc() {
        return lzo[2846] ?? lzp(2846, 0, 0);
    }
    public static string qfd() {
        return lzo[2847] ?? lzp(2847, 0, 0);
    }
    public static string qfe() {
        return lzo[2848] ?? lzp(2848, 0, 0);
    }
    public static string qff() {
        return lzo[2849] ?? lzp(2849, 0, 0);
    }
    public static string qfg() {
        return lzo[2850] ?? lzp(2850, 0, 0);
    }
    public static string qfh() {
        return lzo[2851] ?? lzp(2851, 0, 0);
    }
    public static string qfi() {
        return lzo[2852] ?? lzp(2852, 0, 0);
    }
    public static string qfj() {
        return lzo[2853] ?? lzp(2853, 0, 0);
    }
    public static string qfk() {
        return lzo[2854] ?? lzp(2854, 0, 0);
    }
    public static string qfl() {
        return lzo[2855] ?? lzp(2855, 0, 0);
    }
    public static string qfm() {
        return lzo[2856] ?? lzp(2856, 0, 0);
    }
    public static string qfn() {
        return lzo[2857] ?? lzp(2857, 0, 0);
    }
    public static string qfo() {
        return lzo[2858] ?? lzp(2858, 0, 0);
    }
    public static string qfp() {
        return lzo[2859] ?? lzp(2859, 0, 0);
    }
    public static string qfq() {
        return lzo[2860] ?? lzp(2860, 0, 0);
    }
    public static string qfr() {
        return lzo[2861] ?? lzp(2861, 0, 0);
    }
    public static string qfs() {
        return lzo[2862] ?? lzp(2862, 0, 0);
    }
    public static string qft() {
        return lzo[2863] ?? lzp(2863, 0, 0);
    }
    public static string qfu() {
        return lzo[2864] ?? lzp(2864, 0, 0);
    }
    public static string qfv() {
        return lzo[2865] ?? lzp(2865, 0, 0);
    }
    public static string qfw() {
        return lzo[2866] ?? lzp(2866, 0, 0);
    }
    public static string qfx() {
        return lzo[2867] ?? lzp(2867, 0, 0);
    }
    public static string qfy() {
        return lzo[2868] ?? lzp(2868, 0, 0);
    }
    public static string qfz() {
        return lzo[2869] ?? lzp(2869, 0, 0);
    }
    /// <summary>
    /// 2714 + 6 × 26 + 0 = 2870.
    /// </summary>
    public static string qga() {
        return lzo[2870] ?? lzp(2870, 0, 0);
    }
    public static string qgb() {
        return lzo[2871] ?? lzp(2871, 0, 0);
    }
    public static string qgc() {
        return lzo[2872] ?? lzp(2872, 0, 0);
    }
    public static string qgd() {
        return lzo[2873] ?? lzp(2873, 0, 0);
    }
    public static string qge() {
        return lzo[2874] ?? lzp(2874, 0, 0);
    }
    /// <summary>
    /// 2714 + 8 × 26 + 17 = 2939 opens eight slots that end at qiy, 2946.
    /// </summary>
    public static string qir() {
        return lzo[2939] ?? lzp(2939, 0, 0);
    }
    public static string qis() {
        return lzo[2940] ?? lzp(2940, 0, 0);
    }
    public static string qit() {
        return lzo[2941] ?? lzp(2941, 0, 0);
    }
    public static string qiu() {
        return lzo[2942] ?? lzp(2942, 0, 0);
    }
    public static string qiv() {
        return lzo[2943] ?? lzp(2943, 0, 0);
    }
    public static string qiw() {
        return lzo[2944] ?? lzp(2944, 0, 0);
    }
    public static string qix() {
        return lzo[2945] ?? lzp(2945, 0, 0);
    }
    public static string qiy() {
        return lzo[2946] ?? lzp(2946, 0, 0);
    }
    /// <summary>
    /// 2714 + 12 × 26 + 1 = 3027 opens fourteen slots that end at qmo, 3040.
    /// </summary>
    public static string qmb() {
        return lzo[3027] ?? lzp(3027, 0, 0);
    }
    public static string qmc() {
        return lzo[3028] ?? lzp(3028, 0, 0);
    }
    public static string qmd() {
        return lzo[3029] ?? lzp(3029, 0, 0);
    }
    public static string qme() {
        return lzo[3030] ?? lzp(3030, 0, 0);
    }
    public static string qmf() {
        return lzo[3031] ?? lzp(3031, 0, 0);
    }
    public static string qmg() {
        return lzo[3032] ?? lzp(3032, 0, 0);
    }
    public static string qmh() {
        return lzo[3033] ?? lzp(3033, 0, 0);
    }
    public static string qmi() {
        return lzo[3034] ?? lzp(3034, 0, 0);
    }
    public static string qmj() {
        return lzo[3035] ?? lzp(3035, 0, 0);
    }
    public static string qmk() {
        return lzo[3036] ?? lzp(3036, 0, 0);
    }
    public static string qml() {
        return lzo[3037] ?? lzp(3037, 0, 0);
    }
    public static string qmm() {
        return lzo[3038] ?? lzp(3038, 0, 0);
    }
    public static string qmn() {
        return lzo[3039] ?? lzp(3039, 0, 0);
    }
    public static string qmo() {
        return lzo[3040] ?? lzp(3040, 0, 0);
    }
    /// <summary>
    /// 2714 + 312 + 16 = 3042. qmp at 3041 is unread, which splits this sixteen-slot run to qnf
    /// from the one before it.
    /// </summary>
    public static string qmq() {
        return lzo[3042] ?? lzp(3042, 0, 0);
    }
    public static string qmr() {
        return lzo[3043] ?? lzp(3043, 0, 0);
    }
    public static string qms() {
        return lzo[3044] ?? lzp(3044, 0, 0);
    }
    public static string qmt() {
        return lzo[3045] ?? lzp(3045, 0, 0);
    }
    public static string qmu() {
        return lzo[3046] ?? lzp(3046, 0, 0);
    }
    public static string qmv() {
        return lzo[3047] ?? lzp(3047, 0, 0);
    }
    public static string qmw() {
        return lzo[3048] ?? lzp(3048, 0, 0);
    }
    public static string qmx() {
        return lzo[3049] ?? lzp(3049, 0, 0);
    }
    public static string qmy() {
        return lzo[3050] ?? lzp(3050, 0, 0);
    }
    public static string qmz() {
        return lzo[3051] ?? lzp(3051, 0, 0);
    }
    /// <summary>
    /// 2714 + 13 × 26 + 0 = 3052, one past qmz's 3051.
    /// </summary>
    public static string qna() {
        return lzo[3052] ?? lzp(3052, 0, 0);
    }
    public static string qnb() {
        return lzo[3053] ?? lzp(3053, 0, 0);
    }
    public static string qnc() {
        return lzo[3054] ?? lzp(3054, 0, 0);
    }
    public static string qnd() {
        return lzo[3055] ?? lzp(3055, 0, 0);
    }
    public static string qne() {
        return lzo[3056] ?? lzp(3056, 0, 0);
    }
    public static string qnf() {
        return lzo[3057] ?? lzp(3057, 0, 0);
    }
    /// <summary>
    /// 2714 + 14 × 26 + 5 = 3083 opens thirteen slots that end at qor, 3095.
    /// </summary>
    public static string qof() {
        return lzo[3083] ?? lzp(3083, 0, 0);
    }
    public static string qog() {
        return lzo[3084] ?? lzp(3084, 0, 0);
    }
    public static string qoh() {
        return lzo[3085] ?? lzp(3085, 0, 0);
    }
    public static string qoi() {
        return lzo[3086] ?? lzp(3086, 0, 0);
    }
    public static string qoj() {
        return lzo[3087] ?? lzp(3087, 0, 0);
    }
    public static string qok() {
        return lzo[3088] ?? lzp(3088, 0, 0);
    }
    public static string qol() {
        return lzo[3089] ?? lzp(3089, 0, 0);
    }
    public static string qom() {
        return lzo[3090] ?? lzp(3090, 0, 0);
    }
    public static string qon() {
        return lzo[3091] ?? lzp(3091, 0, 0);
    }
    public static string qoo() {
        return lzo[3092] ?? lzp(3092, 0, 0);
    }
    public static string qop() {
        return lzo[3093] ?? lzp(3093, 0, 0);
    }
    public static string qoq() {
        return lzo[3094] ?? lzp(3094, 0, 0);
    }
    public static string qor() {
        return lzo[3095] ?? lzp(3095, 0, 0);
    }
    /// <summary>
    /// 2714 + 16 × 26 + 23 = 3153 opens six slots that carry into qra, 3156, and end at qrc, 3158.
    /// </summary>
    public static string qqx() {
        return lzo[3153] ?? lzp(3153, 0, 0);
    }
    public static string qqy() {
        return lzo[3154] ?? lzp(3154, 0, 0);
    }
    public static string qqz() {
        return lzo[3155] ?? lzp(3155, 0, 0);
    }
    public static string qra() {
        return lzo[3156] ?? lzp(3156, 0, 0);
    }
    public static string qrb() {
        return lzo[3157] ?? lzp(3157, 0, 0);
    }
    public static string qrc() {
        return lzo[3158] ?? lzp(3158, 0, 0);
    }
    /// <summary>
    /// 2714 + 17 × 26 + 4 = 3160. qrd at 3159 is unread.
    /// </summary>
    public static string qre() {
        return lzo[3160] ?? lzp(3160, 0, 0);
    }
    /// <summary>
    /// 2714 + 442 + 10 = 3166 opens nine slots that end at qrs, 3174.
    /// </summary>
    public static string qrk() {
        return lzo[3166] ?? lzp(3166, 0, 0);
    }
    public static string qrl() {
        return lzo[3167] ?? lzp(3167, 0, 0);
    }
    public static string qrm() {
        return lzo[3168] ?? lzp(3168, 0, 0);
    }
    public static string qrn() {
        return lzo[3169] ?? lzp(3169, 0, 0);
    }
    public static string qro() {
        return lzo[3170] ?? lzp(3170, 0, 0);
    }
    public static string qrp() {
        return lzo[3171] ?? lzp(3171, 0, 0);
    }
    public static string qrq() {
        return lzo[3172] ?? lzp(3172, 0, 0);
    }
    public static string qrr() {
        return lzo[3173] ?? lzp(3173, 0, 0);
    }
    public static string qrs() {
        return lzo[3174] ?? lzp(3174, 0, 0);
    }
    /// <summary>
    /// 2714 + 18 × 26 + 0 = 3182 opens twenty slots that end at qst, 3201.
    /// </summary>
    public static string qsa() {
        return lzo[3182] ?? lzp(3182, 0, 0);
    }
    public static string qsb() {
        return lzo[3183] ?? lzp(3183, 0, 0);
    }
    public static string qsc() {
        return lzo[3184] ?? lzp(3184, 0, 0);
    }
    public static string qsd() {
        return lzo[3185] ?? lzp(3185, 0, 0);
    }
    public static string qse() {
        return lzo[3186] ?? lzp(3186, 0, 0);
    }
    public static string qsf() {
        return lzo[3187] ?? lzp(3187, 0, 0);
    }
    public static string qsg() {
        return lzo[3188] ?? lzp(3188, 0, 0);
    }
    public static string qsh() {
        return lzo[3189] ?? lzp(3189, 0, 0);
    }
    public static string qsi() {
        return lzo[3190] ?? lzp(3190, 0, 0);
    }
    public static string qsj() {
        return lzo[3191] ?? lzp(3191, 0, 0);
    }
    public static string qsk() {
        return lzo[3192] ?? lzp(3192, 0, 0);
    }
    public static string qsl() {
        return lzo[3193] ?? lzp(3193, 0, 0);
    }
    public static string qsm() {
        return lzo[3194] ?? lzp(3194, 0, 0);
    }
    public static string qsn() {
        return lzo[3195] ?? lzp(3195, 0, 0);
    }
    public static string qso() {
        return lzo[3196] ?? lzp(3196, 0, 0);
    }
    public static string qsp() {
        return lzo[3197] ?? lzp(3197, 0, 0);
    }
    public static string qsq() {
        return lzo[3198] ?? lzp(3198, 0, 0);
    }
    public static string qsr() {
        return lzo[3199] ?? lzp(3199, 0, 0);
    }
    public static string qss() {
        return lzo[3200] ?? lzp(3200, 0, 0);
    }
    public static string qst() {
        return lzo[3201] ?? lzp(3201, 0, 0);
    }
    public static string qtb() {
        return lzo[3209] ?? lzp(3209, 0, 0);
    }
    /// <summary>
    /// 2714 + 19 × 26 + 8 = 3216 opens four slots that end at qtl, 3219.
    /// </summary>
    public static string qti() {
        return lzo[3216] ?? lzp(3216, 0, 0);
    }
    public static string qtj() {
        return lzo[3217] ?? lzp(3217, 0, 0);
    }
    public static string qtk() {
        return lzo[3218] ?? lzp(3218, 0, 0);
    }
    public static string qtl() {
        return lzo[3219] ?? lzp(3219, 0, 0);
    }
    /// <summary>
    /// 2714 + 494 + 24 = 3232 opens eleven slots that carry at qua, 3234, and end at qui, 3242.
    /// </summary>
    public static string qty() {
        return lzo[3232] ?? lzp(3232, 0, 0);
    }
    public static string qtz() {
        return lzo[3233] ?? lzp(3233, 0, 0);
    }
    public static string qua() {
        return lzo[3234] ?? lzp(3234, 0, 0);
    }
    public static string qub() {
        return lzo[3235] ?? lzp(3235, 0, 0);
    }
    public static string quc() {
        return lzo[3236] ?? lzp(3236, 0, 0);
    }
    public static string qud() {
        return lzo[3237] ?? lzp(3237, 0, 0);
    }
    public static string que() {
        return lzo[3238] ?? lzp(3238, 0, 0);
    }
    public static string quf() {
        return lzo[3239] ?? lzp(3239, 0, 0);
    }
    public static string qug() {
        return lzo[3240] ?? lzp(3240, 0, 0);
    }
    public static string quh() {
        return lzo[3241] ?? lzp(3241, 0, 0);
    }
    public static string qui() {
        return lzo[3242] ?? lzp(3242, 0, 0);
    }
    /// <summary>
    /// 2714 + 20 × 26 + 15 = 3249 opens 23 consecutive slots that end at qvl, 3271, carrying at
    /// qva, 3260.
    /// </summary>
    public static string qup() {
        return lzo[3249] ?? lzp(3249, 0, 0);
    }
    public static string quq() {
        return lzo[3250] ?? lzp(3250, 0, 0);
    }
    public static string qur() {
        return lzo[3251] ?? lzp(3251, 0, 0);
    }
    public static string qus() {
        return lzo[3252] ?? lzp(3252, 0, 0);
    }
    public static string qut() {
        return lzo[3253] ?? lzp(3253, 0, 0);
    }
    public static string quu() {
        return lzo[3254] ?? lzp(3254, 0, 0);
    }
    public static string quv() {
        return lzo[3255] ?? lzp(3255, 0, 0);
    }
    public static string quw() {
        return lzo[3256] ?? lzp(3256, 0, 0);
    }
    public static string qux() {
        return lzo[3257] ?? lzp(3257, 0, 0);
    }
    public static string quy() {
        return lzo[3258] ?? lzp(3258, 0, 0);
    }
    public static string quz() {
        return lzo[3259] ?? lzp(3259, 0, 0);
    }
    public static string qva() {
        return lzo[3260] ?? lzp(3260, 0, 0);
    }
    public static string qvb() {
        return lzo[3261] ?? lzp(3261, 0, 0);
    }
    public static string qvc() {
        return lzo[3262] ?? lzp(3262, 0, 0);
    }
    public static string qvd() {
        return lzo[3263] ?? lzp(3263, 0, 0);
    }
    public static string qve() {
        return lzo[3264] ?? lzp(3264, 0, 0);
    }
    public static string qvf() {
        return lzo[3265] ?? lzp(3265, 0, 0);
    }
    public static string qvg() {
        return lzo[3266] ?? lzp(3266, 0, 0);
    }
    public static string qvh() {
        return lzo[3267] ?? lzp(3267, 0, 0);
    }
    public static string qvi() {
        return lzo[3268] ?? lzp(3268, 0, 0);
    }
    public static string qvj() {
        return lzo[3269] ?? lzp(3269, 0, 0);
    }
    public static string qvk() {
        return lzo[3270] ?? lzp(3270, 0, 0);
    }
    public static string qvl() {
        return lzo[3271] ?? lzp(3271, 0, 0);
    }
    /// <summary>
    /// 2714 + 22 × 26 + 16 = 3302 is the only getter with middle letter w.
    /// </summary>
    public static string qwq() {
        return lzo[3302] ?? lzp(3302, 0, 0);
    }
    /// <summary>
    /// 2714 + 23 × 26 + 18 = 3330 opens 39 consecutive slots that end at qze, 3368. The run carries
    /// at qya 3338 and qza 3364.
    /// </summary>
    public static string qxs() {
        return lzo[3330] ?? lzp(3330, 0, 0);
    }
    public static string qxt() {
        return lzo[3331] ?? lzp(3331, 0, 0);
    }
    public static string qxu() {
        return lzo[3332] ?? lzp(3332, 0, 0);
    }
    public static string qxv() {
        return lzo[3333] ?? lzp(3333, 0, 0);
    }
    public static string qxw() {
        return lzo[3334] ?? lzp(3334, 0, 0);
    }
    public static string qxx() {
        return lzo[3335] ?? lzp(3335, 0, 0);
    }
    public static string qxy() {
        return lzo[3336] ?? lzp(3336, 0, 0);
    }
    public static string qxz() {
        return lzo[3337] ?? lzp(3337, 0, 0);
    }
    public static string qya() {
        return lzo[3338] ?? lzp(3338, 0, 0);
    }
    public static string qyb() {
        return lzo[3339] ?? lzp(3339, 0, 0);
    }
    public static string qyc() {
        return lzo[3340] ?? lzp(3340, 0, 0);
    }
    public static string qyd() {
        return lzo[3341] ?? lzp(3341, 0, 0);
    }
    public static string qye() {
        return lzo[3342] ?? lzp(3342, 0, 0);
    }
    public static string qyf() {
        return lzo[3343] ?? lzp(3343, 0, 0);
    }
    public static string qyg() {
        return lzo[3344] ?? lzp(3344, 0, 0);
    }
    public static string qyh() {
        return lzo[3345] ?? lzp(3345, 0, 0);
    }
    public static string qyi() {
        return lzo[3346] ?? lzp(3346, 0, 0);
    }
    public static string qyj() {
        return lzo[3347] ?? lzp(3347, 0, 0);
    }
    public static string qyk() {
        return lzo[3348] ?? lzp(3348, 0, 0);
    }
    public static string qyl() {
        return lzo[3349] ?? lzp(3349, 0, 0);
    }
    public static string qym() {
        return lzo[3350] ?? lzp(3350, 0, 0);
    }
    public static string qyn() {
        return lzo[3351] ?? lzp(3351, 0, 0);
    }
    public static string qyo() {
        return lzo[3352] ?? lzp(3352, 0, 0);
    }
    public static string qyp() {
        return lzo[3353] ?? lzp(3353, 0, 0);
    }
    public static string qyq() {
        return lzo[3354] ?? lzp(3354, 0, 0);
    }
    public static string qyr() {
        return lzo[3355] ?? lzp(3355, 0, 0);
    }
    public static string qys() {
        return lzo[3356] ?? lzp(3356, 0, 0);
    }
    public static string qyt() {
        return lzo[3357] ?? lzp(3357, 0, 0);
    }
    public static string qyu() {
        return lzo[3358] ?? lzp(3358, 0, 0);
    }
    public static string qyv() {
        return lzo[3359] ?? lzp(3359, 0, 0);
    }
    public static string qyw() {
        return lzo[3360] ?? lzp(3360, 0, 0);
    }
    public static string qyx() {
        return lzo[3361] ?? lzp(3361, 0, 0);
    }
    public static string qyy() {
        return lzo[3362] ?? lzp(3362, 0, 0);
    }
    public static string qyz() {
        return lzo[3363] ?? lzp(3363, 0, 0);
    }
    /// <summary>
    /// 2714 + 25 × 26 + 0 = 3364.
    /// </summary>
    public static string qza() {
        return lzo[3364] ?? lzp(3364, 0, 0);
    }
    public static string qzb() {
        return lzo[3365] ?? lzp(3365, 0, 0);
    }
    public static string qzc() {
        return lzo[3366] ?? lzp(3366, 0, 0);
    }
    public static string qzd() {
        return lzo[3367] ?? lzp(3367, 0, 0);
    }
    public static string qze() {
        return lzo[3368] ?? lzp(3368, 0, 0);
    }
    /// <summary>
    /// 2714 + 650 + 22 = 3386 is the last q getter.
    /// </summary>
    public static string qzw() {
        return lzo[3386] ?? lzp(3386, 0, 0);
    }
    /// <summary>
    /// Names starting with r share the base 17 × 676 − 8102 = 3390, so rbi is 3390 + 26 + 8 = 3424.
    /// It opens 27 slots that end at rci, 3450.
    /// </summary>
    public static string rbi() {
        return lzo[3424] ?? lzp(3424, 0, 0);
    }
    public static string rbj() {
        return lzo[3425] ?? lzp(3425, 0, 0);
    }
    public static string rbk() {
        return lzo[3426] ?? lzp(3426, 0, 0);
    }
    public static string rbl() {
        return lzo[3427] ?? lzp(3427, 0, 0);
    }
    public static string rbm() {
        return lzo[3428] ?? lzp(3428, 0, 0);
    }
    public static string rbn() {
        return lzo[3429] ?? lzp(3429, 0, 0);
    }
    public static string rbo() {
        return lzo[3430] ?? lzp(3430, 0, 0);
    }
    public static string rbp() {
        return lzo[3431] ?? lzp(3431, 0, 0);
    }
    public static string rbq() {
        return lzo[3432] ?? lzp(3432, 0, 0);
    }
    public static string rbr() {
        return lzo[3433] ?? lzp(3433, 0, 0);
    }
    public static string rbs() {
        return lzo[3434] ?? lzp(3434, 0, 0);
    }
    public static string rbt() {
        return lzo[3435] ?? lzp(3435, 0, 0);
    }
    public static string rbu() {
        return lzo[3436] ?? lzp(3436, 0, 0);
    }
    public static string rbv() {
        return lzo[3437] ?? lzp(3437, 0, 0);
    }
    public static string rbw() {
        return lzo[3438] ?? lzp(3438, 0, 0);
    }
    public static string rbx() {
        return lzo[3439] ?? lzp(3439, 0, 0);
    }
    public static string rby() {
        return lzo[3440] ?? lzp(3440, 0, 0);
    }
    public static string rbz() {
        return lzo[3441] ?? lzp(3441, 0, 0);
    }
    public static string rca() {
        return lzo[3442] ?? lzp(3442, 0, 0);
    }
    public static string rcb() {
        return lzo[3443] ?? lzp(3443, 0, 0);
    }
    public static string rcc() {
        return lzo[3444] ?? lzp(3444, 0, 0);
    }
    public static string rcd() {
        return lzo[3445] ?? lzp(3445, 0, 0);
    }
    public static string rce() {
        return lzo[3446] ?? lzp(3446, 0, 0);
    }
    public static string rcf() {
        return lzo[3447] ?? lzp(3447, 0, 0);
    }
    public static string rcg() {
        return lzo[3448] ?? lzp(3448, 0, 0);
    }
    public static string rch() {
        return lzo[3449] ?? lzp(3449, 0, 0);
    }
    public static string rci() {
        return lzo[3450] ?? lzp(3450, 0, 0);
    }
    /// <summary>
    /// 3390 + 2 × 26 + 15 = 3457 opens 21 slots that end at rdj, 3477, carrying at rda, 3468.
    /// </summary>
    public static string rcp() {
        return lzo[3457] ?? lzp(3457, 0, 0);
    }
    public static string rcq() {
        return lzo[3458] ?? lzp(3458, 0, 0);
    }
    public static string rcr() {
        return lzo[3459] ?? lzp(3459, 0, 0);
    }
    public static string rcs() {
        return lzo[3460] ?? lzp(3460, 0, 0);
    }
    public static string rct() {
        return lzo[3461] ?? lzp(3461, 0, 0);
    }
    public static string rcu() {
        return lzo[3462] ?? lzp(3462, 0, 0);
    }
    public static string rcv() {
        return lzo[3463] ?? lzp(3463, 0, 0);
    }
    public static string rcw() {
        return lzo[3464] ?? lzp(3464, 0, 0);
    }
    public static string rcx() {
        return lzo[3465] ?? lzp(3465, 0, 0);
    }
    public static string rcy() {
        return lzo[3466] ?? lzp(3466, 0, 0);
    }
    public static string rcz() {
        return lzo[3467] ?? lzp(3467, 0, 0);
    }
    public static string rda() {
        return lzo[3468] ?? lzp(3468, 0, 0);
    }
    public static string rdb() {
        return lzo[3469] ?? lzp(3469, 0, 0);
    }
    public static string rdc() {
        return lzo[3470] ?? lzp(3470, 0, 0);
    }
    public static string rdd() {
        return lzo[3471] ?? lzp(3471, 0, 0);
    }
    public static string rde() {
        return lzo[3472] ?? lzp(3472, 0, 0);
    }
    public static string rdf() {
        return lzo[3473] ?? lzp(3473, 0, 0);
    }
    public static string rdg() {
        return lzo[3474] ?? lzp(3474, 0, 0);
    }
    public static string rdh() {
        return lzo[3475] ?? lzp(3475, 0, 0);
    }
    public static string rdi() {
        return lzo[3476] ?? lzp(3476, 0, 0);
    }
    public static string rdj() {
        return lzo[3477] ?? lzp(3477, 0, 0);
    }
    /// <summary>
    /// 3390 + 3 × 26 + 14 = 3482 opens nine slots that end at rdw, 3490.
    /// </summary>
    public static string rdo() {
        return lzo[3482] ?? lzp(3482, 0, 0);
    }
    public static string rdp() {
        return lzo[3483] ?? lzp(3483, 0, 0);
    }
    public static string rdq() {
        return lzo[3484] ?? lzp(3484, 0, 0);
    }
    public static string rdr() {
        return lzo[3485] ?? lzp(3485, 0, 0);
    }
    public static string rds() {
        return lzo[3486] ?? lzp(3486, 0, 0);
    }
    public static string rdt() {
        return lzo[3487] ?? lzp(3487, 0, 0);
    }
    public static string rdu() {
        return lzo[3488] ?? lzp(3488, 0, 0);
    }
    public static string rdv() {
        return lzo[3489] ?? lzp(3489, 0, 0);
    }
    public static string rdw() {
        return lzo[3490] ?? lzp(3490, 0, 0);
    }
    /// <summary>
    /// 3390 + 4 × 26 + 2 = 3496 opens three slots that end at ree. rej to reo, 3503 to 3508,
    /// follow.
    /// </summary>
    public static string rec() {
        return lzo[3496] ?? lzp(3496, 0, 0);
    }
    public static string red() {
        return lzo[3497] ?? lzp(3497, 0, 0);
    }
    public static string ree() {
        return lzo[3498] ?? lzp(3498, 0, 0);
    }
    public static string rej() {
        return lzo[3503] ?? lzp(3503, 0, 0);
    }
    public static string rek() {
        return lzo[3504] ?? lzp(3504, 0, 0);
    }
    public static string rel() {
        return lzo[3505] ?? lzp(3505, 0, 0);
    }
    public static string rem() {
        return lzo[3506] ?? lzp(3506, 0, 0);
    }
    public static string ren() {
        return lzo[3507] ?? lzp(3507, 0, 0);
    }
    public static string reo() {
        return lzo[3508] ?? lzp(3508, 0, 0);
    }
    /// <summary>
    /// 3390 + 5 × 26 + 4 = 3524 opens the longest run in the file, 111 consecutive slots that end
    /// at rjk, 3634. It carries at rga 3546, rha 3572, ria 3598 and rja 3624.
    /// </summary>
    public static string rfe() {
        return lzo[3524] ?? lzp(3524, 0, 0);
    }
    public static string rff() {
        return lzo[3525] ?? lzp(3525, 0, 0);
    }
    public static string rfg() {
        return lzo[3526] ?? lzp(3526, 0, 0);
    }
    public static string rfh() {
        return lzo[3527] ?? lzp(3527, 0, 0);
    }
    public static string rfi() {
        return lzo[3528] ?? lzp(3528, 0, 0);
    }
    public static string rfj() {
        return lzo[3529] ?? lzp(3529, 0, 0);
    }
    public static string rfk() {
        return lzo[3530] ?? lzp(3530, 0, 0);
    }
    public static string rfl() {
        return lzo[3531] ?? lzp(3531, 0, 0);
    }
    public static string rfm() {
        return lzo[3532] ?? lzp(3532, 0, 0);
    }
    public static string rfn() {
        return lzo[3533] ?? lzp(3533, 0, 0);
    }
    public static string rfo() {
        return lzo[3534] ?? lzp(3534, 0, 0);
    }
    public static string rfp() {
        return lzo[3535] ?? lzp(3535, 0, 0);
    }
    public static string rfq() {
        return lzo[3536] ?? lzp(3536, 0, 0);
    }
    public static string rfr() {
        return lzo[3537] ?? lzp(3537, 0, 0);
    }
    public static string rfs() {
        return lzo[3538] ?? lzp(3538, 0, 0);
    }
    public static string rft() {
        return lzo[3539] ?? lzp(3539, 0, 0);
    }
    public static string rfu() {
        return lzo[3540] ?? lzp(3540, 0, 0);
    }
    public static string rfv() {
        return lzo[3541] ?? lzp(3541, 0, 0);
    }
    public static string rfw() {
        return lzo[3542] ?? lzp(3542, 0, 0);
    }
    public static string rfx() {
        return lzo[3543] ?? lzp(3543, 0, 0);
    }
    public static string rfy() {
        return lzo[3544] ?? lzp(3544, 0, 0);
    }
    public static string rfz() {
        return lzo[3545] ?? lzp(3545, 0, 0);
    }
    /// <summary>
    /// 3390 + 6 × 26 + 0 = 3546.
    /// </summary>
    public static string rga() {
        return lzo[3546] ?? lzp(3546, 0, 0);
    }
    public static string rgb() {
        return lzo[3547] ?? lzp(3547, 0, 0);
    }
    public static string rgc() {
        return lzo[3548] ?? lzp(3548, 0, 0);
    }
    public static string rgd() {
        return lzo[3549] ?? lzp(3549, 0, 0);
    }
    public static string rge() {
        return lzo[3550] ?? lzp(3550, 0, 0);
    }
    public static string rgf() {
        return lzo[3551] ?? lzp(3551, 0, 0);
    }
    public static string rgg() {
        return lzo[3552] ?? lzp(3552, 0, 0);
    }
    public static string rgh() {
        return lzo[3553] ?? lzp(3553, 0, 0);
    }
    public static string rgi() {
        return lzo[3554] ?? lzp(3554, 0, 0);
    }
    public static string rgj() {
        return lzo[3555] ?? lzp(3555, 0, 0);
    }
    public static string rgk() {
        return lzo[3556] ?? lzp(3556, 0, 0);
    }
    public static string rgl() {
        return lzo[3557] ?? lzp(3557, 0, 0);
    }
    public static string rgm() {
        return lzo[3558] ?? lzp(3558, 0, 0);
    }
    public static string rgn() {
        return lzo[3559] ?? lzp(3559, 0, 0);
    }
    public static string rgo() {
        return lzo[3560] ?? lzp(3560, 0, 0);
    }
    public static string rgp() {
        return lzo[3561] ?? lzp(3561, 0, 0);
    }
    public static string rgq() {
        return lzo[3562] ?? lzp(3562, 0, 0);
    }
    public static string rgr() {
        return lzo[3563] ?? lzp(3563, 0, 0);
    }
    public static string rgs() {
        return lzo[3564] ?? lzp(3564, 0, 0);
    }
    public static string rgt() {
        return lzo[3565] ?? lzp(3565, 0, 0);
    }
    public static string rgu() {
        return lzo[3566] ?? lzp(3566, 0, 0);
    }
    public static string rgv() {
        return lzo[3567] ?? lzp(3567, 0, 0);
    }
    public static string rgw() {
        return lzo[3568] ?? lzp(3568, 0, 0);
    }
    public static string rgx() {
        return lzo[3569] ?? lzp(3569, 0, 0);
    }
    public static string rgy() {
        return lzo[3570] ?? lzp(3570, 0, 0);
    }
    public static string rgz() {
        return lzo[3571] ?? lzp(3571, 0, 0);
    }
    /// <summary>
    /// 3390 + 7 × 26 + 0 = 3572.
    /// </summary>
    public static string rha() {
        return lzo[3572] ?? lzp(3572, 0, 0);
    }
    public static string rhb() {
        return lzo[3573] ?? lzp(3573, 0, 0);
    }
    public static string rhc() {
        return lzo[3574] ?? lzp(3574, 0, 0);
    }
    public static string rhd() {
        return lzo[3575] ?? lzp(3575, 0, 0);
    }
    public static string rhe() {
        return lzo[3576] ?? lzp(3576, 0, 0);
    }
    public static string rhf() {
        return lzo[3577] ?? lzp(3577, 0, 0);
    }
    public static string rhg() {
        return lzo[3578] ?? lzp(3578, 0, 0);
    }
    public static string rhh() {
        return lzo[3579] ?? lzp(3579, 0, 0);
    }
    public static string rhi() {
        return lzo[3580] ?? lzp(3580, 0, 0);
    }
    public static string rhj() {
        return lzo[3581] ?? lzp(3581, 0, 0);
    }
    public static string rhk() {
        return lzo[3582] ?? lzp(3582, 0, 0);
    }
    public static string rhl() {
        return lzo[3583] ?? lzp(3583, 0, 0);
    }
    public static string rhm() {
        return lzo[3584] ?? lzp(3584, 0, 0);
    }
    public static string rhn() {
        return lzo[3585] ?? lzp(3585, 0, 0);
    }
    public static string rho() {
        return lzo[3586] ?? lzp(3586, 0, 0);
    }
    public static string rhp() {
        return lzo[3587] ?? lzp(3587, 0, 0);
    }
    public static string rhq() {
        return lzo[3588] ?? lzp(3588, 0, 0);
    }
    public static string rhr() {
        return lzo[3589] ?? lzp(3589, 0, 0);
    }
    public static string rhs() {
        return lzo[3590] ?? lzp(3590, 0, 0);
    }
    public static string rht() {
        return lzo[3591] ?? lzp(3591, 0, 0);
    }
    public static string rhu() {
        return lzo[3592] ?? lzp(3592, 0, 0);
    }
    public static string rhv() {
        return lzo[3593] ?? lzp(3593, 0, 0);
    }
    public static string rhw() {
        return lzo[3594] ?? lzp(3594, 0, 0);
    }
    public static string rhx() {
        return lzo[3595] ?? lzp(3595, 0, 0);
    }
    public static string rhy() {
        return lzo[3596] ?? lzp(3596, 0, 0);
    }
    public static string rhz() {
        return lzo[3597] ?? lzp(3597, 0, 0);
    }
    /// <summary>
    /// 3390 + 8 × 26 + 0 = 3598.
    /// </summary>
    public static string ria() {
        return lzo[3598] ?? lzp(3598, 0, 0);
    }
    public static string rib() {
        return lzo[3599] ?? lzp(3599, 0, 0);
    }
    public static string ric() {
        return lzo[3600] ?? lzp(3600, 0, 0);
    }
    public static string rid() {
        return lzo[3601] ?? lzp(3601, 0, 0);
    }
    public static string rie() {
        return lzo[3602] ?? lzp(3602, 0, 0);
    }
    public static string rif() {
        return lzo[3603] ?? lzp(3603, 0, 0);
    }
    public static string rig() {
        return lzo[3604] ?? lzp(3604, 0, 0);
    }
    public static string rih() {
        return lzo[3605] ?? lzp(3605, 0, 0);
    }
    public static string rii() {
        return lzo[3606] ?? lzp(3606, 0, 0);
    }
    public static string rij() {
        return lzo[3607] ?? lzp(3607, 0, 0);
    }
    public static string rik() {
        return lzo[3608] ?? lzp(3608, 0, 0);
    }
    public static string ril() {
        return lzo[3609] ?? lzp(3609, 0, 0);
    }
    public static string rim() {
        return lzo[3610] ?? lzp(3610, 0, 0);
    }
    public static string rin() {
        return lzo[3611] ?? lzp(3611, 0, 0);
    }
    public static string rio() {
        return lzo[3612] ?? lzp(3612, 0, 0);
    }
    public static string rip() {
        return lzo[3613] ?? lzp(3613, 0, 0);
    }
    public static string riq() {
        return lzo[3614] ?? lzp(3614, 0, 0);
    }
    public static string rir() {
        return lzo[3615] ?? lzp(3615, 0, 0);
    }
    public static string ris() {
        return lzo[3616] ?? lzp(3616, 0, 0);
    }
    public static string rit() {
        return lzo[3617] ?? lzp(3617, 0, 0);
    }
    public static string riu() {
        return lzo[3618] ?? lzp(3618, 0, 0);
    }
    public static string riv() {
        return lzo[3619] ?? lzp(3619, 0, 0);
    }
    public static string riw() {
        return lzo[3620] ?? lzp(3620, 0, 0);
    }
    public static string rix() {
        return lzo[3621] ?? lzp(3621, 0, 0);
    }
    public static string riy() {
        return lzo[3622] ?? lzp(3622, 0, 0);
    }
    public static string riz() {
        return lzo[3623] ?? lzp(3623, 0, 0);
    }
    /// <summary>
    /// 3390 + 9 × 26 + 0 = 3624, the last carry of the run.
    /// </summary>
    public static string rja() {
        return lzo[3624] ?? lzp(3624, 0, 0);
    }
    public static string rjb() {
        return lzo[3625] ?? lzp(3625, 0, 0);
    }
    public static string rjc() {
        return lzo[3626] ?? lzp(3626, 0, 0);
    }
    public static string rjd() {
        return lzo[3627] ?? lzp(3627, 0, 0);
    }
    public static string rje() {
        return lzo[3628] ?? lzp(3628, 0, 0);
    }
    public static string rjf() {
        return lzo[3629] ?? lzp(3629, 0, 0);
    }
    public static string rjg() {
        return lzo[3630] ?? lzp(3630, 0, 0);
    }
    public static string rjh() {
        return lzo[3631] ?? lzp(3631, 0, 0);
    }
    public static string rji() {
        return lzo[3632] ?? lzp(3632, 0, 0);
    }
    public static string rjj() {
        return lzo[3633] ?? lzp(3633, 0, 0);
    }
    /// <summary>
    /// 3390 + 234 + 10 = 3634 ends the 111-slot run.
    /// </summary>
    public static string rjk() {
        return lzo[3634] ?? lzp(3634, 0, 0);
    }
    /// <summary>
    /// 3390 + 10 × 26 + 1 = 3651. rkg, rki, rkm and rkn follow at 3656, 3658, 3662 and 3663.
    /// </summary>
    public static string rkb() {
        return lzo[3651] ?? lzp(3651, 0, 0);
    }
    public static string rkg() {
        return lzo[3656] ?? lzp(3656, 0, 0);
    }
    public static string rki() {
        return lzo[3658] ?? lzp(3658, 0, 0);
    }
    public static string rkm() {
        return lzo[3662] ?? lzp(3662, 0, 0);
    }
    public static string rkn() {
        return lzo[3663] ?? lzp(3663, 0, 0);
    }
    /// <summary>
    /// 3390 + 260 + 18 = 3668 opens seventeen consecutive slots that carry at rla, 3676, and end at
    /// the array's last slot.
    /// </summary>
    public static string rks() {
        return lzo[3668] ?? lzp(3668, 0, 0);
    }
    public static string rkt() {
        return lzo[3669] ?? lzp(3669, 0, 0);
    }
    public static string rku() {
        return lzo[3670] ?? lzp(3670, 0, 0);
    }
    public static string rkv() {
        return lzo[3671] ?? lzp(3671, 0, 0);
    }
    public static string rkw() {
        return lzo[3672] ?? lzp(3672, 0, 0);
    }
    public static string rkx() {
        return lzo[3673] ?? lzp(3673, 0, 0);
    }
    public static string rky() {
        return lzo[3674] ?? lzp(3674, 0, 0);
    }
    public static string rkz() {
        return lzo[3675] ?? lzp(3675, 0, 0);
    }
    public static string rla() {
        return lzo[3676] ?? lzp(3676, 0, 0);
    }
    public static string rlb() {
        return lzo[3677] ?? lzp(3677, 0, 0);
    }
    public static string rlc() {
        return lzo[3678] ?? lzp(3678, 0, 0);
    }
    public static string rld() {
        return lzo[3679] ?? lzp(3679, 0, 0);
    }
    public static string rle() {
        return lzo[3680] ?? lzp(3680, 0, 0);
    }
    public static string rlf() {
        return lzo[3681] ?? lzp(3681, 0, 0);
    }
    public static string rlg() {
        return lzo[3682] ?? lzp(3682, 0, 0);
    }
    public static string rlh() {
        return lzo[3683] ?? lzp(3683, 0, 0);
    }
    /// <summary>
    /// 3390 + 11 × 26 + 8 = 3684 is the final slot of lzo's 3685, so this getter reads the highest
    /// index the constructor fills and returns "[3684]".
    /// </summary>
    public static string rli() {
        return lzo[3684] ?? lzp(3684, 0, 0);
    }
}

}
