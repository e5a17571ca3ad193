using Android.Graphics;
using Android.Graphics.Drawables;
using System;

namespace CatalogueForms.Droid
{
    /// <summary>
    /// Layer drawable that tints all its layers through a colour filter. It uses colorTo while
    /// pressed and colorFrom otherwise.
    /// </summary>
    public class StateDrawable : LayerDrawable
    {
        Color _colorFrom;
        Color _colorTo;
        PorterDuff.Mode _mode;

        public StateDrawable(Android.Graphics.Drawables.Drawable[] layers, Color colorFrom, Color colorTo, PorterDuff.Mode mode) : base(layers) 
        {
            _colorFrom = colorFrom;
            _colorTo = colorTo;
            _mode = mode;
        }

        protected override bool OnStateChange(int[] states)
        {
            // Each state overwrites the filter until the pressed state is found, which ends the loop.
            // When pressed appears anywhere in the array, the drawable ends on colorTo.
            foreach (int stateId in states)
            {
                if (stateId == Android.Resource.Attribute.StatePressed)
                {
                    Mutate().ClearColorFilter();
                    Mutate().SetColorFilter(_colorTo, _mode);
                    break;
                }
                else
                {
                    Mutate().ClearColorFilter();
                    Mutate().SetColorFilter(_colorFrom, _mode);
                }
            }

            InvalidateSelf();
            return base.OnStateChange(states);
        }

        /// <summary>
        /// Must report stateful, or OnStateChange is never called and the tint never changes.
        /// </summary>
        public override bool IsStateful
        {
            get
            {
                return true;
            }
        }
    }
}
