namespace CatalogueForms.Droid.Views
{
    /// <summary>
    /// A quiz question's state, as Galnoria_ItemsTM.QuestionStatus stores it: not answered yet,
    /// answered wrong, answered right, or left unanswered when the time ran out.
    /// </summary>
    public enum QuestionStatus : byte
    {
        NOTSET = 0,
        WRONG = 1,
        RIGHT = 2,
        EXPIRED = 3
    }
}
