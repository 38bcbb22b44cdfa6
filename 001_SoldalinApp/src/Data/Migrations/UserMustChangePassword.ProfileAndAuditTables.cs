using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class UserMustChangePassword : Migration
    {
        private sealed partial class EntityConfigurations
        {
            internal void ConfigureDateAndFlagTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType<DateOnly>(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.acxz()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acxw()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.HasKey(new string[] { Schema.StringTable.acsb() });
                builder.ToTable(Schema.StringTable.admt());
            }

            internal void ConfigureGuidRelationTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfw()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.aggg()).HasColumnType<Guid>(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType<DateOnly>(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.adqo()).HasColumnType<Guid>(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.adql()).HasColumnType<Guid?>(Schema.StringTable.adsz());
                builder.HasKey(new string[] { Schema.StringTable.acsb() });
                builder.ToTable(Schema.StringTable.admu());
            }

            internal void ConfigureStringFlagTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.acox()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.acyf()).HasColumnType<int>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.HasKey(new string[] { Schema.StringTable.acsb() });
                builder.ToTable(Schema.StringTable.admv());
            }

            internal void ConfigureStringKeyTable(EntityTypeBuilder builder)
            {
                builder.Property<string>(Schema.StringTable.actw()).HasColumnType<string>(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aggh()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.HasKey(new string[] { Schema.StringTable.actw() });
                builder.ToTable(Schema.StringTable.admw());
            }

            internal void ConfigureWideProfileTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acvs()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.acvv()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acnh()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<DateOnly?>(Schema.StringTable.acwf()).HasColumnType<DateOnly?>(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.acwd()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.acvz()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.acwb()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acvq()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.acox()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.acvx()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acnz()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acvt()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.HasKey(new string[] { Schema.StringTable.acsb() });
                builder.ToTable(Schema.StringTable.admx());
            }

            internal void ConfigureDateOnlyTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acvh()).HasColumnType<DateOnly>(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.aggi()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<DateOnly?>(Schema.StringTable.aggj()).HasColumnType<DateOnly?>(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acvf()).HasColumnType<DateOnly>(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acuq()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.HasKey(new string[] { Schema.StringTable.acsb() });
                builder.ToTable(Schema.StringTable.admy());
            }

            internal void ConfigureAuditedWideTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.acxo()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateOnly>(Schema.StringTable.acxb()).HasColumnType<DateOnly>(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acnh()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.acxd()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.acxq()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acwz()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.acxg()).HasColumnType<int>(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acnk()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.acxm()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.acxe()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.acxk()).HasColumnType<int>(Schema.StringTable.adtj());
                builder.HasKey(new string[] { Schema.StringTable.acsb() });
                builder.ToTable(Schema.StringTable.admz());
            }

            internal void ConfigureDoubleIndexedGuidTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfw()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.adow()).HasColumnType<DateOnly>(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.adoy()).HasColumnType<Guid>(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.aggk()).HasColumnType<int>(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.aggl()).HasColumnType<int>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.HasKey(new string[] { Schema.StringTable.acsb() });
                builder.HasIndex(new string[] { Schema.StringTable.adow() });
                builder.HasIndex(new string[] { Schema.StringTable.adoy() });
                builder.ToTable(Schema.StringTable.adoo());
            }

            internal void ConfigureIndexedAuditTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfw()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<DateOnly>(Schema.StringTable.acxy()).HasColumnType<DateOnly>(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.aggm()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.aggn()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.aggo()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.acxg()).HasColumnType<int>(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.acva()).HasColumnType<Guid>(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aggp()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.adoy()).HasColumnType<Guid>(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<Guid?>(Schema.StringTable.aggq()).HasColumnType<Guid?>(Schema.StringTable.adsz());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.adql()).HasColumnType<Guid?>(Schema.StringTable.adsz());
                builder.HasKey(new string[] { Schema.StringTable.acsb() });
                builder.HasIndex(new string[] { Schema.StringTable.adoy() });
                builder.ToTable(Schema.StringTable.adon());
            }

            internal void ConfigureMultiIndexedTable(EntityTypeBuilder builder)
            {
                builder.Property<Guid>(Schema.StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.aggr()).HasColumnType<int>(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.acyt()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aggs()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateOnly>(Schema.StringTable.aggt()).HasColumnType<DateOnly>(Schema.StringTable.adsz());
                builder.Property<int>(Schema.StringTable.aebs()).HasColumnType<int>(Schema.StringTable.adtj());
                builder.Property<Guid>(Schema.StringTable.adpb()).HasColumnType<Guid>(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aggu()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<bool>(Schema.StringTable.admk()).HasColumnType<bool>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.aggv()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.aggw()).HasColumnType<int>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.aggx()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<string>(Schema.StringTable.acou()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<string>(Schema.StringTable.acuy()).IsRequired().HasColumnType(Schema.StringTable.adsz());
                builder.Property<Guid>(Schema.StringTable.acva()).HasColumnType<Guid>(Schema.StringTable.adsz());
                builder.Property<long>(Schema.StringTable.aggy()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<int>(Schema.StringTable.adpj()).HasColumnType<int>(Schema.StringTable.adtj());
                builder.Property<long>(Schema.StringTable.agfn()).HasColumnType<long>(Schema.StringTable.adtj());
                builder.Property<DateTime>(Schema.StringTable.agfo()).HasColumnType<DateTime>(Schema.StringTable.adsz());
                builder.Property<Guid?>(Schema.StringTable.adql()).HasColumnType<Guid?>(Schema.StringTable.adsz());
                builder.HasKey(new string[] { Schema.StringTable.acsb() });
                builder.HasIndex(new string[] { Schema.StringTable.adpb() });
                builder.HasIndex(new string[] { Schema.StringTable.acva() });
                builder.ToTable(Schema.StringTable.adoj());
            }
        }
    }
}
