/*
 * Builds the pressed-state text colours and tinted icon drawables for list items and catalogue
 * categories on Android. The two text methods return a ColorStateList that picks one of two
 * ColorFactory colour ids depending on whether the view is pressed. The two image methods wrap a
 * single drawable in a StateDrawable with a colour pair and the SrcIn mode. Items are keyed by
 * SharedResources.ItemType constants and categories by literal integer codes. Each method has its
 * own independent switch and no shared state, so the text mapping and the image mapping for the
 * same type must be edited separately. A fifth method gives the like icon one fixed colour.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace CatalogueForms.Droid
{
	/// <summary>
	/// Each call builds a new object. Colours are ids passed to ColorFactory.GetColor and always
	/// come in the pairs 8/9 or 6/7.
	/// </summary>
	public static class ColorManager
	{
        /// <summary>
        /// Maps an item type to a colour pair. Types 1, 2, 6, 7 and 10 use 8/9. All others,
        /// including 9 and any unlisted type, use 6/7.
        /// </summary>
        public static ColorStateList GetItemTextColor(int itemType)
        {
            // Every branch, including default, returns, so control never reaches the end of the
            // method. Each branch rebuilds the same two state specs and differs only in the colour
            // ids.
            switch (itemType)
            {
                case SharedResources.ItemType.ImageOnBackground:
                    // A negative state id means the state must be absent, so the first spec
                    // matches "not pressed" and takes the first colour. Specs are tried in order
                    // and the first match wins, so swapping the two entries swaps the colours.
                    return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
                new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) });
                // ImageOnLeft shares the 8/9 pairing with ImageOnBackground, so the text shows
                // colour 8 while idle and 9 while a finger is down.
                case SharedResources.ItemType.ImageOnLeft:
                    return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
                new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) });
                // The three text-style types all take 6/7: idle text uses colour 6 and pressed
                // text uses colour 7.
                case SharedResources.ItemType.Text:
                    return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
                new[] { (int)ColorFactory.GetColor(6), (int)ColorFactory.GetColor(7) });
                case SharedResources.ItemType.TextHtml:
                    return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
                new[] { (int)ColorFactory.GetColor(6), (int)ColorFactory.GetColor(7) });
                case SharedResources.ItemType.DetailedText:
                    return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
                new[] { (int)ColorFactory.GetColor(6), (int)ColorFactory.GetColor(7) });
                // The image-column types split here. Columns 1 and 2 take 8/9, while column 3
                // takes 6/7, so any new column type needs its own case or it falls to default with
                // 6/7.
                case SharedResources.ItemType.ImagesColumn1:
                    return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
                new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) });
                case SharedResources.ItemType.ImagesColumn2:
                    return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
                new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) });
                case SharedResources.ItemType.ImagesColumn3:
                    return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
                new[] { (int)ColorFactory.GetColor(6), (int)ColorFactory.GetColor(7) });
                // Favourites follows the image types with 8/9 rather than the text types.
                case SharedResources.ItemType.Favourites:
                    return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
                new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) });
                // Any itemType without a case gets 6/7 in not-pressed-then-pressed order, which is
                // the same result the Text case gives.
                default:
                    return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
                 new[] { (int)ColorFactory.GetColor(6), (int)ColorFactory.GetColor(7) });
            }   
        }

	    /// <summary>
	    /// Maps a category code to a pressed-state text colour. The codes are bare integers, not
	    /// ItemType constants, so a new category needs a case here and, separately, one in
	    /// GetCategoryImageDrawable.
	    /// </summary>
	    public static ColorStateList GetCategoryTextColor(int categoryType)
	    {
	        // Categories 101, 102, 105 and 106 use pair 8/9. Categories 103, 104, 99 and any
	        // unlisted category use 6/7.
	        switch (categoryType)
	        {
	            // Idle text for category 101 uses colour 8 and pressed text uses colour 9, in the
	            // same not-pressed-first order as the item branches.
	            case 101:
	                return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
	                    new[]
	                    {
	                        (int) ColorFactory.GetColor(8),
	                        (int) ColorFactory.GetColor(9)
	                    });
	            case 102:
	                return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
	                    new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) });
	            case 103:
	                return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
	                    new[] { (int)ColorFactory.GetColor(6), (int)ColorFactory.GetColor(7) });
	            case 104:
	                return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
	                    new[] { (int)ColorFactory.GetColor(6), (int)ColorFactory.GetColor(7) });
	            case 105:
	                return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
	                    new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) });
	            case 106:
	                return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
	                    new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) });
	            // Worked example: code 99 shows colour 6 when idle. An unlisted code such as 100
	            // skips every case, reaches default, and shows 7 when idle because the spec order
	            // there is reversed.
	            case 99:
	                return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed * -1 }, new[] { Android.Resource.Attribute.StatePressed } },
	                    new[] { (int)ColorFactory.GetColor(6), (int)ColorFactory.GetColor(7) });
	            default:
	                // This branch lists the pressed spec first, so colour 6 applies when pressed
	                // and 7 otherwise. Case 99 uses the opposite pairing.
	                return new ColorStateList(new[] { new[] { Android.Resource.Attribute.StatePressed }, new[] { Android.Resource.Attribute.StatePressed * -1 } },
	                    new[] { (int)ColorFactory.GetColor(6), (int)ColorFactory.GetColor(7) });
	        }
	    }

	    /// <summary>
	    /// Builds the tinted icon for an item. The given drawable becomes the only element of an
	    /// array, which is passed to StateDrawable with a first colour, a second colour and SrcIn.
	    /// The image is not checked for null before it is wrapped.
	    /// </summary>
	    public static StateDrawable GetItemImageDrawable(int itemType, Drawable image)
	    {
	        // Types 1, 2 and 10 use pair 8/9. Types 6 and 7 use 6/7 here, although their text
	        // colours use 8/9.
	        switch (itemType)
	        {
	            case SharedResources.ItemType.ImageOnBackground:
	                // SrcIn keeps the image's alpha and replaces its colour with the tint.
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(8),
	                    ColorFactory.GetColor(9), PorterDuff.Mode.SrcIn);
	            case SharedResources.ItemType.ImageOnLeft:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(8),
	                    ColorFactory.GetColor(9), PorterDuff.Mode.SrcIn);
	            // From Text onward, every case except Favourites passes colours 6 and 7, and that
	            // includes all three image columns.
	            case SharedResources.ItemType.Text:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(6),
	                    ColorFactory.GetColor(7), PorterDuff.Mode.SrcIn);
	            case SharedResources.ItemType.TextHtml:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(6),
	                    ColorFactory.GetColor(7), PorterDuff.Mode.SrcIn);
	            case SharedResources.ItemType.DetailedText:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(6),
	                    ColorFactory.GetColor(7), PorterDuff.Mode.SrcIn);
	            // Changing a column's pair here leaves its text colour alone, because that comes
	            // from the separate switch in GetItemTextColor.
	            case SharedResources.ItemType.ImagesColumn1:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(6),
	                    ColorFactory.GetColor(7), PorterDuff.Mode.SrcIn);
	            case SharedResources.ItemType.ImagesColumn2:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(6),
	                    ColorFactory.GetColor(7), PorterDuff.Mode.SrcIn);
	            case SharedResources.ItemType.ImagesColumn3:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(6),
	                    ColorFactory.GetColor(7), PorterDuff.Mode.SrcIn);
	            // Favourites is the only case after ImageOnLeft that keeps 8/9 for its icon.
	            case SharedResources.ItemType.Favourites:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(8),
	                    ColorFactory.GetColor(9), PorterDuff.Mode.SrcIn);
	            // Unlisted item types fall back to 6 then 7, the same argument order as the listed
	            // 6/7 cases. This differs from the category text default, whose order is reversed.
	            default:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(6),
	                    ColorFactory.GetColor(7), PorterDuff.Mode.SrcIn);
	        }
        }

	    /// <summary>
	    /// Wraps the image for a category code the same way GetItemImageDrawable does for items. In
	    /// every branch, including default, colours are passed as 8 then 9 or as 6 then 7, never
	    /// the other way round.
	    /// </summary>
	    public static StateDrawable GetCategoryImageDrawable(int categoryType, Drawable image)
	    {
	        // Category 105 is not listed here, so it falls to the default 6/7, while its text
	        // colour uses 8/9.
	        switch (categoryType)
	        {
	            // Categories 101 and 102 tint with 8/9, matching their text colours.
	            case 101:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(8),
	                    ColorFactory.GetColor(9), PorterDuff.Mode.SrcIn);
	            case 102:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(8),
	                    ColorFactory.GetColor(9), PorterDuff.Mode.SrcIn);
	            case 103:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(6),
	                    ColorFactory.GetColor(7), PorterDuff.Mode.SrcIn);
	            case 104:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(6),
	                    ColorFactory.GetColor(7), PorterDuff.Mode.SrcIn);
	            // Category 106 keeps 8/9 as well. With 105 left to default, 101, 102 and 106 are
	            // the only codes tinted with 8/9 here.
	            case 106:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(8),
	                    ColorFactory.GetColor(9), PorterDuff.Mode.SrcIn);
	            // Case 99 and the default both pass 6 then 7, so code 99 gets the same colours
	            // here whether or not it has its own case.
	            case 99:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(6),
	                    ColorFactory.GetColor(7), PorterDuff.Mode.SrcIn);
	            default:
	                return new StateDrawable(new[] {image}, ColorFactory.GetColor(6),
	                    ColorFactory.GetColor(7), PorterDuff.Mode.SrcIn);
	        }
	    }

	    /// <summary>
	    /// Wraps the given image in a one-element array for StateDrawable with SrcIn, casting
	    /// colour 6 to Color for each of the two colour arguments.
	    /// </summary>
	    public static StateDrawable GetCategoryImageDrawableForLike(int categoryType, Drawable image)
	    {
            // Colour 6 is passed twice, so the same tint is given for both colour arguments.
            return new StateDrawable(new[] { image }, (Color)ColorFactory.GetColor(6),
                (Color)ColorFactory.GetColor(6), PorterDuff.Mode.SrcIn);
        }
    }
}
