/*
 * Turns a small integer id into an Android colour taken from the server-supplied palette in
 * Model.Instance.Colors, so screens ask for colours by number instead of reading that palette
 * themselves. Ids 1 to 9 each read one palette entry and fall back to a fixed hex string when that
 * entry is null, empty or whitespace; every other id gets the same fallback as id 1.
 */
using Android.Graphics;

namespace CatalogueForms.Droid
{
    public static class ColorFactory
    {
        /// <summary>
        /// The chosen string goes straight to Color.ParseColor, so a non-blank palette entry that
        /// ParseColor cannot read throws instead of falling back. Example: GetColor(6) with
        /// TextColor blank parses "#445ba5".
        /// </summary>
        public static Color GetColor(int resourceId)
        {
            // The server's colours, with a fallback for each one it leaves empty.
            switch (resourceId)
            {
                case 1:
                    return Color.ParseColor(!string.IsNullOrWhiteSpace(Model.Instance.Colors.MainColor) ? Model.Instance.Colors.MainColor : "#cfddff");
                case 2:
                    return Color.ParseColor(!string.IsNullOrWhiteSpace(Model.Instance.Colors.BackgroundColor) ? Model.Instance.Colors.BackgroundColor : "#FFFFFF");
                case 3:
                    return Color.ParseColor(!string.IsNullOrWhiteSpace(Model.Instance.Colors.SearchColor) ? Model.Instance.Colors.SearchColor : "#FFFFFF");
                case 4:
                    return Color.ParseColor(!string.IsNullOrWhiteSpace(Model.Instance.Colors.SearchBackgroundColor) ? Model.Instance.Colors.SearchBackgroundColor : "#E8E8E8");
                case 5:
                    return Color.ParseColor(!string.IsNullOrWhiteSpace(Model.Instance.Colors.MainTextColor) ? Model.Instance.Colors.MainTextColor : "#000000");
                case 6:
                    return Color.ParseColor(!string.IsNullOrWhiteSpace(Model.Instance.Colors.TextColor) ? Model.Instance.Colors.TextColor : "#445ba5");
                case 7:
                    return Color.ParseColor(!string.IsNullOrWhiteSpace(Model.Instance.Colors.TextColorPressed) ? Model.Instance.Colors.TextColorPressed : "#445ba5");
                case 8:
                    return Color.ParseColor(!string.IsNullOrWhiteSpace(Model.Instance.Colors.TextColor2) ? Model.Instance.Colors.TextColor2 : "#445ba5");
                case 9:
                    return Color.ParseColor(!string.IsNullOrWhiteSpace(Model.Instance.Colors.TextColor2Pressed) ? Model.Instance.Colors.TextColor2Pressed : "#445ba5");
                default:
                    return Color.ParseColor("#cfddff");
            }
        }
    }
}
