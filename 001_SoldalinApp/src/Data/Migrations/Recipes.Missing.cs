using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Soldalin.App.Data.Migrations
{
    // The first commit's Recipes pieces hold only table configurations: no piece declares Up, which
    // Migration requires, or the string store s that Recipes.Designer.cs reads. Both are declared
    // here and nothing more. Recipes is not in the chain EF runs.
    public partial class Recipes : Migration
    {
        /// <summary>
        /// The first commit has no Up for Recipes, so this one issues no operations.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
        }

        private sealed partial class TableConfigurations
        {
            /// <summary>
            /// The store Recipes.Designer.cs reads its column types and table names from. Its data
            /// is not in this repository: each slot holds the marker "[" + index + "]" that names
            /// it, never the text. Sized to cover the highest index read (759).
            /// </summary>
            private static readonly string[] s = Markers(760);

            private static string[] Markers(int count)
            {
                var markers = new string[count];
                for (var i = 0; i < count; i++)
                {
                    markers[i] = "[" + i.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]";
                }
                return markers;
            }
        }
    }
}
