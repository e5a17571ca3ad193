/*
 * Sorts items that have UsePublicationDates equal to 1 ahead of all others, newest PublishUp
 * first, with missing dates last within that group. Any other flag value counts as not dated, and
 * those items follow in ascending Ordering. For example, dated items published on days 5 and 9
 * sort 9 then 5.
 */
using System.Collections.Generic;
using DTO.Models;
using CatalogueForms;

namespace CatalogueForms
{
    public class ItemsComparer : IComparer<Galnoria_ItemsTM>
    {
        public int Compare(Galnoria_ItemsTM x, Galnoria_ItemsTM y)
        {
            bool xPub = x.UsePublicationDates == 1;
            bool yPub = y.UsePublicationDates == 1;

            if (xPub && yPub)
            {
                if (x.PublishUp != null && y.PublishUp != null)
                {
                    // The operands are swapped, y before x, to give descending date order.
                    return y.PublishUp.Value.CompareTo(x.PublishUp.Value);
                }
                else if (x.PublishUp != null && y.PublishUp == null)
                {
                    return -1;
                }
                else if (x.PublishUp == null && y.PublishUp != null)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else if (xPub && !yPub)
            {
                return -1;
            }
            else if (!xPub && yPub)
            {
                return 1;
            }
            else
            {
                return x.Ordering.CompareTo(y.Ordering);
            }
        }
    }
}
