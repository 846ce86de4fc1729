namespace MonthValDistro
{
    /// <summary>
    /// Name() turns the double underscore into an apostrophe, e.g. "President's Day".
    /// </summary>
    public enum Holiday 
    {
        New_Years_Day,
        MLK_day,
        President__s_Day,
        Memorial_Day,
        Independence_Day,
        Labor_Day,
        Columbus_Day,
        Veteran__s_Day,
        Thanksgiving_Day,
        Black_Friday,
        Christmas,
        /// <summary>
        /// Returned by Check when no date is logged.
        /// </summary>
        None
    }
}
