/*
 * Adds a required boolean column named MustChangePassword to the User table when the migration is
 * applied, and drops it again when the migration is rolled back. Up and Down mirror each other, so
 * running Down after Up returns the table to its earlier shape. The attributes tie the class to
 * AppDbContext and give it the identifier that EF Core uses to sort and record migrations. A
 * private nested class holds seventy-two static delegate slots and one shared instance, none of
 * which Up or Down reads.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20261114010814_UserMustChangePassword")]
    public partial class UserMustChangePassword : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is declared non-nullable, every row already in User needs a value
            // at the moment the column is added. The defaultValue of false supplies it, so every
            // existing user starts with the flag off and no data step is needed. The store type is
            // written explicitly as INTEGER rather than left for the provider to infer. If this
            // type, the name or the table name is changed, it must still agree with what Down
            // removes.
            migrationBuilder.AddColumn<bool>(
                name: "MustChangePassword",
                table: "User",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every value written to it since Up ran, and nothing
            // keeps a copy. For example, a user whose flag was set to true loses it on Down, and
            // if Up is run again that user comes back as false because of the default in Up.
            migrationBuilder.DropColumn(
                name: "MustChangePassword",
                table: "User");
        }

        private sealed partial class EntityConfigurations
        {
            /// <summary>
            /// Seventy-two static fields of one delegate type follow, numbered 01 through 72 with a
            /// two-digit suffix. Being static, each one belongs to the class rather than to an
            /// instance, so every instance shares it. Each starts out null until some code assigns
            /// it, so any caller must assign a delegate or check for null before invoking one.
            /// Otherwise the call throws a NullReferenceException.
            /// </summary>
            public static Action<EntityTypeBuilder> EntityConfigAction01;
            public static Action<EntityTypeBuilder> EntityConfigAction02;
            public static Action<EntityTypeBuilder> EntityConfigAction03;
            public static Action<EntityTypeBuilder> EntityConfigAction04;
            public static Action<EntityTypeBuilder> EntityConfigAction05;
            public static Action<EntityTypeBuilder> EntityConfigAction06;
            public static Action<EntityTypeBuilder> EntityConfigAction07;
            public static Action<EntityTypeBuilder> EntityConfigAction08;
            public static Action<EntityTypeBuilder> EntityConfigAction09;
            public static Action<EntityTypeBuilder> EntityConfigAction10;
            public static Action<EntityTypeBuilder> EntityConfigAction11;
            public static Action<EntityTypeBuilder> EntityConfigAction12;
            public static Action<EntityTypeBuilder> EntityConfigAction13;
            public static Action<EntityTypeBuilder> EntityConfigAction14;
            public static Action<EntityTypeBuilder> EntityConfigAction15;
            public static Action<EntityTypeBuilder> EntityConfigAction16;
            public static Action<EntityTypeBuilder> EntityConfigAction17;
            public static Action<EntityTypeBuilder> EntityConfigAction18;
            public static Action<EntityTypeBuilder> EntityConfigAction19;
            public static Action<EntityTypeBuilder> EntityConfigAction20;
            public static Action<EntityTypeBuilder> EntityConfigAction21;
            public static Action<EntityTypeBuilder> EntityConfigAction22;
            public static Action<EntityTypeBuilder> EntityConfigAction23;
            public static Action<EntityTypeBuilder> EntityConfigAction24;
            public static Action<EntityTypeBuilder> EntityConfigAction25;
            public static Action<EntityTypeBuilder> EntityConfigAction26;
            public static Action<EntityTypeBuilder> EntityConfigAction27;
            public static Action<EntityTypeBuilder> EntityConfigAction28;
            public static Action<EntityTypeBuilder> EntityConfigAction29;
            public static Action<EntityTypeBuilder> EntityConfigAction30;
            public static Action<EntityTypeBuilder> EntityConfigAction31;
            public static Action<EntityTypeBuilder> EntityConfigAction32;
            public static Action<EntityTypeBuilder> EntityConfigAction33;
            public static Action<EntityTypeBuilder> EntityConfigAction34;
            public static Action<EntityTypeBuilder> EntityConfigAction35;
            public static Action<EntityTypeBuilder> EntityConfigAction36;
            public static Action<EntityTypeBuilder> EntityConfigAction37;
            public static Action<EntityTypeBuilder> EntityConfigAction38;
            public static Action<EntityTypeBuilder> EntityConfigAction39;
            public static Action<EntityTypeBuilder> EntityConfigAction40;
            public static Action<EntityTypeBuilder> EntityConfigAction41;
            public static Action<EntityTypeBuilder> EntityConfigAction42;
            public static Action<EntityTypeBuilder> EntityConfigAction43;
            public static Action<EntityTypeBuilder> EntityConfigAction44;
            public static Action<EntityTypeBuilder> EntityConfigAction45;
            public static Action<EntityTypeBuilder> EntityConfigAction46;
            public static Action<EntityTypeBuilder> EntityConfigAction47;
            public static Action<EntityTypeBuilder> EntityConfigAction48;
            public static Action<EntityTypeBuilder> EntityConfigAction49;
            public static Action<EntityTypeBuilder> EntityConfigAction50;
            public static Action<EntityTypeBuilder> EntityConfigAction51;
            public static Action<EntityTypeBuilder> EntityConfigAction52;
            public static Action<EntityTypeBuilder> EntityConfigAction53;
            public static Action<EntityTypeBuilder> EntityConfigAction54;
            public static Action<EntityTypeBuilder> EntityConfigAction55;
            public static Action<EntityTypeBuilder> EntityConfigAction56;
            public static Action<EntityTypeBuilder> EntityConfigAction57;
            public static Action<EntityTypeBuilder> EntityConfigAction58;
            public static Action<EntityTypeBuilder> EntityConfigAction59;
            public static Action<EntityTypeBuilder> EntityConfigAction60;
            public static Action<EntityTypeBuilder> EntityConfigAction61;
            public static Action<EntityTypeBuilder> EntityConfigAction62;
            public static Action<EntityTypeBuilder> EntityConfigAction63;
            public static Action<EntityTypeBuilder> EntityConfigAction64;
            public static Action<EntityTypeBuilder> EntityConfigAction65;
            public static Action<EntityTypeBuilder> EntityConfigAction66;
            public static Action<EntityTypeBuilder> EntityConfigAction67;
            public static Action<EntityTypeBuilder> EntityConfigAction68;
            public static Action<EntityTypeBuilder> EntityConfigAction69;
            public static Action<EntityTypeBuilder> EntityConfigAction70;
            public static Action<EntityTypeBuilder> EntityConfigAction71;
            public static Action<EntityTypeBuilder> EntityConfigAction72;

            /// <summary>
            /// This single instance is created once, when the nested class is first initialized,
            /// and readonly stops the reference from being replaced afterwards. Because the class
            /// is private and nested, only code inside UserMustChangePassword can reach it. The
            /// delegate fields above are static, so code has to reach them through the class name
            /// and not through this instance.
            /// </summary>
            public static readonly EntityConfigurations SharedInstance = new EntityConfigurations();
        }
    }
}
