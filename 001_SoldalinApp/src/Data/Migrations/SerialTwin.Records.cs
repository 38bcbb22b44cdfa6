/*
 * Describes database tables for an EF Core migration. A nested configurator has one method per
 * entity type. Each method takes an EntityTypeBuilder, declares the entity's properties with their
 * CLR and column types, sets the primary key, adds any indexes and maps the entity to a table. The
 * methods keep no state and touch only the builder passed in, so they can run in any order. Every
 * property name, table name and column type comes from a StringTable call. Two column types recur:
 * one for Guid, DateTime, DateOnly and string properties, and another for bool, int and long
 * properties.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Schema;
namespace Soldalin.App.Data.Migrations
{
/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20261114070913_SerialTwin")]
public partial class SerialTwin : Migration
{
[Serializable]
private sealed partial class EntityTableConfigurator
{
/// <summary>
/// Properties are declared before HasKey and HasIndex name them, so key and index columns take the
/// CLR and column types set earlier in the same method.
/// </summary>
internal void ConfigureDatedRecord(EntityTypeBuilder b)
{
// ValueGeneratedOnAdd on this Guid key lets EF Core supply the key when a new entity is added
// without one, so inserts need not set it.
b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
// Non-nullable value types such as this DateOnly become required columns without IsRequired.
// Nullable ones, such as the Guid? properties further down, allow NULL.
b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
b.Property<long>(StringTable.acxz()).HasColumnType(StringTable.adtj());
// IsRequired makes this string column non-nullable, so saving a null value into it fails.
b.Property<string>(StringTable.acxw()).IsRequired().HasColumnType(StringTable.adsz());
// The agfn long and agfo DateTime pair appears in every method except ConfigureKeyedCounter. So do
// the acsb key, acyt and admk.
b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
b.HasKey(StringTable.acsb());
// Each method passes a different StringTable call to ToTable, so every configuration maps to its
// own table.
b.ToTable(StringTable.admt());
}
/// <summary>
/// Besides the key, this table has two required Guid columns, aggg and adqo. It also has a nullable
/// Guid column, adql, which ConfigureReferencedRecord declares as well.
/// </summary>
internal void ConfigureLinkedRecord(EntityTypeBuilder b)
{
b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
b.Property<Guid>(StringTable.aggg()).HasColumnType(StringTable.adsz());
b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
b.Property<Guid>(StringTable.adqo()).HasColumnType(StringTable.adsz());
b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
b.HasKey(StringTable.acsb());
b.ToTable(StringTable.admu());
}
/// <summary>
/// Shares the acox bool with ConfigureDetailedRecord, and the required acnk string with
/// ConfigureDetailedRecord and ConfigureCodedRecord.
/// </summary>
internal void ConfigureFlaggedRecord(EntityTypeBuilder b)
{
b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<int>(StringTable.acyf()).HasColumnType(StringTable.adtj());
b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
b.HasKey(StringTable.acsb());
b.ToTable(StringTable.admv());
}
/// <summary>
/// This is the only configuration without the shared Guid key and the acyt, admk, agfn and agfo
/// columns.
/// </summary>
internal void ConfigureKeyedCounter(EntityTypeBuilder b)
{
b.Property<string>(StringTable.actw()).HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.aggh()).HasColumnType(StringTable.adtj());
// The key is the string property actw and has no value generation. Callers must set it, and two
// rows with the same string conflict on insert.
b.HasKey(StringTable.actw());
b.ToTable(StringTable.admw());
}
/// <summary>
/// This table has the most required string columns, six in all. Its only nullable column is the
/// DateOnly? acwf.
/// </summary>
internal void ConfigureDetailedRecord(EntityTypeBuilder b)
{
b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
b.Property<string>(StringTable.acvs()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.acvv()).HasColumnType(StringTable.adtj());
b.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
b.Property<DateOnly?>(StringTable.acwf()).HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.acwd()).HasColumnType(StringTable.adtj());
b.Property<long>(StringTable.acvz()).HasColumnType(StringTable.adtj());
b.Property<long>(StringTable.acwb()).HasColumnType(StringTable.adtj());
b.Property<string>(StringTable.acvq()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
b.Property<long>(StringTable.acvx()).HasColumnType(StringTable.adtj());
b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<string>(StringTable.acnz()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<string>(StringTable.acvt()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
b.HasKey(StringTable.acsb());
b.ToTable(StringTable.admx());
}
/// <summary>
/// Holds three date columns. acvh and acvf are required, while aggj is nullable and may be left
/// empty.
/// </summary>
internal void ConfigureScheduledRecord(EntityTypeBuilder b)
{
b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
b.Property<DateOnly>(StringTable.acvh()).HasColumnType(StringTable.adsz());
b.Property<bool>(StringTable.aggi()).HasColumnType(StringTable.adtj());
b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
// DateOnly? makes this column nullable, unlike the two DateOnly columns beside it.
b.Property<DateOnly?>(StringTable.aggj()).HasColumnType(StringTable.adsz());
b.Property<DateOnly>(StringTable.acvf()).HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
b.Property<string>(StringTable.acuq()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
b.HasKey(StringTable.acsb());
b.ToTable(StringTable.admy());
}
/// <summary>
/// The int acxg also appears in ConfigureReferencedRecord. The int acxk is declared last, after the
/// shared agfn and agfo columns.
/// </summary>
internal void ConfigureCodedRecord(EntityTypeBuilder b)
{
b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.acxo()).HasColumnType(StringTable.adtj());
b.Property<DateOnly>(StringTable.acxb()).HasColumnType(StringTable.adsz());
b.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
b.Property<bool>(StringTable.acxq()).HasColumnType(StringTable.adtj());
b.Property<string>(StringTable.acwz()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.acxm()).HasColumnType(StringTable.adtj());
b.Property<long>(StringTable.acxe()).HasColumnType(StringTable.adtj());
b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
b.Property<int>(StringTable.acxk()).HasColumnType(StringTable.adtj());
b.HasKey(StringTable.acsb());
b.ToTable(StringTable.admz());
}
/// <summary>
/// Here acxy is declared as DateOnly?, so the column is nullable. ConfigureDatedRecord,
/// ConfigureLinkedRecord and ConfigureReferencedRecord declare a property of the same name as a
/// required DateOnly. Nullability is set per entity, not per name.
/// </summary>
internal void ConfigureExtendedRecord(EntityTypeBuilder b)
{
b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
b.Property<string>(StringTable.acnv()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
b.Property<DateOnly?>(StringTable.acxy()).HasColumnType(StringTable.adsz());
b.Property<DateOnly?>(StringTable.agkt()).HasColumnType(StringTable.adsz());
b.Property<Guid>(StringTable.adpb()).HasColumnType(StringTable.adsz());
b.Property<Guid?>(StringTable.agkn()).HasColumnType(StringTable.adsz());
b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
// This table has four nullable Guid columns: agkn, acrz, agkx and this one. They sit alongside the
// required Guid columns adpb and acva.
b.Property<Guid?>(StringTable.acrz()).HasColumnType(StringTable.adsz());
b.Property<string>(StringTable.agku()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
b.Property<string>(StringTable.acno()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<string>(StringTable.acou()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<DateTime?>(StringTable.agkv()).HasColumnType(StringTable.adsz());
// acva is a required Guid here and in ConfigureReferencedRecord.
b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
b.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<int>(StringTable.agkw()).HasColumnType(StringTable.adtj());
b.Property<int>(StringTable.adpj()).HasColumnType(StringTable.adtj());
b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
b.Property<Guid?>(StringTable.agkx()).HasColumnType(StringTable.adsz());
b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
b.HasKey(StringTable.acsb());
b.ToTable(StringTable.adtn());
}
/// <summary>
/// This is one of two configurations that add indexes. The other, ConfigureReferencedRecord,
/// indexes adoy as well.
/// </summary>
internal void ConfigureIndexedRecord(EntityTypeBuilder b)
{
b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
b.Property<DateOnly>(StringTable.adow()).HasColumnType(StringTable.adsz());
b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
b.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
b.Property<int>(StringTable.aggk()).HasColumnType(StringTable.adtj());
b.Property<int>(StringTable.aggl()).HasColumnType(StringTable.adtj());
b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
b.HasKey(StringTable.acsb());
// Each HasIndex call without IsUnique creates a separate single-column, non-unique index.
// Duplicate adow or adoy values are therefore allowed.
b.HasIndex(StringTable.adow());
b.HasIndex(StringTable.adoy());
b.ToTable(StringTable.adoo());
}
/// <summary>
/// Shares agfw with ConfigureLinkedRecord and ConfigureIndexedRecord, and adoy with
/// ConfigureIndexedRecord.
/// </summary>
internal void ConfigureReferencedRecord(EntityTypeBuilder b)
{
b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.agfw()).HasColumnType(StringTable.adtj());
b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
b.Property<string>(StringTable.aggm()).IsRequired().HasColumnType(StringTable.adsz());
b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
b.Property<bool>(StringTable.aggn()).HasColumnType(StringTable.adtj());
b.Property<bool>(StringTable.aggo()).HasColumnType(StringTable.adtj());
b.Property<int>(StringTable.acxg()).HasColumnType(StringTable.adtj());
b.Property<Guid>(StringTable.acva()).HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.aggp()).HasColumnType(StringTable.adtj());
b.Property<Guid>(StringTable.adoy()).HasColumnType(StringTable.adsz());
b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
// aggq and adql are this table's nullable Guid columns. adoy and acva are required.
b.Property<Guid?>(StringTable.aggq()).HasColumnType(StringTable.adsz());
b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
b.HasKey(StringTable.acsb());
// Only adoy is indexed here. Unlike ConfigureIndexedRecord, this table has no index on a date
// column.
b.HasIndex(StringTable.adoy());
b.ToTable(StringTable.adon());
}
}
}
}
