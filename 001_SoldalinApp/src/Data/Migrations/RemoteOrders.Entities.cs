using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    public partial class RemoteOrders : Migration
    {
	private sealed partial class TableConfigurations
	{
        internal void BuildBasicEntity(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.agkj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.agkk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.agmr()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.adqr()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.HasKey(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acsb(),
                    });
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adul());
        }
        internal void BuildTextRichEntity(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<string>(Schema.ColumnTypeMap.acnv()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.DateOnly?>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.DateOnly?>(Schema.ColumnTypeMap.agkt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.agkn()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<string>(Schema.ColumnTypeMap.agku()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<string>(Schema.ColumnTypeMap.acno()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.DateTime?>(Schema.ColumnTypeMap.agkv()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<int>(Schema.ColumnTypeMap.agkw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.agkx()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.HasKey(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acsb(),
                    });
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adtn());
        }
        internal void BuildPairIndexedEntity(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.DateOnly>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.adoy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<int>(Schema.ColumnTypeMap.aggk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<int>(Schema.ColumnTypeMap.aggl()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.HasKey(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acsb(),
                    });
            a.HasIndex(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.adow(),
                    });
            a.HasIndex(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.adoy(),
                    });
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adoo());
        }
        internal void BuildSingleIndexEntity(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.agfw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<string>(Schema.ColumnTypeMap.aggm()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<bool>(Schema.ColumnTypeMap.aggn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<bool>(Schema.ColumnTypeMap.aggo()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<int>(Schema.ColumnTypeMap.acxg()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aggp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.adoy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.aggq()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.HasKey(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acsb(),
                    });
            a.HasIndex(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.adoy(),
                    });
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adon());
        }
        internal void BuildGuidIndexedEntity(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<int>(Schema.ColumnTypeMap.aggr()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aggs()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateOnly>(Schema.ColumnTypeMap.aggt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<int>(Schema.ColumnTypeMap.aebs()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aggu()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.aggv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<int>(Schema.ColumnTypeMap.aggw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.aggx()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aggy()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.HasKey(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acsb(),
                    });
            a.HasIndex(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.adpb(),
                    });
            a.HasIndex(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acva(),
                    });
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adoj());
        }
        internal void BuildCompositeIndexEntity(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aggz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.agha()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aghb()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.aghc()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.aghd()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.aghe()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.DateOnly>(Schema.ColumnTypeMap.acxy()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<int>(Schema.ColumnTypeMap.adut()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateOnly?>(Schema.ColumnTypeMap.adow()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aghf()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<int>(Schema.ColumnTypeMap.acoz()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.aghg()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<string>(Schema.ColumnTypeMap.acou()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<string>(Schema.ColumnTypeMap.acuy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acva()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.acry()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.adti()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aghh()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.aghi()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.aghj()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<int>(Schema.ColumnTypeMap.adpj()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.aghk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<string>(Schema.ColumnTypeMap.aghl()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<int>(Schema.ColumnTypeMap.aghm()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<int>(Schema.ColumnTypeMap.aghn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.adql()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid?>(Schema.ColumnTypeMap.adqb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.HasKey(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acsb(),
                    });
            a.HasIndex(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acxy(),
                    });
            a.HasIndex(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acva(),
                    });
            a.HasIndex(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acoz(), Schema.ColumnTypeMap.adpj(),
                    });
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adod());
        }
        internal void BuildLinkedEntity(global::Microsoft.EntityFrameworkCore.Metadata.Builders.EntityTypeBuilder a)
        {
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acsb()).ValueGeneratedOnAdd().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aghr()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<string>(Schema.ColumnTypeMap.aghs()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.acxd()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.acyt()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<string>(Schema.ColumnTypeMap.agfy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aght()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateOnly?>(Schema.ColumnTypeMap.aghu()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.adpb()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<bool>(Schema.ColumnTypeMap.admk()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.Guid>(Schema.ColumnTypeMap.acrz()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aghv()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<int>(Schema.ColumnTypeMap.aghw()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<string>(Schema.ColumnTypeMap.adsy()).IsRequired().HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.agfn()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.agho()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.acqh()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.aghp()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.aghx()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<global::System.DateTime>(Schema.ColumnTypeMap.agfo()).HasColumnType(Schema.ColumnTypeMap.adsz());
            a.Property<long>(Schema.ColumnTypeMap.aghq()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.Property<long>(Schema.ColumnTypeMap.acqf()).HasColumnType(Schema.ColumnTypeMap.adtj());
            a.HasKey(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acsb(),
                    });
            a.HasIndex(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.adpb(),
                    });
            a.HasIndex(new global::System.String[]
                    {
                        Schema.ColumnTypeMap.acrz(),
                    });
            global::Microsoft.EntityFrameworkCore.RelationalEntityTypeBuilderExtensions.ToTable(a, Schema.ColumnTypeMap.adok());
        }
	}
    }
}
