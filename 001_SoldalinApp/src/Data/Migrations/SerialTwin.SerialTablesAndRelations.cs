#pragma warning disable CA1861
#pragma warning disable CS1584
#pragma warning disable CS1712
#pragma warning disable MA0002
#pragma warning disable MA0102
#pragma warning disable MA0119
#pragma warning disable MA0120
#pragma warning disable MA0166
#pragma warning disable MA0170
#pragma warning disable MA0177
#pragma warning disable MA0179
#pragma warning disable MA0204
#pragma warning disable S1172
#pragma warning disable S1185

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Soldalin.App.Data.Migrations;

public partial class SerialTwin : Migration
{
    private sealed partial class EntityTableConfigurator
    {
        /// <summary>
        /// Maps one entity type to table adnv, following the pattern shared by all nine table
        /// methods. acsb is a Guid primary key filled in on insert when left unset. acyt, admk,
        /// agfn and agfo appear with the same CLR types in every table. Each column's type follows
        /// its CLR type: Guid, DateTime, DateOnly and string use adsz, while int, long and bool use
        /// adtj. The strings agka, agkb and aghl are required, so they become non-null columns.
        /// agkc is DateTime?, so it stays nullable. adpb is the Guid that
        /// ConfigureSerialPartForeignKey, ConfigureSerialPartAndTypeKeys and
        /// ConfigureSerialStockKeys name as their foreign key.
        /// </summary>
        internal void ConfigureSerialRecords(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<int>(Schema.ColumnTypeMap.agjz()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<string>(Schema.ColumnTypeMap.agka()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<string>(Schema.ColumnTypeMap.agkb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateTime?>(Schema.ColumnTypeMap.agkc()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<long>(Schema.ColumnTypeMap.acvd()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<int>(Schema.ColumnTypeMap.agkd()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<string>(Schema.ColumnTypeMap.aghl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.HasKey(Schema.ColumnTypeMap.acsb()); builder.ToTable(Schema.ColumnTypeMap.adnv()); }
        /// <summary>
        /// Maps table adnw. adqh, agke, aghe, acva and adql are all Guid?, so each of them can hold
        /// null. agfn and aghp are the two long columns and use adtj, as does the int acoz. The
        /// DateOnly column acxy uses adsz, the same as the Guid and string columns. agfy and acuy
        /// are required strings. This table gets no index other than the primary key on acsb.
        /// </summary>
        internal void ConfigureSerialAssignments(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.HasKey(Schema.ColumnTypeMap.acsb()); builder.ToTable(Schema.ColumnTypeMap.adnw()); }
        /// <summary>
        /// Maps table adog and adds a non-unique index on adpm, which is a non-null Guid.
        /// ConfigureSerialStockKeys and ConfigureSerialOwnerKey use adpm as their foreign-key name,
        /// so this index supports lookups and joins on that column. adou, declared here as Guid?,
        /// is the foreign-key name that ConfigureSerialAssignmentRelation uses. agfw is a long and
        /// acxg is an int, so both take adtj.
        /// </summary>
        internal void ConfigureSerialHistory(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.adou()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid>(Schema.ColumnTypeMap.adpm()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<int>(Schema.ColumnTypeMap.acxg()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<string>(Schema.ColumnTypeMap.agkf()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.agkg()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.HasKey(Schema.ColumnTypeMap.acsb()); builder.HasIndex(Schema.ColumnTypeMap.adpm()); builder.ToTable(Schema.ColumnTypeMap.adog()); }
        /// <summary>
        /// Maps table adnx, the smallest table here with seven columns. Besides the shared key and
        /// common columns, it has only the bool acrp and the required string acnk.
        /// ConfigureSerialNotes also declares acnk with the same type and the same required flag.
        /// </summary>
        internal void ConfigureSerialAudits(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<bool>(Schema.ColumnTypeMap.acrp()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.HasKey(Schema.ColumnTypeMap.acsb()); builder.ToTable(Schema.ColumnTypeMap.adnx()); }
        /// <summary>
        /// Maps table adny. In this table acva is a non-null Guid, while ConfigureSerialAssignments
        /// and ConfigureSerialLinks declare it as Guid?. Each builder keeps its own properties, so
        /// the same name can be nullable in one table and not in another. acyl is a required Guid,
        /// agkh is an optional Guid?, and acyn is a required string.
        /// </summary>
        internal void ConfigureSerialBatches(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.agkh()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<string>(Schema.ColumnTypeMap.acyn()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acyl()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.HasKey(Schema.ColumnTypeMap.acsb()); builder.ToTable(Schema.ColumnTypeMap.adny()); }
        /// <summary>
        /// Maps table adoc and adds three indexes: one on acxy, one on adqo, and a composite index
        /// on adqq then adqr. Column order matters in the composite index. A filter on adqq alone,
        /// or on adqq and adqr together, can use it, but a filter on adqr alone cannot seek on it.
        /// For example, "adqq = 3 and adqr = some Guid" narrows on both columns, while "adqr = some
        /// Guid" alone does not. adqq and adpj are ints, and agfn and agki are longs.
        /// </summary>
        internal void ConfigureSerialStock(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid>(Schema.ColumnTypeMap.adqo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<int>(Schema.ColumnTypeMap.adqq()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.adqr()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<long>(Schema.ColumnTypeMap.agki()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.HasKey(Schema.ColumnTypeMap.acsb()); builder.HasIndex(Schema.ColumnTypeMap.acxy()); builder.HasIndex(Schema.ColumnTypeMap.adqo()); builder.HasIndex(Schema.ColumnTypeMap.adqq(), Schema.ColumnTypeMap.adqr()); builder.ToTable(Schema.ColumnTypeMap.adoc()); }
        /// <summary>
        /// Maps table adoi with single-column indexes on adqh, acuo, acva and adql, which are four
        /// of its Guid columns. Here adqh and adql are non-null Guids, but
        /// ConfigureSerialAssignments declares both as Guid?. agkm is DateOnly?, so it is the
        /// nullable date column. There are two bools, admk and agkl, and two extra longs, agkj and
        /// agkk. All of them, like the int aghw, take adtj.
        /// </summary>
        internal void ConfigureSerialLinks(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid>(Schema.ColumnTypeMap.adqh()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.acuo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.agke()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<long>(Schema.ColumnTypeMap.agkj()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<long>(Schema.ColumnTypeMap.agkk()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<bool>(Schema.ColumnTypeMap.agkl()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateOnly?>(Schema.ColumnTypeMap.agkm()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.HasKey(Schema.ColumnTypeMap.acsb()); builder.HasIndex(Schema.ColumnTypeMap.adqh()); builder.HasIndex(Schema.ColumnTypeMap.acuo()); builder.HasIndex(Schema.ColumnTypeMap.acva()); builder.HasIndex(Schema.ColumnTypeMap.adql()); builder.ToTable(Schema.ColumnTypeMap.adoi()); }
        /// <summary>
        /// Maps table adnz. It has three required string columns (acnv, acnh and acnk) and three
        /// bools (acox, acru and the shared admk). The bools use adtj and the strings use adsz.
        /// There are no indexes beyond the key.
        /// </summary>
        internal void ConfigureSerialNotes(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<string>(Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<string>(Schema.ColumnTypeMap.acnh()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<bool>(Schema.ColumnTypeMap.acox()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<bool>(Schema.ColumnTypeMap.acru()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.HasKey(Schema.ColumnTypeMap.acsb()); builder.ToTable(Schema.ColumnTypeMap.adnz()); }
        /// <summary>
        /// Maps table adoa. Here acvd is a required string, so it uses adsz, while
        /// ConfigureSerialRecords declares acvd as a long with adtj. The column type is chosen per
        /// table from the CLR type given in that table's builder. acva is a non-null Guid, and acrz
        /// is a Guid? that three relation methods use as their foreign key. acvh and acvf are
        /// DateOnly columns, and acvb, acuy, acvj, acvd and acvl are required strings.
        /// </summary>
        internal void ConfigureSerialTransfers(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateOnly>(Schema.ColumnTypeMap.acvh()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.agkn()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<global::System.Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<string>(Schema.ColumnTypeMap.acvj()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateOnly>(Schema.ColumnTypeMap.acvf()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj()); builder.Property<string>(Schema.ColumnTypeMap.acvl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz()); builder.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz()); builder.HasKey(Schema.ColumnTypeMap.acsb()); builder.ToTable(Schema.ColumnTypeMap.adoa()); }
        /// <summary>
        /// Links the given entity to the type named by adsc through foreign key adqf. The null
        /// navigation and the empty WithMany() mean neither side gets a navigation property.
        /// Restrict blocks a delete of the referenced row while dependents still point to it,
        /// instead of cascading the delete. IsRequired makes the relationship mandatory, so each
        /// dependent row must carry a value in adqf.
        /// </summary>
        internal void ConfigureSerialRecordRelation(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adsc(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqf()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
        /// <summary>
        /// Adds the same kind of required, Restrict relation to the type named by adqy, using adou
        /// as the foreign key. adou is declared in ConfigureSerialHistory.
        /// </summary>
        internal void ConfigureSerialAssignmentRelation(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adqy(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adou()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
        /// <summary>
        /// Adds a required, Restrict relation to the type named by adrn through foreign key adoy.
        /// The next two methods have the same body, so the outcome depends only on which entity
        /// builder the caller passes in.
        /// </summary>
        internal void ConfigureSerialOwnerLinkOne(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
        /// <summary>
        /// Same relation as ConfigureSerialOwnerLinkOne: the type named by adrn, foreign key adoy,
        /// Restrict on delete.
        /// </summary>
        internal void ConfigureSerialOwnerLinkTwo(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
        /// <summary>
        /// Same relation as the two methods above. It is applied to whichever builder is supplied.
        /// </summary>
        internal void ConfigureSerialOwnerLinkThree(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adrn(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adoy()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
        /// <summary>
        /// Adds a relation to the type named by adro through adpb, the non-null Guid column that
        /// ConfigureSerialRecords declares. Because of Restrict, an adro row cannot be deleted
        /// while any row still references it.
        /// </summary>
        internal void ConfigureSerialPartForeignKey(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
        /// <summary>
        /// Adds a relation to the type named by adrx through acva. acva is a non-null Guid in
        /// ConfigureSerialBatches and ConfigureSerialTransfers, and nullable in the other tables
        /// that declare it.
        /// </summary>
        internal void ConfigureSerialBatchForeignKey(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adrx(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acva()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
        /// <summary>
        /// Adds two independent relations on one builder. The first is the adro relation through
        /// adpb, the same as ConfigureSerialPartForeignKey. The second goes to the type named by
        /// adrr through acrz. Both are required and use Restrict, so a dependent row blocks deletes
        /// in either parent table.
        /// </summary>
        internal void ConfigureSerialPartAndTypeKeys(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
        /// <summary>
        /// Adds a relation to the type named by adsq through adpm, which ConfigureSerialHistory
        /// indexes, and also the adro relation through adpb. Together they make each dependent row
        /// reference both parents.
        /// </summary>
        internal void ConfigureSerialStockKeys(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); builder.HasOne(Schema.ColumnTypeMap.adro(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpb()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
        /// <summary>
        /// Adds the adrr relation through acrz, shared with the two methods around it, and a second
        /// relation to the type named by adsa through acry.
        /// </summary>
        internal void ConfigureSerialTypeKeys(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); builder.HasOne(Schema.ColumnTypeMap.adsa(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acry()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
        /// <summary>
        /// Adds the adrr relation through acrz and a relation to the type named by adsw through
        /// adqb. Both are required and use Restrict.
        /// </summary>
        internal void ConfigureSerialLinkKeys(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adrr(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.acrz()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); builder.HasOne(Schema.ColumnTypeMap.adsw(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adqb()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
        /// <summary>
        /// Adds only the adsq relation through adpm, which is the first half of
        /// ConfigureSerialStockKeys without its adro relation.
        /// </summary>
        internal void ConfigureSerialOwnerKey(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder builder) { builder.HasOne(Schema.ColumnTypeMap.adsq(), null).WithMany().HasForeignKey(Schema.ColumnTypeMap.adpm()).OnDelete(global::Microsoft.EntityFrameworkCore.DeleteBehavior.Restrict).IsRequired(); }
    }
}
