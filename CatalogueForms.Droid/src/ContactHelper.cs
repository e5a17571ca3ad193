using Android.Content;
using Android.Database;
using Android.Provider;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// Reads the contacts app's answer to a pick: the picked contact's first phone number, or an
    /// empty string when it has none.
    /// </summary>
    public static class ContactHelper
    {
        public static string GetContactPhoneFromUri(Android.Net.Uri uri, Context context)
        {
            string phone = string.Empty;
            using (ICursor cursor = context.ContentResolver.Query(
                ContactsContract.CommonDataKinds.Phone.ContentUri,
                new[] { ContactsContract.CommonDataKinds.Phone.Number },
                ContactsContract.CommonDataKinds.Phone.InterfaceConsts.ContactId + " = ?",
                new[] { uri.LastPathSegment },
                null))
            {
                if (cursor != null && cursor.MoveToFirst())
                {
                    phone = cursor.GetString(cursor.GetColumnIndex(ContactsContract.CommonDataKinds.Phone.Number)) ?? string.Empty;
                }
            }
            return phone;
        }
    }
}
