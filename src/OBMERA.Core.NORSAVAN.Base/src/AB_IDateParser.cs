namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Contract between different files on date parsing manner.
    /// </summary>
    public interface AB_IDateParser
    {
        /// <summary>
        /// This function parses the date in string format.
        /// </summary>
        /// <param name="dateString">String with date.</param>
        /// <returns>string with converted date.</returns>
        string ParseDate(string dateString);

        /// <summary>
        /// This function parses the date to string format from attribute format.
        /// </summary>
        /// <param name="dateString">String with date.</param>
        /// <returns>string with converted date.</returns>
        string ParseDateBack(string dateString);
	}
}
