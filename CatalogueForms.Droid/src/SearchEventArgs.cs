/*
 * Plain EventArgs payload of five settable properties: a search string, two match counters, a
 * position and a decimal scale.
 */
using System;
using Android.Widget;

namespace CatalogueForms.Droid
{
    public class SearchEventArgs : EventArgs
    {
        public string value { get; set; }

        public int foundMatches { get; set; }

        public int currentIndexMatches { get; set; }

        public int elementAbsolutePos { get; set; }

        public decimal scaleValue { get; set; }
    }

}
