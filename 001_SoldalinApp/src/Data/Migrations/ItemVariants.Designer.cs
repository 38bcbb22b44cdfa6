using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Schema;
using Soldalin.App.Data;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class ItemVariants : Migration
    {
        private sealed partial class EntityTableConfigurations
        {
            public static Action<EntityTypeBuilder> ConfigureDelegate01;
            public static Action<EntityTypeBuilder> ConfigureDelegate02;
            public static Action<EntityTypeBuilder> ConfigureDelegate03;
            public static Action<EntityTypeBuilder> ConfigureDelegate04;
            public static Action<EntityTypeBuilder> ConfigureDelegate05;
            public static Action<EntityTypeBuilder> ConfigureDelegate06;
            public static Action<EntityTypeBuilder> ConfigureDelegate07;
            public static Action<EntityTypeBuilder> ConfigureDelegate08;
            public static Action<EntityTypeBuilder> ConfigureDelegate09;
            public static Action<EntityTypeBuilder> ConfigureDelegate10;
            public static Action<EntityTypeBuilder> ConfigureDelegate11;
            public static Action<EntityTypeBuilder> ConfigureDelegate12;
            public static Action<EntityTypeBuilder> ConfigureDelegate13;
            public static Action<EntityTypeBuilder> ConfigureDelegate14;
            public static Action<EntityTypeBuilder> ConfigureDelegate15;
            public static Action<EntityTypeBuilder> ConfigureDelegate16;
            public static Action<EntityTypeBuilder> ConfigureDelegate17;
            public static Action<EntityTypeBuilder> ConfigureDelegate18;
            public static Action<EntityTypeBuilder> ConfigureDelegate19;
            public static Action<EntityTypeBuilder> ConfigureDelegate20;
            public static Action<EntityTypeBuilder> ConfigureDelegate21;
            public static Action<EntityTypeBuilder> ConfigureDelegate22;
            public static Action<EntityTypeBuilder> ConfigureDelegate23;
            public static Action<EntityTypeBuilder> ConfigureDelegate24;
            public static Action<EntityTypeBuilder> ConfigureDelegate25;
            public static Action<EntityTypeBuilder> ConfigureDelegate26;
            public static Action<EntityTypeBuilder> ConfigureDelegate27;
            public static Action<EntityTypeBuilder> ConfigureDelegate28;
            public static Action<EntityTypeBuilder> ConfigureDelegate29;
            public static Action<EntityTypeBuilder> ConfigureDelegate30;
            public static Action<EntityTypeBuilder> ConfigureDelegate31;
            public static Action<EntityTypeBuilder> ConfigureDelegate32;
            public static Action<EntityTypeBuilder> ConfigureDelegate33;
            public static Action<EntityTypeBuilder> ConfigureDelegate34;
            public static Action<EntityTypeBuilder> ConfigureDelegate35;
            public static Action<EntityTypeBuilder> ConfigureDelegate36;
            public static Action<EntityTypeBuilder> ConfigureDelegate37;
            public static Action<EntityTypeBuilder> ConfigureDelegate38;
            public static Action<EntityTypeBuilder> ConfigureDelegate39;
            public static Action<EntityTypeBuilder> ConfigureDelegate40;
            public static Action<EntityTypeBuilder> ConfigureDelegate41;
            public static Action<EntityTypeBuilder> ConfigureDelegate42;
            public static Action<EntityTypeBuilder> ConfigureDelegate43;
            public static Action<EntityTypeBuilder> ConfigureDelegate44;
            public static Action<EntityTypeBuilder> ConfigureDelegate45;
            public static Action<EntityTypeBuilder> ConfigureDelegate46;
            public static Action<EntityTypeBuilder> ConfigureDelegate47;
            public static Action<EntityTypeBuilder> ConfigureDelegate48;
            public static Action<EntityTypeBuilder> ConfigureDelegate49;
            public static Action<EntityTypeBuilder> ConfigureDelegate50;
            public static Action<EntityTypeBuilder> ConfigureDelegate51;
            public static Action<EntityTypeBuilder> ConfigureDelegate52;
            public static Action<EntityTypeBuilder> ConfigureDelegate53;
            public static Action<EntityTypeBuilder> ConfigureDelegate54;
            public static Action<EntityTypeBuilder> ConfigureDelegate55;
            public static Action<EntityTypeBuilder> ConfigureDelegate56;
            public static Action<EntityTypeBuilder> ConfigureDelegate57;
            public static Action<EntityTypeBuilder> ConfigureDelegate58;
            public static Action<EntityTypeBuilder> ConfigureDelegate59;
            public static Action<EntityTypeBuilder> ConfigureDelegate60;
            public static Action<EntityTypeBuilder> ConfigureDelegate61;
            public static Action<EntityTypeBuilder> ConfigureDelegate62;
            public static Action<EntityTypeBuilder> ConfigureDelegate63;
            public static Action<EntityTypeBuilder> ConfigureDelegate64;
            public static Action<EntityTypeBuilder> ConfigureDelegate65;
            public static Action<EntityTypeBuilder> ConfigureDelegate66;
            public static Action<EntityTypeBuilder> ConfigureDelegate67;
            public static Action<EntityTypeBuilder> ConfigureDelegate68;
            public static Action<EntityTypeBuilder> ConfigureDelegate69;
            public static Action<EntityTypeBuilder> ConfigureDelegate70;
            public static Action<EntityTypeBuilder> ConfigureDelegate71;
            public static Action<EntityTypeBuilder> ConfigureDelegate72;
            public static Action<EntityTypeBuilder> ConfigureDelegate73;
            public static Action<EntityTypeBuilder> ConfigureDelegate74;
            public static Action<EntityTypeBuilder> ConfigureDelegate75;
            public static Action<EntityTypeBuilder> ConfigureDelegate76;
            public static Action<EntityTypeBuilder> ConfigureDelegate77;
            public static Action<EntityTypeBuilder> ConfigureDelegate78;

            public static readonly EntityTableConfigurations Instance = new EntityTableConfigurations();

            internal void ConfigureVariantTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acnh()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.agfm()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.actn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.acto()).HasColumnType(StringTable.adtj());
                b.Property<Guid?>(StringTable.acrk()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.ador()).HasColumnType(StringTable.adsz());
                b.Property<int>(StringTable.actq()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.HasIndex(StringTable.acnh());
                b.HasIndex(StringTable.ador());
                b.ToTable(StringTable.admm());
            }

            internal void ConfigureVariantLinkTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agfp()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfq()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<DateTime?>(StringTable.agfr()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.adtm()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.agfs()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adqf()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyv()).IsRequired().HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.HasIndex(StringTable.adqf());
                b.ToTable(StringTable.adof());
            }

            internal void ConfigureDateOnlyTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<DateOnly>(StringTable.acxy()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aglc()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.agld()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acuy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agle()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acvd()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.adql()).HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.adqb()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adtu());
            }

            internal void ConfigureCountedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<Guid>(StringTable.aglf()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.acxd()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<Guid>(StringTable.acrz()).HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.aghv()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.aglg()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.adsy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.adtv());
            }

            internal void ConfigureIndexedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyx()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agft()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.agfu()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acyz()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.agfv()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acyv()).IsRequired().HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.HasIndex(StringTable.acyt());
                b.ToTable(StringTable.admn());
            }

            internal void ConfigureNamedTable(EntityTypeBuilder b)
            {
                b.Property<Guid>(StringTable.acsb()).ValueGeneratedOnAdd().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acta()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acsx()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.acsy()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<DateTime>(StringTable.acyt()).HasColumnType(StringTable.adsz());
                b.Property<Guid?>(StringTable.acte()).HasColumnType(StringTable.adsz());
                b.Property<string>(StringTable.actc()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<bool>(StringTable.acox()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.acru()).HasColumnType(StringTable.adtj());
                b.Property<bool>(StringTable.admk()).HasColumnType(StringTable.adtj());
                b.Property<int>(StringTable.acoz()).HasColumnType(StringTable.adtj());
                b.Property<string>(StringTable.acnk()).IsRequired().HasColumnType(StringTable.adsz());
                b.Property<long>(StringTable.agfn()).HasColumnType(StringTable.adtj());
                b.Property<DateTime>(StringTable.agfo()).HasColumnType(StringTable.adsz());
                b.HasKey(StringTable.acsb());
                b.ToTable(StringTable.admo());
            }
        }
    }
}
