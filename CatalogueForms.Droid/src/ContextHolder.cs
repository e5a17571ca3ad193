/*
 * Holds two process-wide Android Context references in static fields, the catalog activity's and a
 * general one, through paired setters and getters; each getter returns null until its setter runs.
 */
using Android.Content;

namespace CatalogueForms.Droid
{
    public static class ContextHolder
    {

        static Context mCatalogActivityContext;
        public static Context GetCatalogActivityContext()
        {

            return mCatalogActivityContext;
        }

        public static void SetCatalogActivityContext(Context c)
        {

            mCatalogActivityContext = c;
        }



        static Context mContext;


        public static Context GetContext()
        {

            return mContext;
        }

        public static void SetContext(Context c)
        {

            mContext = c;
        }
    }
}
