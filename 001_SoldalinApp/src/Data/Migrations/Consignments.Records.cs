/*
 * Configures the column layout of eleven entity types for a migration, using EF Core metadata
 * builders. Each internal method receives an EntityTypeBuilder and sets that entity's properties
 * with their CLR types and column types, which strings are required, the primary key, any indexes
 * and the table name. Every property name, column type and table name comes from a static call on
 * Schema.ColumnTypeMap instead of a literal, so changing what one of those calls returns changes
 * every method that uses it. These methods read no fields and do not call one another; each only
 * changes the builder it is passed, so they can run in any order. Across all of them, Guid,
 * DateTime, DateOnly and string properties, nullable or not, get adsz() as their column type,
 * while bool, int and long properties get adtj().
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    public partial class Consignments : Migration
    {
        private sealed partial class TableConfigurations {
        /// <summary>
        /// Sets up the entity stored in the acnn() table: a generated Guid key, two timestamps,
        /// three flags, one long and two required strings. Properties are declared by name and
        /// generic type, so the CLR type given here is the type EF Core gives the column and its
        /// values.
        /// </summary>
        internal void ConfigureBasicRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a) {
            // ValueGeneratedOnAdd tells EF Core to supply the key value when the entity is added,
            // so callers need not set acsb() before saving. The same key line opens every method
            // except ConfigureCompositeKeyRecord, whose key is not generated.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            // bool, int and long are non-nullable value types, so EF Core treats these properties
            // as required without an IsRequired call, and their columns reject null.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.agiz()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.agfm()), Schema.ColumnTypeMap.adtj());
            // string is a reference type, which EF Core treats as optional by default.
            // IsRequired(true) makes the column non-nullable, so saving this entity with a null
            // acnk() value fails. Each string property in this document carries the same call.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.agja()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            // The single-column primary key on acsb() means each row needs a distinct Guid. The
            // generated value from the first line normally provides one.
            a.HasKey(new string[]{Schema.ColumnTypeMap.acsb()});
            // The table name is the last setting. It is the only place this entity's table is
            // named, so a different value from acnn() maps the same properties to a different
            // table.
            Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.acnn());
        }
        /// <summary>
        /// Sets up the entity stored in the aduh() table. It uses the generated acsb() key and an
        /// optional Guid reference, acpb(). Its other properties are required: two DateOnly dates,
        /// two strings and several bool, int and long values.
        /// </summary>
        internal void ConfigureDetailedRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a) {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            // Nullable<Guid> makes acpb() optional: the column accepts null, unlike the key above,
            // which must always hold a value.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.acpb()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            // DateOnly gets the same adsz() column type as the DateTime and Guid properties. This
            // holds for every DateOnly property in this document, whether or not it is nullable.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateOnly>(a.Property<System.DateOnly>(Schema.ColumnTypeMap.aglw()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.acox()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.aglx()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agly()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acnk()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.aglz()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.agma()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.agmb()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            // agkr() is a DateOnly here but a required string in ConfigureDateIndexedRecord. Each
            // builder describes its own entity, so one property name can have a different type on
            // each table.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateOnly>(a.Property<System.DateOnly>(Schema.ColumnTypeMap.agkr()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            a.HasKey(new string[]{Schema.ColumnTypeMap.acsb()});
            Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.aduh());
        }
        /// <summary>
        /// Sets up the entity stored in the adta() table. Beyond the generated key, it has two
        /// optional Guid properties, two required Guid properties, a DateOnly and one required
        /// string. Two single-column indexes are added after the key.
        /// </summary>
        internal void ConfigureGuidIndexedRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a) {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateOnly>(a.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()), Schema.ColumnTypeMap.adsz());
            // adpz() is nullable and is also the first indexed column below, so rows without a
            // value still appear in that index as nulls.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.adpz()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.agju()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.agkp()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acrz()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.acoz()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            // adqb() is a plain Guid here, so it is required. It is nullable in
            // ConfigureCompositeIndexedRecord and part of the primary key in
            // ConfigureCompositeKeyRecord.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.adqb()), Schema.ColumnTypeMap.adsz());
            a.HasKey(new string[]{Schema.ColumnTypeMap.acsb()});
            // HasIndex without IsUnique creates a non-unique index, so any number of rows may
            // share an adpz() value, including null. It speeds up lookups by that column but
            // enforces nothing.
            a.HasIndex(new string[]{Schema.ColumnTypeMap.adpz()});
            // The second index is on the required string acvd(). Like the first, it is non-unique,
            // so duplicate acvd() values are accepted.
            a.HasIndex(new string[]{Schema.ColumnTypeMap.acvd()});
            Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adta());
        }
        /// <summary>
        /// Sets up the entity stored in the adnk() table. It has a generated key, one required and
        /// three optional Guid properties, two required strings and an int, adpj(). It has two
        /// two-column indexes whose column order decides which filters they help.
        /// </summary>
        internal void ConfigureCompositeIndexedRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a) {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acrz()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.agjb()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.agjc()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            // adpj() is an int, so it is required by default. It is the second column of the index
            // that starts with acvd().
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.adpj()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.adtt()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            // adqb() is optional here, while other methods declare it as a plain Guid. The
            // nullability follows the generic type given on each line, not the property name.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.adqb()), Schema.ColumnTypeMap.adsz());
            a.HasKey(new string[]{Schema.ColumnTypeMap.acsb()});
            // A composite index serves filters on its leading columns. For example, (acrz, acvd)
            // helps a query on acrz() alone, or on acrz() and acvd() together. It does not help a
            // query on acvd() alone.
            a.HasIndex(new string[]{Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.acvd()});
            // The index that starts with acvd() covers filters on acvd() alone, and on acvd() and
            // adpj() together. Neither index is unique, so repeated pairs are allowed.
            a.HasIndex(new string[]{Schema.ColumnTypeMap.acvd(), Schema.ColumnTypeMap.adpj()});
            Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adnk());
        }
        /// <summary>
        /// Sets up the entity stored in the adva() table. It has a generated key, a required Guid,
        /// acva(), three required strings, a DateOnly, two flags and several int and long values.
        /// No indexes are declared beyond the primary key.
        /// </summary>
        internal void ConfigureNumericRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a) {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.agnt()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agnu()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.acox()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            // acoz() is an int here and in ConfigureGuidIndexedRecord, but a required string in
            // ConfigureDateIndexedRecord, because each entity's type is taken from its own
            // declaration.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.acoz()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agnv()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            // acva() is declared with a plain Guid type, so it is required and is not generated.
            // Only acsb() carries ValueGeneratedOnAdd.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acva()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateOnly>(a.Property<System.DateOnly>(Schema.ColumnTypeMap.agnw()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acvl()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acuq()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            a.HasKey(new string[]{Schema.ColumnTypeMap.acsb()});
            // The key is the only constraint on this table. Lookups by any other column have no
            // supporting index.
            Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adva());
        }
        /// <summary>
        /// Sets up the widest entity, stored in the adnm() table, with 29 property declarations.
        /// Besides the generated key, it mixes required strings, optional Guid and DateOnly values,
        /// and required long, int, bool, DateOnly and Guid values. It has no indexes beyond the
        /// key.
        /// </summary>
        internal void ConfigureLargeRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a) {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.agjd()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.adtp()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            // Nullable<DateOnly> makes agje() optional, so its column accepts null. agji() below
            // is declared the same way, while agjj() is a plain DateOnly and must always be set.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.DateOnly>>(a.Property<System.Nullable<System.DateOnly>>(Schema.ColumnTypeMap.agje()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acvb()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.agjf()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.aght()), Schema.ColumnTypeMap.adtj());
            // adpb(), acrz(), agjk() and this property are Nullable<Guid>, so these columns may be
            // left empty. acva() is a plain Guid and must be set.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.adpb()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            // acrz() is optional here but a required Guid in the other methods that declare it. A
            // change to its type affects only this entity.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.acrz()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agjg()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.adtq()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.adtr()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            // acva() is a required Guid in both this entity and ConfigureNumericRecord, where it
            // is declared the same way.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acva()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.agjh()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.DateOnly>>(a.Property<System.Nullable<System.DateOnly>>(Schema.ColumnTypeMap.agji()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateOnly>(a.Property<System.DateOnly>(Schema.ColumnTypeMap.agjj()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acvd()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.adts()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<int>(a.Property<int>(Schema.ColumnTypeMap.adpj()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.agjk()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agjl()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agjm()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.agjn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            // Only acsb() forms the key. None of the optional Guid columns gets an index or a
            // unique constraint.
            a.HasKey(new string[]{Schema.ColumnTypeMap.acsb()});
            Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adnm());
        }
        /// <summary>
        /// Sets up the entity stored in the adnl() table. It has a generated key, two required Guid
        /// properties, acrz() and agjo(), three long values including aghv() and aghx(), and the
        /// shared timestamp and flag columns. No indexes are declared.
        /// </summary>
        internal void ConfigureReferenceRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a) {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acrz()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.aghv()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            // agjo() is a plain Guid without value generation, so the code that adds this entity
            // must supply it.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.agjo()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.aghx()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            a.HasKey(new string[]{Schema.ColumnTypeMap.acsb()});
            Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adnl());
        }
        /// <summary>
        /// Sets up the entity stored in the adnn() table. It has a generated key and two required
        /// strings, actw() and aghz(), and the first of these is indexed.
        /// </summary>
        internal void ConfigureSingleIndexRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a) {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.actw()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            // aghz() is a required string here and a long in ConfigureCompositeKeyRecord.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.aghz()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            a.HasKey(new string[]{Schema.ColumnTypeMap.acsb()});
            // A non-unique index on actw() speeds up lookups by that string. Duplicate actw()
            // values are still accepted.
            a.HasIndex(new string[]{Schema.ColumnTypeMap.actw()});
            Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adnn());
        }
        /// <summary>
        /// Sets up the entity stored in the adtf() table. It has a generated key, a DateOnly acxy()
        /// with a non-unique index, and two required strings, acoz() and agkr(), which are numeric
        /// or date typed in other entities.
        /// </summary>
        internal void ConfigureDateIndexedRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a) {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateOnly>(a.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acoz()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.agkr()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            a.HasKey(new string[]{Schema.ColumnTypeMap.acsb()});
            // The index on acxy() helps filters on that date, such as equality or range. Any
            // number of rows may share a date.
            a.HasIndex(new string[]{Schema.ColumnTypeMap.acxy()});
            Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adtf());
        }
        /// <summary>
        /// Sets up the entity stored in the adno() table. It is the only method here without a
        /// generated acsb() key. Its rows are identified by two caller-supplied Guids, and it
        /// carries three long values and none of the timestamp or flag columns found in the other
        /// methods.
        /// </summary>
        internal void ConfigureCompositeKeyRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a) {
            // Neither Guid in this method uses ValueGeneratedOnAdd, so both must be set before an
            // insert.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acrz()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.adqb()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agjp()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.aghv()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.aghz()), Schema.ColumnTypeMap.adtj());
            // The composite primary key makes each (acrz, adqb) pair unique. For example, the
            // pairs (g1, h1) and (g1, h2) can both exist, but a second (g1, h1) is rejected. The
            // column order here is the order of the key.
            a.HasKey(new string[]{Schema.ColumnTypeMap.acrz(), Schema.ColumnTypeMap.adqb()});
            Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adno());
        }
        /// <summary>
        /// Sets up the entity stored in the adnq() table. It has a generated key, a DateOnly, two
        /// required strings, two flags, an optional Guid adql() and a required Guid adqb(). It
        /// declares no indexes.
        /// </summary>
        internal void ConfigureAuditedRecord(Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a) {
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd(), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.acyt()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateOnly>(a.Property<System.DateOnly>(Schema.ColumnTypeMap.acxy()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.agjq()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<bool>(a.Property<bool>(Schema.ColumnTypeMap.admk()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<string>(a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired(true), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<long>(a.Property<long>(Schema.ColumnTypeMap.agfn()), Schema.ColumnTypeMap.adtj());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.DateTime>(a.Property<System.DateTime>(Schema.ColumnTypeMap.agfo()), Schema.ColumnTypeMap.adsz());
            // adql() is Nullable<Guid>, so it may be left empty. adqb() on the next line is a
            // plain Guid and must be set when the entity is saved.
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Nullable<System.Guid>>(a.Property<System.Nullable<System.Guid>>(Schema.ColumnTypeMap.adql()), Schema.ColumnTypeMap.adsz());
            Microsoft.EntityFrameworkCore.RelationalPropertyBuilderExtensions.HasColumnType<System.Guid>(a.Property<System.Guid>(Schema.ColumnTypeMap.adqb()), Schema.ColumnTypeMap.adsz());
            a.HasKey(new string[]{Schema.ColumnTypeMap.acsb()});
            // This entity is keyed only by acsb(). adqb() is a required column here, while in
            // ConfigureCompositeKeyRecord the same name is part of the primary key.
            Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adnq());
        }
        }
    }
}
