namespace CatalogueForms.Droid.Views
{
    /// <summary>
    /// A quiz's state, as Galnoria_CategoriesTM.TestStatus stores it.
    /// </summary>
    public enum TestStatus : byte
    {
        NOT_STARTED = 0,
        PROCESS = 1,
        COMPLETED = 2
    }
}
