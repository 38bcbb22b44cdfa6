/*
 * Describes for Entity Framework Core migrations how twelve entity types are stored. Each method
 * takes an EntityTypeBuilder and returns nothing. It declares typed properties with a store column
 * type, then a single-property primary key, then the table name. Every property, column-type and
 * table name comes from a StringTable call, so the mapping is read through those members rather
 * than from literals. The methods share no state and can run in any order, but within each one the
 * properties are declared before HasKey and ToTable refer to them. Migrations tooling compares a
 * model snapshot with the current model to build the next migration, so editing these lines
 * changes what that comparison sees.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Schema;

#nullable disable

namespace Migrations;

internal partial class AppDbContextModelSnapshot : ModelSnapshot
{

    private sealed partial class EntityConfigurations
    {
        /// <summary>
        /// Declares nine columns, all non-nullable because each uses a non-nullable value type,
        /// then keys and names the table. The properties acsb, acyt, admk, agfn and agfo appear
        /// with the same CLR and column types in every method here except ConfigureTokenEntity.
        /// Changing one of them in a single method leaves that entity different from the rest.
        /// </summary>
        internal void ConfigureCoreEntity(EntityTypeBuilder builder)
{
    // ValueGeneratedOnAdd marks the key as generated when a row is added, so an insert does not
    // have to supply it. The same acsb key line opens every method except ConfigureTokenEntity.
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd(), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.agno()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.acyt()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.adpb()), StringTable.adsz());
    // Only two store types are used in this file: adsz for Guid, DateTime, DateOnly and string
    // properties, and adtj for bool, int and long ones. Swapping adtj for adsz here would change
    // this column's store type without any change to its CLR type.
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.admk()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(StringTable.agnp()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfn()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.agfo()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(StringTable.agnq()), StringTable.adtj());
    // HasKey gets a one-element array, which gives a single-column primary key. The name must
    // match the property declared above for the key to land on that column.
    builder.HasKey(new[] { StringTable.acsb() });
    // Each method passes a different StringTable member to ToTable, one table per entity type.
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.aduy());
}

        /// <summary>
        /// Declares thirteen columns. Here adpb is a nullable Guid, while ConfigureCoreEntity
        /// declares the same-named property as a plain Guid. A null is therefore allowed in this
        /// table's column but not in the core table's.
        /// </summary>
        internal void ConfigureDocumentEntity(EntityTypeBuilder builder)
{
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd(), StringTable.adsz());
    // The long property agfw also appears in ConfigureAssignmentEntity and ConfigurePaymentEntity,
    // always as long with store type adtj.
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfw()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.agno()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.acyt()), StringTable.adsz());
    // DateOnly takes store type adsz, the same as DateTime and string. Only the CLR type tells the
    // two date kinds apart in this mapping.
    RelationalPropertyBuilderExtensions.HasColumnType<DateOnly>(builder.Property<DateOnly>(StringTable.adow()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agnr()), StringTable.adtj());
    // Because the CLR type is Guid?, the column is optional without any IsRequired call.
    RelationalPropertyBuilderExtensions.HasColumnType<Guid?>(builder.Property<Guid?>(StringTable.adpb()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.admk()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(StringTable.aghw()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(StringTable.agns()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfn()), StringTable.adtj());
    // Strings are reference types, so the column would allow null without IsRequired(true). The
    // call makes acuq mandatory, as it also is in ConfigureReservationEntity.
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acuq()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.agfo()), StringTable.adsz());
    builder.HasKey(new[] { StringTable.acsb() });
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.aduz());
}

        /// <summary>
        /// Declares nine columns: three booleans (acox, admk, actj) and two required strings. acnh
        /// also appears in ConfigureProfileEntity and ConfigureInvoiceEntity; acnk also appears in
        /// ConfigureNotificationEntity, ConfigureProfileEntity and ConfigureInvoiceEntity, and is
        /// required in every one of them.
        /// </summary>
        internal void ConfigureAccountEntity(EntityTypeBuilder builder)
{
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd(), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acnh()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.acyt()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.acox()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.admk()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.actj()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acnk()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfn()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.agfo()), StringTable.adsz());
    builder.HasKey(new[] { StringTable.acsb() });
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.admr());
}

        /// <summary>
        /// Declares fourteen columns: four required strings (actu, actw, acty, acuf), three
        /// booleans, two ints and the shared columns. The only nullable column is acpb.
        /// </summary>
        internal void ConfigureOrderEntity(EntityTypeBuilder builder)
{
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd(), StringTable.adsz());
    // acpb is Guid?, so rows may leave it empty. Every other column in this entity is a
    // non-nullable value type or a required string.
    RelationalPropertyBuilderExtensions.HasColumnType<Guid?>(builder.Property<Guid?>(StringTable.acpb()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.acyt()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.actu()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(StringTable.acua()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.admk()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.acuh()), StringTable.adtj());
    // actw is a required string here and is also the string key of the entity in
    // ConfigureTokenEntity. Both places use store type adsz.
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.actw()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acty()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acuf()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.acuj()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(StringTable.acrm()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfn()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.agfo()), StringTable.adsz());
    builder.HasKey(new[] { StringTable.acsb() });
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.adms());
}

        /// <summary>
        /// Declares eight columns. Beyond the shared ones, there is a DateOnly acxy, a long acxz
        /// and a required string acxw.
        /// </summary>
        internal void ConfigureScheduleEntity(EntityTypeBuilder builder)
{
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd(), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.acyt()), StringTable.adsz());
    // acxy is a non-nullable DateOnly. It appears again with the same type in
    // ConfigureAssignmentEntity and ConfigurePaymentEntity.
    RelationalPropertyBuilderExtensions.HasColumnType<DateOnly>(builder.Property<DateOnly>(StringTable.acxy()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.admk()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.acxz()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acxw()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfn()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.agfo()), StringTable.adsz());
    builder.HasKey(new[] { StringTable.acsb() });
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.admt());
}

        /// <summary>
        /// Declares ten columns, three of them Guid-typed besides the key. aggg and adqo are plain
        /// Guid and must hold a value; adql is Guid? and may be null.
        /// </summary>
        internal void ConfigureAssignmentEntity(EntityTypeBuilder builder)
{
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd(), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfw()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.aggg()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.acyt()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateOnly>(builder.Property<DateOnly>(StringTable.acxy()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.adqo()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.admk()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfn()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.agfo()), StringTable.adsz());
    // adql is nullable here and in ConfigurePaymentEntity. Declaring it after agfo has no effect
    // on the key or the table mapping below, because each Property call only registers the column.
    RelationalPropertyBuilderExtensions.HasColumnType<Guid?>(builder.Property<Guid?>(StringTable.adql()), StringTable.adsz());
    builder.HasKey(new[] { StringTable.acsb() });
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.admu());
}

        /// <summary>
        /// Declares nine columns: two ints (adus, acyf), one required string acnk and two booleans,
        /// acox and admk. acox and admk are the same two booleans that ConfigureAccountEntity
        /// declares.
        /// </summary>
        internal void ConfigureNotificationEntity(EntityTypeBuilder builder)
{
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd(), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.acyt()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.acox()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.admk()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(StringTable.adus()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acnk()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(StringTable.acyf()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfn()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.agfo()), StringTable.adsz());
    builder.HasKey(new[] { StringTable.acsb() });
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.admv());
}

        /// <summary>
        /// The smallest mapping here has two columns: a string key actw and a long aggh. None of
        /// the shared columns are present. With no ValueGeneratedOnAdd, the key value has to be set
        /// on the entity before it is added.
        /// </summary>
        internal void ConfigureTokenEntity(EntityTypeBuilder builder)
{
    // There is no IsRequired call, yet the column cannot hold null because HasKey below makes it
    // the primary key, and key properties are always required.
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.actw()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.aggh()), StringTable.adtj());
    // This is the only key that is not acsb. Its value is a string rather than a generated Guid.
    builder.HasKey(new[] { StringTable.actw() });
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.admw());
}

        /// <summary>
        /// The widest mapping in this file has twenty-five columns: the key, ten required strings,
        /// six longs, three booleans, three nullable DateOnly values and two DateTime values. A
        /// column added to or removed from this entity changes only this method; no other method
        /// declares its Profile-specific properties.
        /// </summary>
        internal void ConfigureProfileEntity(EntityTypeBuilder builder)
{
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd(), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acvs()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.acvv()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acwk()).IsRequired(true), StringTable.adsz());
    // The DateOnly? CLR type makes acwq optional. acwf and acwo below follow the same rule, and
    // they are the only nullable columns in this entity.
    RelationalPropertyBuilderExtensions.HasColumnType<DateOnly?>(builder.Property<DateOnly?>(StringTable.acwq()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acnh()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.acyt()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acwh()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.acws()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateOnly?>(builder.Property<DateOnly?>(StringTable.acwf()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.acwd()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.acvz()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.acwb()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acvq()).IsRequired(true), StringTable.adsz());
    // acox and admk are the same two boolean properties declared in ConfigureAccountEntity and
    // ConfigureNotificationEntity, with the same store type adtj.
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.acox()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.admk()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateOnly?>(builder.Property<DateOnly?>(StringTable.acwo()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acwm()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.acvx()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acnk()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acnz()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acvt()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acwu()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfn()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.agfo()), StringTable.adsz());
    builder.HasKey(new[] { StringTable.acsb() });
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.admx());
}

        /// <summary>
        /// Declares ten columns, including three DateOnly properties. acvh and acvf must hold a
        /// value, while aggj is nullable; the bool aggi and the required string acuq complete the
        /// entity-specific set.
        /// </summary>
        internal void ConfigureReservationEntity(EntityTypeBuilder builder)
{
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd(), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.acyt()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateOnly>(builder.Property<DateOnly>(StringTable.acvh()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.aggi()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.admk()), StringTable.adtj());
    // aggj is DateOnly?, so a row may store null here. Its neighbours acvh and acvf are plain
    // DateOnly and cannot.
    RelationalPropertyBuilderExtensions.HasColumnType<DateOnly?>(builder.Property<DateOnly?>(StringTable.aggj()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateOnly>(builder.Property<DateOnly>(StringTable.acvf()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfn()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acuq()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.agfo()), StringTable.adsz());
    builder.HasKey(new[] { StringTable.acsb() });
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.admy());
}

        /// <summary>
        /// Declares sixteen columns: five longs, two ints, two booleans, three required strings, a
        /// DateOnly acxb and the two DateTime values. acnh and acnk are declared exactly as in
        /// ConfigureAccountEntity, as required strings with store type adsz.
        /// </summary>
        internal void ConfigureInvoiceEntity(EntityTypeBuilder builder)
{
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd(), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.acxo()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateOnly>(builder.Property<DateOnly>(StringTable.acxb()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acnh()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.acxd()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.acyt()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.admk()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.acxq()), StringTable.adtj());
    // acwz is one of three required strings here. Every string column in this entity uses
    // IsRequired(true), so none accepts null.
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acwz()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(StringTable.acxg()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.acnk()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.acxm()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.acxe()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfn()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.agfo()), StringTable.adsz());
    // acxk is an int declared after agfo. The position of a Property call does not affect the key
    // or table set at the end of the method.
    RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(StringTable.acxk()), StringTable.adtj());
    builder.HasKey(new[] { StringTable.acsb() });
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.admz());
}

        /// <summary>
        /// Declares fifteen columns: five longs, a DateOnly acxy, a required string agfy, an int
        /// acoz and three Guid-typed columns besides the key. Of those three Guids, acva must hold
        /// a value while adqr and adql may be null.
        /// </summary>
        internal void ConfigurePaymentEntity(EntityTypeBuilder builder)
{
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd(), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfw()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.acyt()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agkj()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateOnly>(builder.Property<DateOnly>(StringTable.acxy()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agkk()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<string>(builder.Property<string>(StringTable.agfy()).IsRequired(true), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<bool>(builder.Property<bool>(StringTable.admk()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<int>(builder.Property<int>(StringTable.acoz()), StringTable.adtj());
    // acva is a plain Guid, so every row must carry one. Compare adqr and adql below, which are
    // Guid?.
    RelationalPropertyBuilderExtensions.HasColumnType<Guid>(builder.Property<Guid>(StringTable.acva()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agmr()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<Guid?>(builder.Property<Guid?>(StringTable.adqr()), StringTable.adsz());
    RelationalPropertyBuilderExtensions.HasColumnType<long>(builder.Property<long>(StringTable.agfn()), StringTable.adtj());
    RelationalPropertyBuilderExtensions.HasColumnType<DateTime>(builder.Property<DateTime>(StringTable.agfo()), StringTable.adsz());
    // adql is Guid? here, as in ConfigureAssignmentEntity, so both tables store a column of that
    // name with the same type and nullability.
    RelationalPropertyBuilderExtensions.HasColumnType<Guid?>(builder.Property<Guid?>(StringTable.adql()), StringTable.adsz());
    builder.HasKey(new[] { StringTable.acsb() });
    // The table name comes from adul, the only method here whose table member does not start with
    // adm, aduy or aduz.
    RelationalEntityTypeBuilderExtensions.ToTable(builder, StringTable.adul());
}
    }
}
