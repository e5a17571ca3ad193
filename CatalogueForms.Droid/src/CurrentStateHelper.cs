/*
 * Stores the current category and item as one protobuf record and later puts them back into
 * Model.Instance. SaveCurrentState packs both into CurrentStateModel, serializes it to bytes and
 * hands them to FileHelper. LoadCurrentState reads those bytes back, deserializes them and
 * overwrites the Model's current category and item.
 */
using System;
using System.IO;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using DTO.Models;
using ProtoBuf;

namespace CatalogueForms.Droid
{
    public class CurrentStateHelper
    {
        /// <summary>
        /// Field numbers 1 and 2 fix the encoded layout, so renumbering them would stop bytes saved
        /// earlier from mapping back to the same fields.
        /// </summary>
        [ProtoContract]
        public class CurrentStateModel
        {
            [ProtoMember(1)]
            public Galnoria_CategoriesTM CurrentCategories;

            [ProtoMember(2)]
            public Galnoria_ItemsTM CurrentItems;
        }

        private static string FNAME = "current_state";
        private static string MODEL = "current_model";

        private Context mContext;

        public CurrentStateHelper(Context c)
        {
            mContext = c;
        }

        public void SaveCurrentState(Galnoria_CategoriesTM currentCategory, Galnoria_ItemsTM currentItem)
        {

            CurrentStateModel csm = new CurrentStateModel();
            csm.CurrentCategories = currentCategory;
            csm.CurrentItems = currentItem;
            byte[] csmData;
            using (MemoryStream ms = new MemoryStream())
            {

                // If serialization throws, the error only goes to the console, and whatever bytes
                // are already in the stream, possibly none, are still saved below.
                try
                {
                    ProtoBuf.Serializer.Serialize(ms, csm);

                }
                catch(Exception e)
                {
                    System.Console.WriteLine("asdasd");
                }
                

                csmData = ms.ToArray();
                using (MemoryStream msNew = new MemoryStream(csmData))
                {
                    csm = ProtoBuf.Serializer.Deserialize<CurrentStateModel>(msNew);
                }
            }

            new FileHelper().SaveCurrentDataAsync(csmData);
        }
        public void LoadCurrentState()
        {
            CurrentStateModel savedState;
            var data = new FileHelper().GetCurrentDataFromFile();
            // With no saved data the Model keeps its current values.
            if (data != null)
            {
                using (MemoryStream ms = new MemoryStream(data))
                {
                    savedState = ProtoBuf.Serializer.Deserialize<CurrentStateModel>(ms);
                }

                if (savedState == null)
                {
                    return;
                }

                // Both values are replaced together, so a saved null overwrites a non-null value
                // in the Model.
                Model.Instance.CurrentCategory = savedState.CurrentCategories;
                Model.Instance.CurrentItem = savedState.CurrentItems;
            }
        }
    }
}
