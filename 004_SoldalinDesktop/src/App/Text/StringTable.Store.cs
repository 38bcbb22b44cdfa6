namespace App.Text
{
	internal partial class StringTable
	{
		/// <summary>
		/// One slot per id, sized to cover the highest id in the table (1717). A slot stays null
		/// until its accessor first asks for it.
		/// </summary>
		private static readonly string[] Cache = new string[1718];

		/// <summary>
		/// The table's encoded data is not in this repository, so nothing is decoded here: the slot
		/// is filled with a marker that names it, "[" + id + "]", and that marker is returned. The
		/// offset and length are accepted to keep the accessors' shape and are not used.
		/// </summary>
		private static string LoadString(int id, int offset, int length)
		{
			return Cache[id] ??= "[" + id + "]";
		}
	}
}
