/*
 * Reads SIM records from the telephony siminfo content provider into SimInfo objects.
 * GetSimInfoList walks every cursor row, takes the id, display name, ICC id and slot, and keeps
 * only rows with a slot of zero or more. An empty list is returned when the provider gives no
 * cursor.
 */
using Android.Content;
using Android.Database;
using Android.Net;
using System;
using System.Collections.Generic;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// One SIM row as read by GetSimInfoList; slot comes from the sim_id or the slot column.
    /// </summary>
    public class SimInfo
    {
        public int id_;
        public string display_name;
        public string icc_id;
        public int slot;

        public SimInfo(int id_, string display_name, string icc_id, int slot)
        {
            this.id_ = id_;
            this.display_name = display_name;
            this.icc_id = icc_id;
            this.slot = slot;
        }

    }
    /// <summary>
    /// Класс для выбора сим-карты
    /// </summary>
    public class SimChooserUtil
    {
        public static List<SimInfo> GetSimInfoList(Context context)
        {
            List<SimInfo> simList = new List<SimInfo>();
            Android.Net.Uri simUri = Android.Net.Uri.Parse("content://telephony/siminfo/");
            try
            {
                ICursor cursor = context.ContentResolver.Query(simUri, null, null, null, null);

                if (cursor != null)
                {
                    List<string> list = new List<string>();
                    for (int i = 0; i < cursor.ColumnCount; i++)
                    {
                        list.Add(cursor.GetColumnName(i));
                    }
                    if (cursor.MoveToFirst())
                    {
                        do
                        {
                            int id_ = cursor.GetInt(cursor.GetColumnIndex("_id"));
                            string display_name = cursor.GetString(cursor.GetColumnIndex("display_name"));
                            string icc_id = cursor.GetString(cursor.GetColumnIndex("icc_id"));
                            int slot = -1;
                            // The slot is read from sim_id; if that read throws, the slot column
                            // is used instead.
                            try
                            {
                                slot = cursor.GetInt(cursor.GetColumnIndex("sim_id"));
                            }
                            catch
                            {
                                slot = cursor.GetInt(cursor.GetColumnIndex("slot"));
                            }
                            // Rows whose slot is negative, such as -1, are dropped.
                            if (slot >= 0)
                            {
                                simList.Add(new SimInfo(id_, display_name,icc_id, slot));
                            }
                        } while (cursor.MoveToNext());
                    }
                }
            }
            catch (Exception ex)
            {
            }
            // Any exception stops the scan, and the rows gathered so far are returned.
            return simList;
        }
    }
}
