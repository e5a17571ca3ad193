namespace CatalogueForms.Droid
{
    /// <summary>
    /// A day of the quiet-hours settings, as the lists of the push settings index them: Monday to
    /// Sunday are 0..6, the weekdays group 7 and the weekend group 8.
    /// </summary>
    public enum DayValue
    {
        Monday = 0,
        Tuesday = 1,
        Wednesday = 2,
        Thursday = 3,
        Friday = 4,
        Saturday = 5,
        Sunday = 6,
        Weekdays = 7,
        Weekend = 8
    }
}
